/*
 * Binds the Nh4 colorimeter calc of a water experiment. The parameter and resultChanged go to the
 * base constructor rather than being stored here, and this class adds only the result property.
 */
using Geolog.ViewModels.LabDevices.Colorimeter;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Colorimeter;
using Sybedor.LabDevices.Colorimeter;
using System;
using Common.Data;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    public sealed class Nh4CalcVm : ColorimeterChemCalcVm<ChemistryWaterExperiment, Nh4Calc,
        Nh4ColorimeterTareViewModel, Nh4ColorimeterTare, Sybedor.LabDevices.Colorimeter.BaseColorimeterTare.BaseColorimeterData, WaterProbeParams>
    {
        private const WaterProbeParams Param = WaterProbeParams.Nh4;

        public Nh4CalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().Nh4, resultChanged, Param)
        {
            // The null-conditional access yields a null result when the experiment has no Nh4
            // calc.
            Result = new ChemExpParamResVmProp<ChemistryWaterExperiment, WaterProbeParams>(getExp, modifyProbeVm,
                () => GetExp().Nh4?.Result, expChanged, Param, resultChanged);
        }
    }
}
