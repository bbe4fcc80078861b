/*
 * Describes the paraffin-coating natural density experiment, whose parallels are PpParallel. The
 * chosen calculation method is kept inside its serializable data, so it is saved under the Method
 * element.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments.Physical.Pp
{
    /// <summary>
    ///     Испытание №4. Природная плотность грунта методом парафинирования, г/см3
    /// </summary>
    public sealed class PpExperiment : SimpleExperimentWithParallel<PpParallel, PpExperiment.PpExperimentData>, IPMethodType
    {
        /// <summary>
        /// A new experiment starts with the Direct method.
        /// </summary>
        public PpExperiment()
        {
            Method = PMethodType.Direct;
        }

        public override string TypeName => "Природная плотность грунта (метод парафинирования)";

        /// <summary>
        /// Reads and writes through Data, so the experiment holds no separate copy of the method.
        /// </summary>
        public PMethodType Method
        {
            get { return Data.Method; }
            set { Data.Method = value; }
        }


        [XmlType("PpExperimentData")]
        public sealed class PpExperimentData : SimpleExperimentWithParallelData<PpParallel>
        {
            [XmlElement("Method")]
            public PMethodType Method { get; set; }
        }

    }
}
