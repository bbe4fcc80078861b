/*
 * Describes the frozen-soil density experiment by weighing in a neutral liquid, with PfaParallel
 * parallels. Like the paraffin experiment, it implements IPMethodType and keeps its method in the
 * serializable data under the Method element.
 */
using System.Xml.Serialization;
using Sybedor.Experiments.Physical;
using Sybedor.Experiments.Physical.Pp;

namespace Sybedor.Experiments.PhysicalFrozen.Pfa
{
    /// <summary>
    ///     F2-2. Плотность мерзлого грунта (природная) метод взвешивания в нейтр жидкости, г/см3
    /// </summary>
    public sealed class PfaExperiment : SimpleExperimentWithParallel<PfaParallel, PfaExperiment.PfaExperimentData>, IPMethodType
    {
        /// <summary>
        /// Defaults to the Direct method.
        /// </summary>
        public PfaExperiment()
        {
            Method = PMethodType.Direct;
        }

        public override string TypeName => "Плотность мерзлого грунта (метод взвешивания в нейтральной жидкости)";

        /// <summary>
        /// Delegates to Data, which is what gets saved.
        /// </summary>
        public PMethodType Method
        {
            get { return Data.Method; }
            set { Data.Method = value; }
        }


        [XmlType("PfaExperimentData")]
        public sealed class PfaExperimentData : SimpleExperimentWithParallelData<PfaParallel>
        {
            [XmlElement("Method")]
            public PMethodType Method { get; set; }
        }

    }
}
