/*
 * Gates calculation on its inputs: CalcResults runs the OnCalcResults hook only when Inputs is
 * attached and not in manual-input mode.
 */
namespace Sybedor.Experiments.Chemistry.Calcs
{
    using global::System;
    using global::System.Xml.Serialization;

    public abstract class BaseManualCalc<TInputs> : BaseCalc where TInputs : class, IManualInput
    {
        /// <summary>
        /// Ignored by XML, so owners must assign it again after loading.
        /// </summary>
        [XmlIgnore]
        public TInputs Inputs { protected get; set; }

        public sealed override void CalcResults()
        {
            if (Inputs == null || Inputs.ManualInput)
            {
                return;
            }

            OnCalcResults();
        }

        protected virtual void OnCalcResults() { }
    }
}
