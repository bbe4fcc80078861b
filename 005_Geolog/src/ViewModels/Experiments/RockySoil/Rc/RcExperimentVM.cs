/*
 * Owns the whole Rc experiment and splits it into cylinder and cube sub-experiments. Both share
 * its getter, setter and callbacks and point back at this object. This object holds the switch
 * that picks which half seeds the result, gets its bindings refreshed and receives manual results.
 * It also holds the conversion coefficient the parallel view-models use between M and P.
 */
using Common.Data;
using Geolog.ViewModels.Locator;
using Sybedor.Experiments.RockySoil.Rc;
using System;
using Common.Utils;
using Geolog.ViewModels.BaseCode;

namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public sealed class RcExperimentVM<TExperiment> : SimpleSoilExperimentProps<TExperiment>, IRcExperimentVM
        where TExperiment : RcBaseExperiment, new()
    {
        public RcExperimentVM(Func<TExperiment> getFunc, Action<TExperiment> setFunc, Action<Guid, Type> restoreExpFunc,
            Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            // Both sub-experiments read the same stored experiment through getFunc. They query
            // CylinderIsEnabled on this object while being constructed, which only needs GetFunc
            // from the base.
            RcCylinderExp =  new RcCylinderExperimentVM<TExperiment>(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc,
                param, resultChanged, this);
            RcCubeExp = new RcCubeExperimentVM<TExperiment>(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc,
                param, resultChanged, this);
        }

        public IExperimentWithParallelsVM RcCylinderExp { get; private set; }
        public IExperimentWithParallelsVM RcCubeExp { get; private set; }

        public bool CylinderIsEnabled
        {
            get
            {
                var experiment = GetFunc();
                return experiment != null && experiment.CylinderIsEnabled;
            }
            set
            {
                var experiment = GetFunc();
                // A missing experiment or an unchanged flag returns before the snapshot, so
                // setting the same value makes no undo entry. Otherwise the experiment is
                // recalculated before the result and modification notices are raised.
                if (experiment == null || experiment.CylinderIsEnabled == value) return;
                CopyObjStateBeforeEdit();
                experiment.CylinderIsEnabled = value;
                experiment.CalcExperiment();
                NotifyResultChanged();
                ModifyExperiment();
                RaisePropertyChanged(()=>CylinderIsEnabled);
            }
        }

        //Общий коэффициент для обоих типов
        public double? CoefficientOfConversion
        {
            get
            {
                var experiment = GetFunc();
                return experiment?.CoefOfConversion;
            }
            set
            {
                var experiment = GetFunc();
                // Negative and unchanged coefficients are ignored. Null passes the negative test
                // and clears the coefficient, after which the parallel setters stop converting
                // between M and P.
                if (experiment == null || value < 0 ||
                    MathUtils.Equals(experiment.CoefOfConversion, value)) return;
                CopyObjStateBeforeEdit();
                experiment.CoefOfConversion = value;
                ModifyExperiment();
                RaisePropertyChanged(() => CoefficientOfConversion);
            }
        }

        protected override void InitializeExperiment(TExperiment experiment)
        {
            base.InitializeExperiment(experiment);
            // A new experiment takes its coefficient from the application's gauge option, applied
            // after the base initialisation.
            experiment.CoefOfConversion = VMLocator.GlobalStatic.Options.App.CoefficientOfConversionGauge;
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            if (CylinderIsEnabled)
                ((IUpdateBindings)RcCylinderExp).UpdateBindings();
            else
                ((IUpdateBindings)RcCubeExp).UpdateBindings();
        }

        public override double? ManualResult
        {
            get { return base.ManualResult; }
            // The value goes only to the sub-experiment selected by CylinderIsEnabled; the getter
            // reads base.ManualResult.
            set
            {
                if (CylinderIsEnabled)
                    RcCylinderExp.ManualResult = value;
                else
                    RcCubeExp.ManualResult = value;
            }
        }
    }
}
