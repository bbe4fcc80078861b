/*
 * Builds the top-level "IgesReport" element. The constructor wraps each IGE in an
 * IgeReportXmlAdapter that shares one probe comparer and one set of norm parameters, and the
 * legend list is gathered from those wrappers at serialization time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Common.Data;
using Sybedor.Iges;
using Sybedor.Probes;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports.Iges
{
    [DataContract(Name = "IgesReport", Namespace = "")]
    internal sealed class IgesReportXmlAdapter : BaseReportXmlAdapter
    {
        [DataMember(Name = "Iges")] private readonly IgeReportXmlAdapter[] _iges;

        public IgesReportXmlAdapter(string projectName, string projectDescription, IEnumerable<Ige> iges, IComparer<SoilProbe> probesComparer, IEnumerable<NormParam> normParams)
            : base(projectName, projectDescription) =>
            _iges = iges.Select(ige => new IgeReportXmlAdapter(ige, probesComparer, normParams)).ToArray();

        [DataMember(Name = "ShiftSchemasLegend", EmitDefaultValue = false)]
        private IEnumerable<string> ShiftSchemasLegend
        {
            get
            {
                // The HashSet drops repeated legends, so a schema shared by several IGEs appears
                // once. Its enumeration order is unspecified, and with no legends it returns an
                // empty, non-null set, so the element is still written.
                var results = new HashSet<string>();

                foreach (var schema in _iges
                    .Select(igeAdapter => igeAdapter.ShiftSchemaLegend)
                    .Where(schema => schema != null))
                {
                    results.Add(schema);
                }

                return results;
            }
            set { }
        }
    }
}
