/*
 * Exposes the alkalinity calc of a water chemistry experiment as bindable properties. Every
 * accessor fetches the calc again through GetCalc, so a missing calc reads as null or false and
 * makes setters do nothing. Input setters call CopyObjStateBeforeEdit before writing, then
 * ModifyExp with the property's cached name. The two result setters instead pass ExpDataString,
 * read before the write. Toggling UseSourceDataFromHCO3Exp re-notifies the inputs and
 * IsEnabledProbeVol, because whether probe volume is enabled is derived from that flag.
 */
using System;
using System.Linq.Expressions;
using Common.Data;
using Common.Utils;
using Geolog.Helpers;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Water;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    public sealed class AlkalinityCalcVm : ChemCalcVm<ChemistryWaterExperiment, AlkalinityWaterCalc>
    {
        /// <summary>
        /// Holds property-name strings computed once in the static constructor, so notifications
        /// and ModifyExp calls share the same names without repeating the lookups on every edit.
        /// </summary>
        private static class PropertyNames
        {
            static PropertyNames()
            {
                UseSourceDataFromHCO3Exp = CommonHelpers.GetTypePropertyName<AlkalinityCalcVm>(i => i.UseSourceDataFromHCO3Exp);
                HclConcentration = CommonHelpers.GetTypePropertyName<AlkalinityCalcVm>(i => i.HclConcentration);
                CommonAlkalinityTitrVol =
                    CommonHelpers.GetTypePropertyName<AlkalinityCalcVm>(i => i.CommonAlkalinityTitrVol);
                FreeAlkalinityTitrVol = CommonHelpers.GetTypePropertyName<AlkalinityCalcVm>(i => i.FreeAlkalinityTitrVol);
                GeneralResult = CommonHelpers.GetTypePropertyName<AlkalinityCalcVm>(i => i.GeneralResult);
                FreeResult = CommonHelpers.GetTypePropertyName<AlkalinityCalcVm>(i => i.FreeResult);
                IsEnabledProbeVol = CommonHelpers.GetTypePropertyName<AlkalinityCalcVm>(i => i.IsEnabledProbeVol);
            }

            public static string UseSourceDataFromHCO3Exp { get; private set; }
            public static string HclConcentration { get; private set; }
            public static string CommonAlkalinityTitrVol { get; private set; }
            public static string FreeAlkalinityTitrVol { get; private set; }
            public static string GeneralResult { get; private set; }
            public static string FreeResult { get; private set; }
            public static string IsEnabledProbeVol { get; private set; }
        }

        /// <summary>
        /// The calc accessor is a lambda that calls getExp each time, so GetCalc follows whatever
        /// experiment getExp currently returns instead of one captured at construction.
        /// </summary>
        public AlkalinityCalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm)
            : base(getExp, modifyProbeVm, () => getExp().Alkalinity)
        {
        }

        public bool UseSourceDataFromHCO3Exp
        {
            get
            {
                var calc = GetCalc();
                // With no calc the flag reads false, which in turn makes IsEnabledProbeVol return
                // true.
                return calc != null && calc.UseSourceDataFromHCO3Exp;
            }
            set
            {
                var calc = GetCalc();
                // An unchanged value or a missing calc exits before any snapshot, modification or
                // notification happens.
                if (calc == null || Equals(calc.UseSourceDataFromHCO3Exp, value))
                {
                    return;
                }

                // Called before the flag is written, so whatever it copies still holds the
                // pre-edit value.
                CopyObjStateBeforeEdit();

                calc.UseSourceDataFromHCO3Exp = value;
                ModifyExp(PropertyNames.UseSourceDataFromHCO3Exp);
                // Calls the base version rather than this class's override, so the result
                // properties aren't re-notified here. Only the inputs below and IsEnabledProbeVol
                // are, since the enabled state depends on the new flag value.
                base.UpdateBindings();
                RaisePropertyChanged(PropertyNames.HclConcentration);
                RaisePropertyChanged(PropertyNames.CommonAlkalinityTitrVol);
                RaisePropertyChanged(PropertyNames.FreeAlkalinityTitrVol);
                RaisePropertyChanged(PropertyNames.IsEnabledProbeVol);
            }
        }


        public double? HclConcentration
        {
            get
            {
                var calc = GetCalc();
                return calc?.HclConcentration;
            }
            set
            {
                var calc = GetCalc();
                // The comparison goes through MathUtils.Equals on nullable doubles, and a match or
                // a missing calc leaves the experiment unmodified. The same guard repeats in the
                // other two input setters.
                if (calc == null || MathUtils.Equals(calc.HclConcentration, value))
                {
                    return;
                }

                CopyObjStateBeforeEdit();

                calc.HclConcentration = value;
                ModifyExp(PropertyNames.HclConcentration);
            }
        }


        public double? CommonAlkalinityTitrVol
        {
            get
            {
                var calc = GetCalc();
                return calc?.CommonAlkalinityTitrVol;
            }
            set
            {
                var calc = GetCalc();
                if (calc == null || MathUtils.Equals(calc.CommonAlkalinityTitrVol, value))
                {
                    return;
                }

                CopyObjStateBeforeEdit();

                calc.CommonAlkalinityTitrVol = value;
                ModifyExp(PropertyNames.CommonAlkalinityTitrVol);
            }
        }


        public double? FreeAlkalinityTitrVol
        {
            get
            {
                var calc = GetCalc();
                return calc?.FreeAlkalinityTitrVol;
            }
            set
            {
                var calc = GetCalc();
                if (calc == null || MathUtils.Equals(calc.FreeAlkalinityTitrVol, value))
                {
                    return;
                }

                CopyObjStateBeforeEdit();

                calc.FreeAlkalinityTitrVol = value;
                ModifyExp(PropertyNames.FreeAlkalinityTitrVol);
            }
        }


        public double? GeneralResult
        {
            get
            {
                var calc = GetCalc();
                return calc?.GeneralResult;
            }
            set
            {
                var calc = GetCalc();
                if (calc == null || MathUtils.Equals(calc.GeneralResult, value))
                {
                    return;
                }

                // Read before the write, so ModifyExp receives the experiment data as it was
                // before the result changed. Unlike the input setters, this setter makes no
                // CopyObjStateBeforeEdit call.
                var expData = ExpDataString;

                calc.GeneralResult = value;
                ModifyExp(expData);
            }
        }


        public double? FreeResult
        {
            get
            {
                var calc = GetCalc();
                return calc?.FreeResult;
            }
            set
            {
                var calc = GetCalc();
                if (calc == null || MathUtils.Equals(calc.FreeResult, value))
                {
                    return;
                }

                // Same ordering as GeneralResult: the data is captured first, then the result is
                // written.
                var expData = ExpDataString;

                calc.FreeResult = value;
                ModifyExp(expData);
            }
        }

        /// <summary>
        /// After the base refresh, re-raises notifications for all seven cached names, including
        /// both results and IsEnabledProbeVol.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();

            RaisePropertyChanged(PropertyNames.UseSourceDataFromHCO3Exp);
            RaisePropertyChanged(PropertyNames.HclConcentration);
            RaisePropertyChanged(PropertyNames.CommonAlkalinityTitrVol);
            RaisePropertyChanged(PropertyNames.FreeAlkalinityTitrVol);
            RaisePropertyChanged(PropertyNames.GeneralResult);
            RaisePropertyChanged(PropertyNames.FreeResult);
            RaisePropertyChanged(PropertyNames.IsEnabledProbeVol);
        }

        /// <summary>
        /// Only the two result properties are re-notified here. No per-parameter callback is
        /// invoked, since this constructor takes none.
        /// </summary>
        protected override void ModifyExpResults()
        {
            RaisePropertyChanged(PropertyNames.GeneralResult);
            RaisePropertyChanged(PropertyNames.FreeResult);
        }

        /// <summary>
        /// For example, a true flag gives false, so probe volume can't be edited while source data
        /// comes from the HCO3 experiment. A false flag or no calc gives true.
        /// </summary>
        public override bool IsEnabledProbeVol => !UseSourceDataFromHCO3Exp;

    }
}
