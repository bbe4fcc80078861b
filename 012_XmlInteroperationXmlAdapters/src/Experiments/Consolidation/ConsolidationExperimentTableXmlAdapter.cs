/*
 * Deserializes a ConsolidationReport root into a list of row adapters, one per
 * ConsolidationExperiment child element.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Experiments.Consolidation
{
    [CollectionDataContract(Name = "ConsolidationReport", ItemName = "ConsolidationExperiment", Namespace = "")]
    internal class ConsolidationExperimentTableXmlAdapter : List<ConsolidationExperimentTableItemXmlAdapter> { }
}
