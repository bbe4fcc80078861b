/*
 * Serializable base data for experiments: the manual-input flag and an optional execution date,
 * each written as its own XML element.
 */
using System;
using System.Xml.Serialization;

namespace Sybedor.Experiments
{
    public class BaseExperimentData
    {
        [XmlElement(ElementName = "ManualInput")]
        public bool ManualInput { get; set; }

        [XmlElement(ElementName = "ExecutionDate")]
        public DateTime? ExecutionDate { get; set; }
    }
}
