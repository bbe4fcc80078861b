/*
 * Holds HCl concentration and titration volumes plus the paired manual and calculated results for
 * two ions. UpdateParams makes sure both holders exist and follow the current Inputs. It then uses
 * InUnitsCalc to stamp each of their four ChemistryResult values with the experiment type, unit,
 * ion-sum callback and that ion's own molWeight.
 */
namespace Sybedor.Experiments.Chemistry.Calcs
{
    using global::System;
    using global::System.Xml.Serialization;

    public abstract class Hco3Co3BaseCalc : BaseManualCalc<IManualInput>, IUpdateChemParams
    {
        [XmlElement(ElementName = "HclConcentration")]
        public double? HclConcentration { get; set; }

        [XmlElement(ElementName = "HclTitrHco3Volume")]
        public double? HclTitrHco3Volume { get; set; }

        [XmlElement(ElementName = "HclTitrCo3Volume")]
        public double? HclTitrCo3Volume { get; set; }

        [XmlElement(ElementName = "Hco3Result")]
        public ExpResultManualAndCalced<ChemistryResult> Hco3Result { get; set; }

        [XmlElement(ElementName = "Co3Result")]
        public ExpResultManualAndCalced<ChemistryResult> Co3Result { get; set; }

        public virtual void UpdateParams(bool isWaterExp, ChemistryResult.Units unit,
                                         Func<ChemistryResult.Units, double?> ionSum)
        {
            // Inputs is read here, so it should be assigned first. A new holder is created around
            // it, and an existing one, including one read from XML, is rebound to it because
            // Inputs itself is not serialized.
            if (Co3Result == null)
            {
                Co3Result = ExpResultManualAndCalced<ChemistryResult>.Create(Inputs);
            }
            else
            {
                Co3Result.FlagHolder = Inputs;
            }

            if (Hco3Result == null)
            {
                Hco3Result = ExpResultManualAndCalced<ChemistryResult>.Create(Inputs);
            }
            else
            {
                Hco3Result.FlagHolder = Inputs;
            }

            // The calced and manual values of one ion share a molWeight, and InUnitsCalc applies
            // it only when none is set yet, so a stored value wins.
            InUnitsCalc.UpdateChemresult(Hco3Result.CalcedValue, isWaterExp, unit, ionSum, 61.01684);
            InUnitsCalc.UpdateChemresult(Hco3Result.ManualValue, isWaterExp, unit, ionSum, 61.01684);

            InUnitsCalc.UpdateChemresult(Co3Result.CalcedValue, isWaterExp, unit, ionSum, 30.00445);
            InUnitsCalc.UpdateChemresult(Co3Result.ManualValue, isWaterExp, unit, ionSum, 30.00445);
        }
    }
}
