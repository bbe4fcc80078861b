/*
 * View model for the oxidability calculation of a water chemistry experiment. It edits the
 * calculation's three permanganate inputs and exposes its result. Every setter follows the same
 * order: fetch the calculation, stop if it is missing or the value is unchanged, take a pre-edit
 * copy, write the value, then report the edit by property name. When results are modified, the
 * owner is told through the resultChanged callback, using the Oxidability parameter.
 */
namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    using System;
    using Geolog.Helpers;
    using System.Linq.Expressions;
    using global::Common.Data;
    using global::Common.Utils;
    using Helpers;
    using Sybedor.Experiments;
    using Sybedor.Experiments.Chemistry;
    using Sybedor.Experiments.Chemistry.Calcs.Water;

    public sealed class OxidabilityCalcVm : SingleResultCalcVm<ChemistryWaterExperiment, OxidabilityWaterCalc, WaterExpResVmProp<ChemistryWaterExperiment>>
    {
        /// <summary>
        /// Identifies this calculation both to the resultChanged callback and to the Result
        /// property.
        /// </summary>
        private const WaterProbeParams Param = WaterProbeParams.Oxidability;

        private readonly Action<WaterProbeParams> _resultChanged;

        /// <summary>
        /// The base class receives a selector for the experiment's Oxidability calculation; GetCalc
        /// presumably reads through it.
        /// </summary>
        public OxidabilityCalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm, Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().Oxidability)
        {
            _resultChanged = resultChanged;
            Result = new WaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm, () => GetExp().Oxidability.Result, expChanged, Param, resultChanged);
        }

        public double? KmnO4Concentration
        {
            get { return GetCalc()?.KmnO4Concentration; }
            set
            {
                var calc = GetCalc();
                // Returning early for an equal value skips the copy and the change notification,
                // so an unchanged edit records nothing.
                if (calc == null || MathUtils.Equals(calc.KmnO4Concentration, value)) return;
                // The copy is taken before the assignment so that it holds the old value.
                CopyObjStateBeforeEdit();

                calc.KmnO4Concentration = value;

                ModifyExp(PropertyNames.KmnO4Concentration);
            }
        }

        public double? KmnO4TitrVol
        {
            get { return GetCalc()?.KmnO4TitrVol; }
            set
            {
                var calc = GetCalc();
                if (calc == null || MathUtils.Equals(calc.KmnO4TitrVol, value)) return;
                CopyObjStateBeforeEdit();

                calc.KmnO4TitrVol = value;

                ModifyExp(PropertyNames.KmnO4TitrVol);
            }
        }

        public double? KmnO4IdleTitrVol
        {
            get { return GetCalc()?.KmnO4IdleTitrVol; }
            set
            {
                var calc = GetCalc();
                if (calc == null || MathUtils.Equals( calc.KmnO4IdleTitrVol, value)) return;
                CopyObjStateBeforeEdit();

                calc.KmnO4IdleTitrVol = value;

                ModifyExp(PropertyNames.KmnO4IdleTitrVol);
            }
        }

        public override WaterExpResVmProp<ChemistryWaterExperiment> Result { get; protected set; }

        /// <summary>
        /// Adds the three input properties to the base refresh, so the view re-reads them after the
        /// experiment changes.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            RaisePropertyChanged(PropertyNames.KmnO4Concentration);
            RaisePropertyChanged(PropertyNames.KmnO4IdleTitrVol);
            RaisePropertyChanged(PropertyNames.KmnO4TitrVol);
        }

        /// <summary>
        /// Runs the base behaviour first, then tells the owner which water parameter changed.
        /// </summary>
        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            _resultChanged(Param);
        }

        /// <summary>
        /// The names come from property expressions and are computed once, so renaming a property
        /// keeps these strings in step.
        /// </summary>
        private static class PropertyNames
        {
            public static readonly string KmnO4Concentration = CommonHelpers.GetTypePropertyName<OxidabilityCalcVm>(i => i.KmnO4Concentration);
            public static readonly string KmnO4TitrVol = CommonHelpers.GetTypePropertyName<OxidabilityCalcVm>(i => i.KmnO4TitrVol);
            public static readonly string KmnO4IdleTitrVol = CommonHelpers.GetTypePropertyName<OxidabilityCalcVm>(i => i.KmnO4IdleTitrVol);
        }
    }
}
