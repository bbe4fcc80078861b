/*
 * Adds a tigel tare record and a sediment weight to a single-result calculation; UpdateParams
 * pushes the same unit settings and factor into both the calculated and the manual
 * ChemistryResult.
 */
using System;
using Sybedor.Experiments.Chemistry.Calcs.Water;
using Sybedor.LabDevices;
using static Sybedor.LabDevices.Tigel.TigelTare;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs
{
    public abstract class So42BaseCalc : SingleResultCalc<ChemistryResult, IManualInput>, IUpdateChemParams, IDeviceHolder<TigelData>
    {
        [XmlElement(ElementName = "TigelData", Namespace = "Tigels")]
        public TigelData DeviceData { get; set; }

        [XmlElement(ElementName = "TigelWeightWithSediment")]
        public double? TigelWeightWithSediment { get; set; }

        public virtual void UpdateParams(bool isWaterExp, ChemistryResult.Units unit, Func<ChemistryResult.Units, double?> ionSum)
        {
            // Makes sure Result exists and is bound to the current Inputs before both of its
            // values are dereferenced below.
            UpdateResult(null);
            InUnitsCalc.UpdateChemresult(Result.CalcedValue, isWaterExp, unit, ionSum, 48.0318);
            InUnitsCalc.UpdateChemresult(Result.ManualValue, isWaterExp, unit, ionSum, 48.0318);
        }
    }
}
