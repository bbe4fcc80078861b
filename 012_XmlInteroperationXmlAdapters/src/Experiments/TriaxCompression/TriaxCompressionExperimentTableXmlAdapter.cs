/*
 * Lets DataContractSerializer read and write a TriaxCompressionReport root whose child elements,
 * each named TriaxCompressionExperiment, become item adapters.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Experiments.TriaxCompression
{
    [CollectionDataContract(Name = "TriaxCompressionReport", ItemName = "TriaxCompressionExperiment", Namespace = "")]
    internal class TriaxCompressionExperimentTableXmlAdapter : List<TriaxCompressionExperimentTableItemXmlAdapter>
    {
        public TriaxCompressionExperimentTableXmlAdapter() { }
    }
}
