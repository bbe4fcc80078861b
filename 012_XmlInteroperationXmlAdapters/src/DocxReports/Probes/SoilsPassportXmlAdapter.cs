/*
 * Serializes a project's soil probes as soil passports: the constructor filters the probes, wraps
 * each with the area humidity, and stores them as the Probes element beside the base project name
 * and description.
 */
using Sybedor.Probes;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes
{
    /// <summary>
    /// Класс-обертка, используемая для вывода паспортов Почв
    /// </summary>
    [DataContract(Name = "SoilPassport", Namespace = "")]
    internal sealed class SoilsPassportXmlAdapter : BaseReportXmlAdapter
	{
        [DataMember(Name = "Probes")]
        private readonly SoilPassportXmlAdapter[] _probes;

        #region .ctor

        public SoilsPassportXmlAdapter(string projectName, string projectDescription, IEnumerable<SoilProbe> probes, string AreaHumidity): 
            base(projectName, projectDescription)
		{
            // Probes with null Chemistry are dropped, so three probes with one lacking chemistry
            // give two entries.
            _probes = probes.Where(probe => probe.Chemistry != null).Select(probe => new SoilPassportXmlAdapter(probe, AreaHumidity)).ToArray();
        }

        #endregion

    }
}
