/*
 * Binds the No2 colorimeter calc of a water experiment. The parameter and resultChanged go to the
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
    public sealed class No2CalcVm : ColorimeterChemCalcVm<ChemistryWaterExperiment, No2Calc,
        No2ColorimeterTareViewModel, No2ColorimeterTare, Sybedor.LabDevices.Colorimeter.BaseColorimeterTare.BaseColorimeterData, WaterProbeParams>
    {
        private const WaterProbeParams Param = WaterProbeParams.No2;

        public No2CalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().No2, resultChanged, Param)
        {
            // The null-conditional access yields a null result when the experiment has no No2
            // calc.
            Result = new ChemExpParamResVmProp<ChemistryWaterExperiment, WaterProbeParams>(getExp, modifyProbeVm,
                () => GetExp().No2?.Result, expChanged, Param, resultChanged);
        }
    }
}
