/*
 * Serializable container for the freezing measurement rows; the list starts null until it is
 * assigned or deserialized.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.Freezing;

public sealed class FreezingExperimentTable
{
    [XmlArray("FreezingExperimentTableItems")]
    [XmlArrayItem("FreezingExperimentTableItem")]
    public List<FreezingExperimentTableItem> FreezingExperimentTableItems { get; set; }
}
