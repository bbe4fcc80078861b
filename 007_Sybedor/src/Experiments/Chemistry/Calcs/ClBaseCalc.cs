/*
 * Single-result calc holding AgNo3 titration inputs. UpdateParams refreshes the result, then
 * pushes the experiment type, unit, ion-sum callback and molWeight into both its calced and manual
 * values.
 */
namespace Sybedor.Experiments.Chemistry.Calcs
{
    using global::System;
    using global::System.Xml.Serialization;

    public abstract class ClBaseCalc : SingleResultCalc<ChemistryResult, IManualInput>, IUpdateChemParams
    {
        [XmlElement(ElementName = "AgNo3Concentration")]
        public double? AgNo3Concentration { get; set; }

        [XmlElement(ElementName = "AgNo3TitrVolume")]
        public double? AgNo3TitrVolume { get; set; }

        public virtual void UpdateParams(bool isWaterExp, ChemistryResult.Units unit,
                                         Func<ChemistryResult.Units, double?> ionSum)
        {
            // Result is read right after this call, so UpdateResult has to run first.
            UpdateResult(null);

            InUnitsCalc.UpdateChemresult(Result.CalcedValue, isWaterExp, unit, ionSum, 35.4527);
            InUnitsCalc.UpdateChemresult(Result.ManualValue, isWaterExp, unit, ionSum, 35.4527);
        }
    }
}
