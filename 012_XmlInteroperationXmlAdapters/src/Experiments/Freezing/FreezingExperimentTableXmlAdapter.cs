/*
 * Deserializes a FreezingReport root into a list of row adapters, one per FreezingExperiment child
 * element.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Experiments.Freezing
{
    [CollectionDataContract(Name = "FreezingReport", ItemName = "FreezingExperiment", Namespace = "")]
    internal class FreezingExperimentTableXmlAdapter : List<FreezingExperimentTableItemXmlAdapter> { }
}
