using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.Compression
{
    /// <summary>
    /// The load steps of a compression test. The rows reach their experiment (ring heights,
    /// device corrections, beta) through LinkTo.
    /// </summary>
    public sealed class CompressionExperimentTable
    {
        [XmlArray("CompressionExperimentTableItems")]
        [XmlArrayItem("CompressionExperimentTableItem")]
        public List<CompressionExperimentTableItem> CompressionExperimentTableItems { get; set; } =
            new List<CompressionExperimentTableItem>();

        /// <summary>
        /// Replaces the rows with the given ones.
        /// </summary>
        public void RewriteCompressionExperimentTable(IEnumerable<CompressionExperimentTableItem> items)
        {
            var experiment = CompressionExperimentTableItems.Count > 0 ? CompressionExperimentTableItems[0].Experiment : null;
            CompressionExperimentTableItems = new List<CompressionExperimentTableItem>(items);
            if (experiment != null)
                LinkTo(experiment);
        }

        /// <summary>
        /// Gives every row its experiment and returns the table.
        /// </summary>
        public CompressionExperimentTable LinkTo(CompressionExperiment experiment)
        {
            if (CompressionExperimentTableItems != null)
            {
                foreach (var item in CompressionExperimentTableItems)
                    item.Experiment = experiment;
            }
            return this;
        }
    }
}
