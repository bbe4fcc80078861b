/*
 * A serializable list of consolidation rows plus LinkTo, which the experiment calls on each table
 * read to give every row a back-reference before fitting.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.Consolidation
{
    public sealed class ConsolidationExperimentTable
    {
        /// <summary>
        /// Stored as a ConsolidationExperimentTableItems element with one
        /// ConsolidationExperimentTableItem per row. It may be null, which LinkTo tolerates.
        /// </summary>
        [XmlArray("ConsolidationExperimentTableItems"), XmlArrayItem("ConsolidationExperimentTableItem")]
        public List<ConsolidationExperimentTableItem> ConsolidationExperimentTableItems { get; set; }

        /// <summary>
        /// Gives every row its experiment and returns the table.
        /// </summary>
        public ConsolidationExperimentTable LinkTo(ConsolidationExperiment experiment)
        {
            if (ConsolidationExperimentTableItems != null)
            {
                foreach (var item in ConsolidationExperimentTableItems)
                    item.Experiment = experiment;
            }
            return this;
        }
    }
}
