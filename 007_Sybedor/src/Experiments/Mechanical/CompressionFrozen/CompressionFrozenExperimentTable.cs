using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.CompressionFrozen;

/// <summary>
/// The load steps of a frozen soil compression test.
/// </summary>
public sealed class CompressionFrozenExperimentTable
{
    [XmlArray("CompressionFrozenExperimentTableItems")]
    [XmlArrayItem("CompressionFrozenExperimentTableItem")]
    public List<CompressionFrozenExperimentTableItem> CompressionFrozenExperimentTableItems { get; set; } =
        new List<CompressionFrozenExperimentTableItem>();

    /// <summary>
    /// Gives every row its experiment and returns the table.
    /// </summary>
    public CompressionFrozenExperimentTable LinkTo(CompressionFrozenExperiment experiment)
    {
        if (CompressionFrozenExperimentTableItems != null)
        {
            foreach (var item in CompressionFrozenExperimentTableItems)
                item.Experiment = experiment;
        }
        return this;
    }
}
