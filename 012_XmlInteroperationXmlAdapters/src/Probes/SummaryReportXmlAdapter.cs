/*
 * Serializes the model's soil probes as a SummaryReport element with one SoilProbe item per probe.
 * The parameterless constructor serves deserialization, and the model constructor wraps each probe
 * in order.
 */
using System.Linq;
using System.Runtime.Serialization;
using Sybedor;

namespace XmlInteroperation.XmlAdapters.Probes
{
    [CollectionDataContract(Name = "SummaryReport", ItemName = "SoilProbe", Namespace = "")]
    internal sealed class SummaryReportXmlAdapter : System.Collections.Generic.List<SummaryReportSoilProbeXmlAdapter>
    {
        [JetBrains.Annotations.UsedImplicitly]
        public SummaryReportXmlAdapter()
        {
        }

        public SummaryReportXmlAdapter(GeoLabModel model)
        {
            // A null model or a model with no probes leaves the list empty.
            if (model == null || !model.ProjectData.SoilProbeCol.Any())
                return;
            foreach (var soilProbe in model.ProjectData.SoilProbeCol)
            {
                Add(new SummaryReportSoilProbeXmlAdapter(soilProbe));
            }
        }
    }
}
