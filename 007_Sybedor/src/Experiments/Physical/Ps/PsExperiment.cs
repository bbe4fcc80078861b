/*
 * Describes the particle-density experiment with PsParallel parallels. It stores the determination
 * method in its data and links lazily to a moisture experiment, whose result the parallels need
 * when the method is not Dry.
 */
using System;
using Sybedor.Experiments.Physical.Wh;

namespace Sybedor.Experiments.Physical.Ps
{
    /// <summary>
    ///     Испытание №3. Плотность частиц грунта, г/см3
    /// </summary>
    public sealed class PsExperiment : SimpleExperimentWithParallel<PsParallel, PsExperiment.PsExperimentData>
    {
        public override string TypeName => "Плотность частиц грунта";

        public PsMethodType Method
        {
            get { return Data.Method; }
            set { Data.Method = value; }
        }

        /// <summary>
        /// Supplied from outside as a factory. PsParallel calls it only for non-Dry methods and
        /// treats an unset factory as having no result.
        /// </summary>
        public Func<WhExperiment> WhExperiment { get; set; }


        [System.Xml.Serialization.XmlType("PsExperimentData")]
        public sealed class PsExperimentData : SimpleExperimentWithParallelData<PsParallel>
        {
            public PsExperimentData()
            {
                Method = PsMethodType.Dry;
            }

            #region MethodSerializer & Method

            /// <summary>
            /// Only this property is serialized as Method. It maps None to Dry in both directions,
            /// and the getter writes Dry back, so saved and loaded data never hold None.
            /// </summary>
            [System.Xml.Serialization.XmlElement("Method")]
            public PsMethodType MethodSerializer
            {
                get
                {
                    if (Method == PsMethodType.None)
                    {
                        Method = PsMethodType.Dry;
                    }
                    return Method;
                }
                set
                {
                    if (value == PsMethodType.None)
                    {
                        value = PsMethodType.Dry;
                    }
                    Method = value;
                }
            }

            /// <summary>
            ///     Метод определения
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public PsMethodType Method { get; set; }

            #endregion
        }
    }
}
