using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.Consolidation
{
    public sealed class ConsolidationExperimentTable
    {
        /// <summary>
        /// Null when the element is absent from the XML. Callers check for null before iterating.
        /// </summary>
        [XmlArray("ConsolidationExperimentTableItems"), XmlArrayItem("ConsolidationExperimentTableItem")]
        public List<ConsolidationExperimentTableItem> ConsolidationExperimentTableItems { get; set; }

    }
}
