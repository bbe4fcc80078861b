/*
 * Computes a gypsum value from the sediment mass in a tigel, minus the sulfate percentage taken
 * from the shared soil inputs. Update must be called first: it stores the inputs and either
 * creates Result or rebinds it to them. CalcResults does nothing while Inputs is unset or manual
 * input is on.
 */
using Sybedor.LabDevices;
using static Sybedor.LabDevices.Tigel.TigelTare;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class GypsumCalc : IDeviceHolder<TigelData>
    {
        #region Properties

        [XmlElement(ElementName = "TigelData", Namespace = "Tigels")]
        public TigelData DeviceData { get; set; }

        [XmlElement(ElementName = "TigelWeightWithSediment")]
        public double? TigelWeightWithSediment { get; set; }

        [XmlIgnore]
        public IChemSoilCalcsInputs Inputs { private get; set; }

        [XmlElement(ElementName = "Result")]
        public ExpResultWithFlag<double?> Result { get; set; }

        #endregion

        #region Methods

        public void Update(IChemSoilCalcsInputs inputs)
        {
            Inputs = inputs;

            if (Result == null)
            {
                Result = ExpResultWithFlag<double?>.Create(Inputs);
            }
            else
            {
                // An existing Result is kept and only rebound to the current inputs as its flag
                // holder.
                Result.FlagHolder = Inputs;
            }
        }

        public void CalcResults()
        {
            if ((Inputs == null) || (Inputs.ManualInput))
            {
                return;
            }

            // Cleared before recomputing, so a missing tigel tare leaves no stale value; a null
            // anywhere in the expression also yields null.
            Result.Value = null;

            if (DeviceData != null)
            {
                Result.Value = ((TigelWeightWithSediment - DeviceData.Weight) * 82.3 - Inputs.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.Perc)) * 1.417;
            }
        }

        #endregion
    }
}
