/*
 * Presents the Co2Free water calc with two inputs, NaOhConcentration and NaOhTitrVol, and one
 * result property tied to the Co2Free parameter. Each setter skips unchanged values, calls
 * CopyObjStateBeforeEdit before writing, then ModifyExp with its cached property name.
 * UpdateBindings adds notifications for both inputs, and ModifyExpResults forwards result changes
 * for Co2Free after the base handling.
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
    public sealed class Co2FreeCalcVm : SingleResultCalcVm<ChemistryWaterExperiment, Co2FreeWaterCalc,
        WaterExpResVmProp<ChemistryWaterExperiment>>
    {
        private const WaterProbeParams Param = WaterProbeParams.Co2Free;
        private readonly Action<WaterProbeParams> _resultChanged;
        /// <summary>
        /// Property names are computed once per type and shared by the setters and UpdateBindings.
        /// </summary>
        private static readonly string NaOhConcentrationStr = GetTypePropertyName<Co2FreeCalcVm>(i => i.NaOhConcentration);
        private static readonly string NaOhTitrVolStr = GetTypePropertyName<Co2FreeCalcVm>(i => i.NaOhTitrVol);

        public Co2FreeCalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().Co2Free)
        {
            _resultChanged = resultChanged;
            // The result getter reads Co2Free from whatever experiment getExp returns at call
            // time.
            Result = new WaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm,
                () => GetExp().Co2Free.Result, expChanged, WaterProbeParams.Co2Free, resultChanged);
        }

        public double? NaOhConcentration
        {
            get
            {
                var calc = GetCalc();
                return calc?.NaOhConcentration;
            }
            set
            {
                var calc = GetCalc();
                // The comparison uses MathUtils.Equals on nullable values. A missing calc or an
                // unchanged value means nothing is recorded or raised.
                if (calc == null || MathUtils.Equals(calc.NaOhConcentration, value))
                {
                    return;
                }

                CopyObjStateBeforeEdit();

                calc.NaOhConcentration = value;
                ModifyExp(NaOhConcentrationStr);
            }
        }


        public double? NaOhTitrVol
        {
            get
            {
                var calc = GetCalc();
                return calc?.NaOhTitrVol;
            }
            set
            {
                var calc = GetCalc();
                if (calc == null || MathUtils.Equals(calc.NaOhTitrVol, value))
                {
                    return;
                }

                // The snapshot precedes the write, so the copied state still holds the old
                // titration volume.
                CopyObjStateBeforeEdit();

                calc.NaOhTitrVol = value;
                ModifyExp(NaOhTitrVolStr);
            }
        }

        public override WaterExpResVmProp<ChemistryWaterExperiment> Result { get; protected set; }

        /// <summary>
        /// Base notifications come first, then both input names, so a view refreshes the inputs
        /// along with whatever the base covers.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            RaisePropertyChanged(NaOhConcentrationStr);
            RaisePropertyChanged(NaOhTitrVolStr);
        }

        /// <summary>
        /// The base handling runs first, then the owner is told that Co2Free changed.
        /// </summary>
        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            _resultChanged.Invoke(Param);
        }
    }
}
