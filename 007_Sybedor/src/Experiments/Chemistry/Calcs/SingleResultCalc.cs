/*
 * Base for calculations whose one result carries both a manual and a calculated value;
 * UpdateResult creates that result from the current Inputs once and on later calls only rebinds
 * its FlagHolder.
 */
using System.Xml.Serialization;
using Sybedor.Experiments.Chemistry.Calcs.Water;

namespace Sybedor.Experiments.Chemistry.Calcs
{
    public abstract class SingleResultCalc<TRes, TInputs> : BaseManualCalc<TInputs>
        where TRes : new()
        where TInputs : class, IManualInput
    {
        [XmlElement(ElementName = "Result")] public ExpResultManualAndCalced<TRes> Result { get; set; }

        public void UpdateResult(TInputs inputs = null)
        {
            if (inputs != null) Inputs = inputs;
            if (Result == null) Result = ExpResultManualAndCalced<TRes>.Create(Inputs);
            else Result.FlagHolder = Inputs;
        }
    }
}
