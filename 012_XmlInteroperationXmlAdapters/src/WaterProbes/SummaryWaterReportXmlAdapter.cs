using Sybedor.Probes;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Schema;
using XmlInteroperation.XmlAdapters.Experiments;

namespace XmlInteroperation.XmlAdapters.WaterProbes {
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [CollectionDataContract(Name = "WaterSumReport", Namespace = "", ItemName = "WaterProbe")]
    internal sealed class SummaryWaterReportXmlAdapter : List<SummaryReportWaterProbeXmlAdapter> {

    }
}
