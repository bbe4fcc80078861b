/*
 * Deserializes a CompressionFrozenReport root into a list of row adapters, one per
 * CompressionFrozenExperiment child element.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Experiments.CompressionFrozen
{
    [CollectionDataContract(Name = "CompressionFrozenReport", ItemName = "CompressionFrozenExperiment", Namespace = "")]
    internal class CompressionFrozenExperimentTableXmlAdapter : List<CompressionFrozenExperimentTableItemXmlAdapter> { }
}
