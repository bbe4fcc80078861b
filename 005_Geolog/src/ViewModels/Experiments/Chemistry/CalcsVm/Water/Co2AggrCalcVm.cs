/*
 * Presents the Co2Aggr water calc with one editable input, HclTitrVol, and a single result
 * property tied to the Co2 parameter. Input edits follow the order snapshot, write, then
 * ModifyExp. Result changes are forwarded to the owner through resultChanged after the base
 * handling.
 */
using System;
using System.Linq.Expressions;
using Common.Data;
using Common.Utils;
using Geolog.Helpers;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Water;
using static Geolog.Helpers.CommonHelpers;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    public sealed class Co2AggrCalcVm : SingleResultCalcVm<ChemistryWaterExperiment, Co2AggrWaterCalc,
        WaterExpResVmProp<ChemistryWaterExperiment>>
    {
        private const WaterProbeParams Param = WaterProbeParams.Co2;
        private readonly Action<WaterProbeParams> _resultChanged;
        /// <summary>
        /// Cached once per type and reused both by ModifyExp in the setter and by the change
        /// notification in UpdateBindings.
        /// </summary>
        private static readonly string HclTitrVolStr = GetTypePropertyName<Co2AggrCalcVm>(i => i.HclTitrVol);

        public Co2AggrCalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().Co2Aggr)
        {
            _resultChanged = resultChanged;
            // The result getter reads Co2Aggr again from the current experiment on every call
            // instead of holding a reference.
            Result = new WaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm,
                () => GetExp().Co2Aggr.Result, expChanged, WaterProbeParams.Co2, resultChanged);
        }

        public double? HclTitrVol
        {
            get
            {
                var calc = GetCalc();
                return calc?.HclTitrVol;
            }
            set
            {
                var calc = GetCalc();
                // Equal values or a missing calc return early, leaving no snapshot and no
                // modification.
                if (calc == null || MathUtils.Equals(calc.HclTitrVol, value))
                {
                    return;
                }

                // Runs before the write, so the copied state holds the old volume.
                CopyObjStateBeforeEdit();

                calc.HclTitrVol = value;
                ModifyExp(HclTitrVolStr);
            }
        }

        public override WaterExpResVmProp<ChemistryWaterExperiment> Result { get; protected set; }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            RaisePropertyChanged(HclTitrVolStr);
        }

        /// <summary>
        /// The base handling comes first, then the owner hears that Co2 changed.
        /// </summary>
        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            _resultChanged.Invoke(Param);
        }
    }
}
