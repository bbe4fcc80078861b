/*
 * Holds titration inputs and the paired manual and calculated results for two ions. UpdateParams
 * makes sure both result holders exist and follow the current Inputs. It then uses InUnitsCalc to
 * push the experiment type, display unit, ion-sum callback and a per-ion molWeight into each of
 * the four ChemistryResult values.
 */
namespace Sybedor.Experiments.Chemistry.Calcs
{
    using global::System;
    using global::System.Xml.Serialization;

    public abstract class Ca2Mg2BaseCalc : BaseManualCalc<IManualInput>, IUpdateChemParams
    {
        [XmlElement(ElementName = "TrilBConcentration")]
        public double? TrilBConcentration { get; set; }

        [XmlElement(ElementName = "TrilBtitrCa2Mg2Volume")]
        public double? TrilBtitrCa2Mg2Volume { get; set; }

        [XmlElement(ElementName = "TrilBtitrCa2Volume")]
        public double? TrilBtitrCa2Volume { get; set; }

        [XmlElement(ElementName = "Ca2Result")]
        public ExpResultManualAndCalced<ChemistryResult> Ca2Result { get; set; }

        [XmlElement(ElementName = "Mg2Result")]
        public ExpResultManualAndCalced<ChemistryResult> Mg2Result { get; set; }

        public virtual void UpdateParams(bool isWaterExp, ChemistryResult.Units unit,
                                         Func<ChemistryResult.Units, double?> ionSum)
        {
            // A holder that is null, whether on a new calc or one loaded without it, is created
            // around Inputs. An existing holder is only rebound so that it follows whatever Inputs
            // is assigned now. Inputs is read here, so it should be assigned before this call.
            if (Ca2Result == null)
            {
                Ca2Result = ExpResultManualAndCalced<ChemistryResult>.Create(Inputs);
            }
            else
            {
                Ca2Result.FlagHolder = Inputs;
            }

            if (Mg2Result == null)
            {
                Mg2Result = ExpResultManualAndCalced<ChemistryResult>.Create(Inputs);
            }
            else
            {
                Mg2Result.FlagHolder = Inputs;
            }

            // The manual and calced values of one ion get the same molWeight, so both convert
            // units with the same factor. InUnitsCalc keeps any MolWeight already present.
            InUnitsCalc.UpdateChemresult(Ca2Result.ManualValue, isWaterExp, unit, ionSum, 20.039);
            InUnitsCalc.UpdateChemresult(Ca2Result.CalcedValue, isWaterExp, unit, ionSum, 20.039);

            InUnitsCalc.UpdateChemresult(Mg2Result.ManualValue, isWaterExp, unit, ionSum, 12.1525);
            InUnitsCalc.UpdateChemresult(Mg2Result.CalcedValue, isWaterExp, unit, ionSum, 12.1525);
        }
    }
}
