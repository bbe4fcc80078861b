/*
 * Binds the Hco3Co3 calc of a water experiment and creates two result properties: Co3Result under
 * SupCo3 and Hco3Result under InfHco3. Result changes are forwarded for both parameters after the
 * base handling.
 */
using System;
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Water;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    public sealed class Hco3Co3WaterCalcVm : Hco3Co3CalcVm<ChemistryWaterExperiment, Hco3Co3WaterCalc>
    {
        private readonly Action<WaterProbeParams> _resultChanged;
        /// <summary>
        /// These constants match the parameters given to the result properties, so ModifyExpResults
        /// notifies the same parameters those properties report.
        /// </summary>
        private const WaterProbeParams Hco3Param = WaterProbeParams.InfHco3;
        private const WaterProbeParams Co32Param = WaterProbeParams.SupCo3;

        public Hco3Co3WaterCalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().Hco3Co3)
        {
            _resultChanged = resultChanged;
            Co32 = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm,
                () => GetExp().Hco3Co3?.Co3Result, expChanged, WaterProbeParams.SupCo3, resultChanged);
            Hco3 = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm,
                () => GetExp().Hco3Co3?.Hco3Result, expChanged, WaterProbeParams.InfHco3, resultChanged);
        }

        /// <summary>
        /// The base handling comes first, then InfHco3, then SupCo3.
        /// </summary>
        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            _resultChanged.Invoke(Hco3Param);
            _resultChanged.Invoke(Co32Param);
        }
    }
}
