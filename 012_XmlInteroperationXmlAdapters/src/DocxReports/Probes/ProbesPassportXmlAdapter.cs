/*
 * Builds the root passport report: the base project fields followed by a Probes list with one
 * Probe element per soil probe, each given the same one-curve flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Sybedor.Probes;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes
{
    [DataContract(Name = "ProbesPassport", Namespace = "")]
    internal sealed class ProbesPassportXmlAdapter : BaseReportXmlAdapter
    {
        [DataMember(Name = "Probes")]
        private readonly ProbePassportXmlAdapter[] _probes;

        public ProbesPassportXmlAdapter(string projectName,
                                        string projectDescription,
                                        IEnumerable<SoilProbe> probes,
                                        bool isOneCurveReport)
                : base(projectName, projectDescription)
        {
            // ToArray enumerates the probes once, here, so later changes to the source sequence
            // are not seen, though each probe's values are still read at serialization.
            _probes = probes.Select(probe => new ProbePassportXmlAdapter(probe, isOneCurveReport)).ToArray();
        }
    }
}
