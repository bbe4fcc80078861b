using System;
using System.Collections.Generic;
using Common.EnumExtensions;
using Common.Utils;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.Properties;
using Geolog.ViewModels.LabDevices.Areometer;
using Geolog.ViewModels.Probes;
using Sybedor.Experiments;
using Sybedor.Experiments.GranAnalysis.Ga;

namespace Geolog.ViewModels.Experiments.GranAnalysis
{
    /// <summary>
    /// Wraps the GaExperiment returned by GetFunc. That getter may yield null, so the properties
    /// and recalculation helpers here check for it and answer null, false, 0 or Natural, or simply
    /// return, rather than touching a missing experiment.
    /// </summary>
    public sealed class GaExperimentViewModel : BaseExperimentProps<GaExperiment>
    {
        /// <summary>
        /// Owning soil probe view model. It is the source of W, Wh and Ps for the sub-1 mm
        /// calculations, of the GroupEditMode flag, and of the ParamsHelper that is told, through
        /// ExpParamChanged, which soil parameters to refresh after a change here.
        /// </summary>
        private readonly ViewModels.Probes.SoilProbeVM _probeVm;

        /// <summary>
        /// Bound command that overwrites ProbeWeight with the total of the fraction weights; it
        /// asks first when a probe weight is already entered.
        /// </summary>
        public RelayCommand SumFractionsWeightCmd { get; private set; }
        /// <summary>
        /// Receives the experiment accessors and the restore and modify callbacks for the base
        /// class, plus the owning probe view model. By the end of the constructor every result
        /// wrapper exists and the automatic results have been computed once, so bindings made
        /// afterwards see current values.
        /// </summary>
        public GaExperimentViewModel(Func<GaExperiment> getGaExp, Action<GaExperiment> setGaExp,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeVM probeVm)
            : base(getGaExp, setGaExp, restoreExpFunc, modifyExpVmFunc)
        {
            _probeVm = probeVm;
            // Created without a CanExecute predicate, so the command is always enabled;
            // SumFractionsWeightCmd_OnExecute itself deals with a missing experiment.
            SumFractionsWeightCmd = new RelayCommand(SumFractionsWeightCmd_OnExecute);

            // Each result wrapper gets the getter, FractionResultChanged as its change callback, a
            // selector for one fraction result and this view model. The selector calls GetFunc
            // every time it runs and has no null check, so it must only be evaluated while an
            // experiment is bound.
            GaMore200ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterMore200, this);
            GaFrom100To200ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom100To200, this);
            GaFrom60To100ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom60To100, this);
            GaFrom40To60ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom40To60, this);
            GaFrom20To40ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom20To40, this);
            GaFrom10To20ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom10To20, this);
            GaFrom5To10ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom5To10, this);
            GaFrom2To5ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom2To5, this);
            // Last of the nine fractions above 1 mm, the group that RecalcAllFractions computes
            // and UpdateDiametersMore1 refreshes.
            GaFrom1To2ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom1To2, this);
            // First of the three fractions between 0.1 and 1 mm. Their calculations take Humidity,
            // and UpdateDiametersFrom01To1 refreshes them.
            GaFrom05To1ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom05To1, this);
            GaFrom025To05ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom025To05, this);
            GaFrom01To025ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom01To025, this);
            // The 0.05–0.1 result is refreshed together with the finer group by
            // UpdateDiametersLess01. In manual mode it is the result that FractionResultChanged
            // recomputes after any wrapper edit.
            GaFrom005To01ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom005To01, this);
            // From here down to the under-0.001 fraction, the five results are refreshed by
            // UpdateDiametersLess005. They follow the method chosen for fractions below 0.05 mm:
            // areometer, pipette or laser micro-analyzer.
            GaFrom001To005ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom001To005, this);
            GaFrom0005To001ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom0005To001, this);
            GaFrom0002To0005ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom0002To0005, this);
            GaFrom0001To0002ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterFrom0001To0002, this);
            GaLess0001ExpRes =
                new ExpResVmProp<GaExperiment>(
                    getGaExp, FractionResultChanged,
                    () => GetFunc.Invoke().DiameterLess0001, this);

            // Runs the full automatic cascade once, so the wrappers show results consistent with
            // the stored weights. It does nothing when no experiment is bound or the experiment is
            // in manual input.
            RecalcAllFractions();
            // Raised separately because RecalcAllFractions neither announces the sum nor Cu, and
            // it returns early in manual input.
            UpdateGaSumAndCu();
        }

        #region Properties of core object

        /// <summary>
        /// Reacts to a changed AdditionalSoilParams value. Only GaW and GaLess01 can trigger
        /// recalculation; any other value merely re-announces the sum and Cu.
        /// </summary>
        public void UpdateParams(AdditionalSoilParams param)
        {
            switch (param)
            {
                // GaW recomputes everything below 1 mm, which is the part of the cascade that
                // reads Humidity. It does so only in automatic mode, so manually entered results
                // are kept as typed.
                case AdditionalSoilParams.GaW:
                    if (IsNotManual)
                        RecalcDiametersLess1();
                    break;
                // GaLess01 recomputes the fractions below 0.1 mm, and only when the mode is
                // automatic and the areometer method is selected. With the pipette or laser method
                // nothing is recalculated.
                case AdditionalSoilParams.GaLess01:
                    if (IsNotManual && IsAreometerMethod)
                        RecalcDiametersLess01();
                    break;
            }
            // Sum and Cu are re-announced for every parameter value, including values that took
            // neither branch above.
            UpdateGaSumAndCu();
        }

        #region Fractions in result view

        /// <summary>
        /// Eighteen wrappers, assigned only in the constructor and ordered from the coarsest
        /// fraction to the finest. The Update helpers refresh them in groups of nine, three, one
        /// and five.
        /// </summary>
        public IExpBaseResVmProps GaMore200ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom100To200ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom60To100ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom40To60ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom20To40ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom10To20ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom5To10ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom2To5ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom1To2ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom05To1ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom025To05ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom01To025ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom005To01ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom001To005ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom0005To001ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom0002To0005ExpRes { get; private set; }
        public IExpBaseResVmProps GaFrom0001To0002ExpRes { get; private set; }
        public IExpBaseResVmProps GaLess0001ExpRes { get; private set; }
        #endregion

        #region Sum and Cu

        /// <summary>
        /// Computed by the experiment and never written here; UpdateGaSumAndCu only announces its
        /// change. The CreateRules check requires it to equal 100 whenever it has a value.
        /// </summary>
        public double? GaSumExpRes
        {
            get
            {
                return GetFunc.Invoke()?.Sum;
            }
        }

        /// <summary>
        /// Read-only value computed by the experiment; it is announced together with the sum
        /// whenever results change.
        /// </summary>
        public double? GaCuExpRes
        {
            get
            {
                return GetFunc.Invoke()?.Cu;
            }
        }

        #endregion


        //фракция св. 200 (вес)
        public double? DiameterMore200Weight
        {
            get { return GetFunc.Invoke()?.DiameterMore200Weight; }
            // Setter shape shared by the nine weights above 1 mm. It ignores a missing experiment
            // or an unchanged value, records state before writing, recomputes and refreshes only
            // this fraction's result, then reruns everything below 1 mm and reports the change.
            set
            {
                var gaExp = GetFunc.Invoke();
                // MathUtils.Equals stops a repeated write of the same value from the binding from
                // causing another CopyObjStateBeforeEdit and another recalculation.
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterMore200Weight, value))
                    return;
                // Called before the field changes, so whatever it captures reflects the value as
                // it was before this edit.
                CopyObjStateBeforeEdit();
                gaExp.DiameterMore200Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterMore200Weight);
                // Among the coarse calculations only CalcDiameterMore200 is called, and only
                // GaMore200ExpRes is refreshed. The other eight coarse wrappers are not touched by
                // this setter.
                gaExp.CalcDiameterMore200();
                GaMore200ExpRes.UpdateBindings();
                // The sub-1 mm part runs regardless of mode, because this setter checks neither
                // ManualInput nor IsNotManual before recalculating.
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }

        //фракция 200-100 (вес)
        public double? DiameterFrom100To200Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom100To200Weight; }
            // Same sequence as the over-200 weight, applied to the 100–200 fraction: its own
            // result is recomputed and refreshed, then everything below 1 mm.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom100To200Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom100To200Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom100To200Weight);
                gaExp.CalcDiameterFrom100To200();
                GaFrom100To200ExpRes.UpdateBindings();
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }

        //фракция 100-60 (вес)
        public double? DiameterFrom60To100Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom60To100Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom60To100Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom60To100Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom60To100Weight);
                gaExp.CalcDiameterFrom60To100();
                GaFrom60To100ExpRes.UpdateBindings();
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }


        //фракция 60-40 (вес)
        public double? DiameterFrom40To60Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom40To60Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                // Example: typing 12.5 into this weight when 12.5 is already stored stops here. No
                // state is captured, nothing is recalculated and ModifyExperiment is not called.
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom40To60Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom40To60Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom40To60Weight);
                // Each coarse weight has its own Calc method on the experiment, and the setter
                // pairs it with the wrapper of the same fraction. Keep that pairing when adding a
                // fraction.
                gaExp.CalcDiameterFrom40To60();
                GaFrom40To60ExpRes.UpdateBindings();
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }

        //фракция 40-20 (вес)
        public double? DiameterFrom20To40Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom20To40Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom20To40Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom20To40Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom20To40Weight);
                gaExp.CalcDiameterFrom20To40();
                GaFrom20To40ExpRes.UpdateBindings();
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }

        //фракция 20-10 (вес)
        public double? DiameterFrom10To20Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom10To20Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom10To20Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom10To20Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom10To20Weight);
                gaExp.CalcDiameterFrom10To20();
                GaFrom10To20ExpRes.UpdateBindings();
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }

        //фракция 10-5 (вес)
        public double? DiameterFrom5To10Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom5To10Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom5To10Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom5To10Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom5To10Weight);
                gaExp.CalcDiameterFrom5To10();
                GaFrom5To10ExpRes.UpdateBindings();
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }


        //фракция 5-2 (вес)
        public double? DiameterFrom2To5Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom2To5Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom2To5Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom2To5Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom2To5Weight);
                gaExp.CalcDiameterFrom2To5();
                GaFrom2To5ExpRes.UpdateBindings();
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }

        //фракция 2-1 (вес)
        public double? DiameterFrom1To2Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom1To2Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom1To2Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom1To2Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom1To2Weight);
                // Last coarse weight. The following four weights use Humidity in their
                // calculations and are capped by CompositeProbeWeight in CreateRules rather than
                // by ProbeWeight.
                gaExp.CalcDiameterFrom1To2();
                GaFrom1To2ExpRes.UpdateBindings();
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }

        // фракция 1-0.5 (вес)
        public double? DiameterFrom05To1Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom05To1Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom05To1Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom05To1Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom05To1Weight);
                // From this fraction down to 0.1 mm, the calculation takes Humidity, which depends
                // on CompositeProbeCondition.
                gaExp.CalcDiameterFrom05To1(Humidity);
                GaFrom05To1ExpRes.UpdateBindings();
                // The cascade resumes at RecalcDiametersLess01, not RecalcDiametersLess1, so the
                // other two 0.1–1 mm results are not recomputed by this setter.
                RecalcDiametersLess01();
                ExperimentResultChanged();
            }
        }

        //фракция 0.5-025 (вес)
        public double? DiameterFrom025To05Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom025To05Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom025To05Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom025To05Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom025To05Weight);
                // Same as the 0.5–1 setter: Humidity is passed in, then only the fractions below
                // 0.1 mm are recomputed.
                gaExp.CalcDiameterFrom025To05(Humidity);
                GaFrom025To05ExpRes.UpdateBindings();
                RecalcDiametersLess01();
                ExperimentResultChanged();
            }
        }

        //фракция 0.25-0.1 (вес)
        public double? DiameterFrom01To025Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom01To025Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom01To025Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom01To025Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom01To025Weight);
                // Third and last of the Humidity-dependent fractions; it refreshes its own wrapper
                // and then the six below 0.1 mm.
                gaExp.CalcDiameterFrom01To025(Humidity);
                GaFrom01To025ExpRes.UpdateBindings();
                RecalcDiametersLess01();
                ExperimentResultChanged();
            }
        }

        //фракция 0.1-0.05 (вес)
        public double? DiameterFrom005To01Weight
        {
            get { return GetFunc.Invoke()?.DiameterFrom005To01Weight; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom005To01Weight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom005To01Weight = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom005To01Weight);
                // The 0.05–0.1 weight has no calculation of its own here. The finer fractions are
                // recomputed only for the laser method or when wet sieving is on; with the
                // areometer or pipette method and no wet sieving, only the totals follow.
                if (IsLaserMicroAnalyzerMethod || UseWetSievingForFraction005To01)
                    RecalcDiametersLess01();

                // Runs in every case, so the sum, Cu and probe parameter notifications follow even
                // when nothing was recalculated.
                ExperimentResultChanged();
            }
        }

        /// <summary>
        /// Item source for a selector: each LargeSoilParticlesTypes value paired with the
        /// description supplied by EnumUtils.
        /// </summary>
        public IEnumerable<KeyValuePair<LargeSoilParticlesTypes, string>> LargeSoilParticleTypes
        {
            get
            {
                return EnumUtils.GetEnumValuesAndDescriptions<LargeSoilParticlesTypes>();
            }
        }

        public LargeSoilParticlesTypes? LargeSoilParticlesType
        {
            get { return GetFunc.Invoke()?.LargeSoilParticlesType; }
            // The particle type feeds no fraction calculation here, so no cascade runs. The probe
            // view model is notified, and IsNotRoundParticles is re-announced because it is read
            // from the experiment next to this type.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || gaExp.LargeSoilParticlesType == value)
                    return;
                CopyObjStateBeforeEdit();
                gaExp.LargeSoilParticlesType = value;
                _probeVm.RaiseGaParticlesTypeChanged();
                RaisePropertyChanged(PropertyNames.LargeSoilParticlesType);
                RaisePropertyChanged(PropertyNames.IsNotRoundParticles);
                // In group edit mode the type is still written and announced, but neither
                // ModifyExperiment nor the GaLargeSoilParticlesType notification runs.
                if (!_probeVm.GroupEditMode)
                {
                    ModifyExperiment();
                    _probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.GaLargeSoilParticlesType);
                }
            }
        }

        /// <summary>
        /// Read-only flag taken from the experiment; false when no experiment is bound.
        /// </summary>
        public bool IsNotRoundParticles
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                return gaExp != null && gaExp.IsNotRoundParticles;
            }
        }

        public bool IsSharpAngleParticles
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                return gaExp != null && gaExp.IsSharpAngleParticles;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                // Accepted only while the particle type is NotRound. With any other type,
                // including a null one, or an unchanged value, the write is dropped.
                if (gaExp == null || gaExp.LargeSoilParticlesType != LargeSoilParticlesTypes.NotRound
                                  || gaExp.IsSharpAngleParticles == value)
                    return;
                CopyObjStateBeforeEdit();
                gaExp.IsSharpAngleParticles = value;
                RaisePropertyChanged(PropertyNames.IsSharpAngleParticles);
                // Unlike the type setter, this one has no GroupEditMode check, and it sends the
                // parameter notification before calling ModifyExperiment.
                _probeVm.RaiseGaNotRoundParticlesTypeChanged();
                _probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.GaLargeSoilParticlesType);
                ModifyExperiment();
            }
        }

        public double? ShellQuantity
        {
            get { return GetFunc.Invoke()?.ShellQuantity; }
            // No fraction depends on shell content here, so the change is only recorded through
            // ModifyExperiment and reported as GaShell. CreateRules allows null or 0–100
            // inclusive.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.ShellQuantity, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.ShellQuantity = value;
                RaisePropertyChanged(PropertyNames.ShellQuantity);
                ModifyExperiment();
                _probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.GaShell);
            }
        }

        public bool UseWetSievingForFraction005To01
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                return gaExp != null && gaExp.UseWetSievingForFraction005To01;
            }
            // Toggling reruns RecalcDiametersLess01 and reports the result change. The 0.05–0.1
            // weight setter and the laser total rule in CreateRules both branch on this flag.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || gaExp.UseWetSievingForFraction005To01 == value)
                    return;
                CopyObjStateBeforeEdit();
                gaExp.UseWetSievingForFraction005To01 = value;
                RaisePropertyChanged(PropertyNames.UseWetSievingForFraction005To01);
                RecalcDiametersLess01();
                ExperimentResultChanged();
            }
        }

        //вес средней пробы
        public double? ProbeWeight
        {
            get { return GetFunc.Invoke()?.ProbeWeight; }
            // Changing the probe weight reruns the whole cascade, then re-announces all thirteen
            // weight properties. Their cap rules in CreateRules compare against ProbeWeight, so
            // bound views re-read them against the new total.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.ProbeWeight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.ProbeWeight = value;
                RaisePropertyChanged(PropertyNames.ProbeWeight);
                // In manual input RecalcAllFractions returns at once, so ProbeWeight is stored and
                // announced but no result changes.
                RecalcAllFractions();
                ExperimentResultChanged();
                // Comes after ExperimentResultChanged, so the weights are re-read once the totals
                // and modification state are already current.
                UpdateFractionWeightsMore005();
            }
        }
        
        //вес навески
        public double? CompositeProbeWeight
        {
            get { return GetFunc.Invoke()?.CompositeProbeWeight; }
            // Reruns the cascade from 1 mm down without checking the mode. It then re-announces
            // only the four weights from 0.05 to 1 mm, the ones whose caps in CreateRules use
            // CompositeProbeWeight.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.CompositeProbeWeight, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.CompositeProbeWeight = value;
                RaisePropertyChanged(PropertyNames.CompositeProbeWeight);
                RecalcDiametersLess1();
                ExperimentResultChanged();
                UpdateFractionWeightsFrom005To1();
            }
        }

        /// <summary>
        /// Item source for the composite probe condition selector, built from the enum values and
        /// their descriptions.
        /// </summary>
        public IEnumerable<KeyValuePair<CompositeProbeConditions, string>> CompositeProbeConditions
        {
            get
            {
                return EnumUtils.GetEnumValuesAndDescriptions<CompositeProbeConditions>();
            }
        }

        public CompositeProbeConditions CompositeProbeCondition
        {
            // Falls back to Natural when no experiment is bound, which makes Humidity return the
            // probe's W in that state.
            get { return GetFunc.Invoke()?.CompositeProbeCondition ?? Sybedor.Experiments.GranAnalysis.Ga.CompositeProbeConditions.Natural; }
            // The condition decides which moisture value Humidity returns, so every fraction below
            // 1 mm is recomputed, whatever the mode.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || gaExp.CompositeProbeCondition == value)
                    return;
                CopyObjStateBeforeEdit();
                gaExp.CompositeProbeCondition = value;
                RaisePropertyChanged(PropertyNames.CompositeProbeCondition);
                RecalcDiametersLess1();
                ExperimentResultChanged();
            }
        }
        /// <summary>
        /// Humidity fed into the sub-1 mm calculations: the probe's W for a composite probe of
        /// natural moisture, the Wh result for an air-dry one, and null for an absolutely dry one.
        /// </summary>
        private double? Humidity
        {
            get
            {
                switch (CompositeProbeCondition)
                {
                    case Sybedor.Experiments.GranAnalysis.Ga.CompositeProbeConditions.Natural:
                        return _probeVm.W;
                    case Sybedor.Experiments.GranAnalysis.Ga.CompositeProbeConditions.AirDry:
                        return _probeVm.Wh.Result;
                    // Any other enum value gives null, so the Humidity-dependent calculations
                    // receive no moisture value.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Probe value passed to CalcDiametersLess01 and CalcDiametersLess01ByAreometer, read from
        /// the probe view model at each call.
        /// </summary>
        private double? Ps
        {
            get { return _probeVm.Ps; }
        }

        public bool IsAreometerMethod
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                return gaExp != null && gaExp.DiameterLess005Method == DiameterLess005Methods.Areometer;
            }
            // Writing false is ignored, as is selecting the method already chosen. A method is
            // deselected only by selecting another, which is why
            // RecalcRelatedDiamLess005MethodParams re-announces all three flags.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || value == false || gaExp.DiameterLess005Method == DiameterLess005Methods.Areometer)
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterLess005Method = DiameterLess005Methods.Areometer;
                RecalcRelatedDiamLess005MethodParams();
                ExperimentResultChanged();
            }
        }

        public bool IsPipetMethod
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                return gaExp != null && gaExp.DiameterLess005Method == DiameterLess005Methods.Pipet;
            }
            // Same radio-style behaviour as the areometer flag, writing Pipet into the shared
            // DiameterLess005Method field.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || value == false || gaExp.DiameterLess005Method == DiameterLess005Methods.Pipet)
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterLess005Method = DiameterLess005Methods.Pipet;
                RecalcRelatedDiamLess005MethodParams();
                ExperimentResultChanged();
            }
        }

        public bool IsLaserMicroAnalyzerMethod
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                return gaExp != null && gaExp.DiameterLess005Method == DiameterLess005Methods.LaserMicroAnalyzer;
            }
            // Same radio-style behaviour, writing LaserMicroAnalyzer into the shared field; the
            // micron range rules apply only while this is selected.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || value == false || gaExp.DiameterLess005Method == DiameterLess005Methods.LaserMicroAnalyzer)
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterLess005Method = DiameterLess005Methods.LaserMicroAnalyzer;
                RecalcRelatedDiamLess005MethodParams();
                ExperimentResultChanged();
            }
        }

        //свойства связанные с ареометром
        public AreometerViewModel AreometerViewModel
        {
            // Write-only: stores the result of the chosen device's DataObject.CloneData() as the
            // experiment's areometer. A null device, or one without a data object, is ignored; the
            // four areometer properties are re-announced because they read from that stored
            // object.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || value == null || value.DataObject == null)
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Areometer = value.DataObject.CloneData();
                RaisePropertyChanged(PropertyNames.AreometerName);
                RaisePropertyChanged(PropertyNames.AreometerMeniskCorrection);
                RaisePropertyChanged(PropertyNames.AreometerZeroCorrection);
                RaisePropertyChanged(PropertyNames.AreometerDispergatorCorrection);
                RecalcDiametersLess01();
                ExperimentResultChanged();
            }
        }


        public string AreometerName
        {
            get
            {
                // Requires the experiment to carry an Areometer; only a missing experiment yields
                // null here.
                return GetFunc.Invoke()?.Areometer.Name;
            }
            // Writes the name into the stored areometer; a null value is ignored. This setter
            // neither compares the old value nor calls CopyObjStateBeforeEdit, a recalculation or
            // ExperimentResultChanged.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || value == null)
                    return;
                gaExp.Areometer.Name = value;
                RaisePropertyChanged(PropertyNames.AreometerName);
            }
        }

        public double? AreometerMeniskCorrection
        {
            get
            {
                // Exposed as double? although the areometer holds a plain value: a missing
                // experiment reads as 0.
                return GetFunc.Invoke()?.Areometer.MeniskCorrection ?? 0;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                // Null is coerced to 0 before the comparison. Clearing a field that already holds
                // 0 therefore changes nothing, while clearing 0.3 stores 0 and recalculates.
                if (!value.HasValue)
                    value = 0;
                if (gaExp == null || MathUtils.Equals(gaExp.Areometer.MeniskCorrection, value.Value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Areometer.MeniskCorrection = value.Value;
                RaisePropertyChanged(PropertyNames.AreometerMeniskCorrection);
                // The corrections feed the below-0.1 mm calculation through CalcDiametersLess01,
                // which runs whichever method for fine fractions is selected.
                RecalcDiametersLess01();
                ExperimentResultChanged();
            }
        }

        public double? AreometerZeroCorrection
        {
            get
            {
                return GetFunc.Invoke()?.Areometer.ZeroCorrection ?? 0;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                // Same null-to-0 coercion and guard as the meniscus correction.
                if (!value.HasValue)
                    value = 0;
                if (gaExp == null || MathUtils.Equals(gaExp.Areometer.ZeroCorrection, value.Value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Areometer.ZeroCorrection = value.Value;
                RaisePropertyChanged(PropertyNames.AreometerZeroCorrection);
                RecalcDiametersLess01();
                ExperimentResultChanged();
            }
        }

        public double? AreometerDispergatorCorrection
        {
            get
            {
                return GetFunc.Invoke()?.Areometer.DispergatorCorrection ?? 0;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                // Same null-to-0 coercion and guard as the other two corrections; a change
                // recomputes everything below 0.1 mm.
                if (!value.HasValue)
                    value = 0;
                if (gaExp == null || MathUtils.Equals(gaExp.Areometer.DispergatorCorrection, value.Value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Areometer.DispergatorCorrection = value.Value;
                RaisePropertyChanged(PropertyNames.AreometerDispergatorCorrection);
                RecalcDiametersLess01();
                ExperimentResultChanged();
            }
        }


        //значения показателей ареометра для отдельных фракций
        public double? Diam001To005AreometerIndication
        {
            // Areometer readings for the four fine fractions from 0.01–0.05 down to 0.001–0.002
            // mm; the finest fraction has no reading of its own.
            get
            {
                return GetFunc.Invoke()?.Diam001To005AreometerIndication;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.Diam001To005AreometerIndication, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Diam001To005AreometerIndication = value;
                RaisePropertyChanged(PropertyNames.Diam001To005AreometerIndication);
                // Unlike the correction setters, readings and temperatures call
                // CalcDiametersLess01ByAreometer directly with the same Ps and Humidity. They do
                // not check that the areometer method is selected.
                gaExp.CalcDiametersLess01ByAreometer(Ps, Humidity);
                // Refreshes the 0.05–0.1 result and the five finer ones, the same group
                // RecalcDiametersLess01 refreshes.
                UpdateDiametersLess01();
                ExperimentResultChanged();
            }
        }

        public double? Diam0005To001AreometerIndication
        {
            get
            {
                return GetFunc.Invoke()?.Diam0005To001AreometerIndication;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.Diam0005To001AreometerIndication, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Diam0005To001AreometerIndication = value;
                RaisePropertyChanged(PropertyNames.Diam0005To001AreometerIndication);
                gaExp.CalcDiametersLess01ByAreometer(Ps, Humidity);
                UpdateDiametersLess01();
                ExperimentResultChanged();
            }
        }


        public double? Diam0002To0005AreometerIndication
        {
            get
            {
                return GetFunc.Invoke()?.Diam0002To0005AreometerIndication;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.Diam0002To0005AreometerIndication, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Diam0002To0005AreometerIndication = value;
                RaisePropertyChanged(PropertyNames.Diam0002To0005AreometerIndication);
                gaExp.CalcDiametersLess01ByAreometer(Ps, Humidity);
                UpdateDiametersLess01();
                ExperimentResultChanged();
            }
        }


        public double? Diam0001To0002AreometerIndication
        {
            get
            {
                return GetFunc.Invoke()?.Diam0001To0002AreometerIndication;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.Diam0001To0002AreometerIndication, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Diam0001To0002AreometerIndication = value;
                RaisePropertyChanged(PropertyNames.Diam0001To0002AreometerIndication);
                gaExp.CalcDiametersLess01ByAreometer(Ps, Humidity);
                UpdateDiametersLess01();
                ExperimentResultChanged();
            }
        }

        //температуры суспензий для определения каждой фракции
        public double Diam001To005SuspensionTemperature
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                // Non-nullable temperature: a missing experiment reads as 0, and the binding
                // cannot clear the value.
                return gaExp?.Diam001To005SuspensionTemperature ?? 0;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.Diam001To005SuspensionTemperature, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Diam001To005SuspensionTemperature = value;
                RaisePropertyChanged(PropertyNames.Diam001To005SuspensionTemperature);
                // Same direct areometer recalculation as the readings, since each temperature
                // belongs to one reading.
                gaExp.CalcDiametersLess01ByAreometer(Ps, Humidity);
                UpdateDiametersLess01();
                ExperimentResultChanged();
            }
        }

        public double Diam0005To001SuspensionTemperature
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                return gaExp?.Diam0005To001SuspensionTemperature ?? 0;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.Diam0005To001SuspensionTemperature, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Diam0005To001SuspensionTemperature = value;
                RaisePropertyChanged(PropertyNames.Diam0005To001SuspensionTemperature);
                gaExp.CalcDiametersLess01ByAreometer(Ps, Humidity);
                UpdateDiametersLess01();
                ExperimentResultChanged();
            }
        }


        public double Diam0002To0005SuspensionTemperature
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                return gaExp?.Diam0002To0005SuspensionTemperature ?? 0;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.Diam0002To0005SuspensionTemperature, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Diam0002To0005SuspensionTemperature = value;
                RaisePropertyChanged(PropertyNames.Diam0002To0005SuspensionTemperature);
                gaExp.CalcDiametersLess01ByAreometer(Ps, Humidity);
                UpdateDiametersLess01();
                ExperimentResultChanged();
            }
        }


        public double Diam0001To0002SuspensionTemperature
        {
            get
            {
                var gaExp = GetFunc.Invoke();
                return gaExp?.Diam0001To0002SuspensionTemperature ?? 0;
            }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.Diam0001To0002SuspensionTemperature, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.Diam0001To0002SuspensionTemperature = value;
                RaisePropertyChanged(PropertyNames.Diam0001To0002SuspensionTemperature);
                gaExp.CalcDiametersLess01ByAreometer(Ps, Humidity);
                UpdateDiametersLess01();
                ExperimentResultChanged();
            }
        }

        public double? DiameterFrom0To1Microns
        {
            get { return GetFunc.Invoke()?.DiameterFrom0To1Microns; }
            // Laser percentage for one micron range; the seven such setters share the same tail.
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom0To1Microns, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom0To1Microns = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom0To1Microns);
                // Laser percentages recompute only the fractions below 0.05 mm, and the method
                // flag is not checked before recalculating.
                gaExp.CalcDiametersLess005ByLaserMicroAnalyzer();
                // UpdateDiametersLess005 leaves the 0.05–0.1 wrapper alone, unlike
                // UpdateDiametersLess01.
                UpdateDiametersLess005();
                // The read-only laser total is re-announced after every micron edit, because its
                // rule in CreateRules depends on all seven values.
                RaisePropertyChanged(PropertyNames.AllFractionsByLaserMicroAnalyzer);
                ExperimentResultChanged();
            }
        }

        public double? DiameterFrom1To2Microns
        {
            get { return GetFunc.Invoke()?.DiameterFrom1To2Microns; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom1To2Microns, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom1To2Microns = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom1To2Microns);
                gaExp.CalcDiametersLess005ByLaserMicroAnalyzer();
                UpdateDiametersLess005();
                RaisePropertyChanged(PropertyNames.AllFractionsByLaserMicroAnalyzer);
                ExperimentResultChanged();
            }
        }

        public double? DiameterFrom2To5Microns
        {
            get { return GetFunc.Invoke()?.DiameterFrom2To5Microns; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom2To5Microns, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom2To5Microns = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom2To5Microns);
                gaExp.CalcDiametersLess005ByLaserMicroAnalyzer();
                UpdateDiametersLess005();
                RaisePropertyChanged(PropertyNames.AllFractionsByLaserMicroAnalyzer);
                ExperimentResultChanged();
            }
        }

        public double? DiameterFrom5To10Microns
        {
            get { return GetFunc.Invoke()?.DiameterFrom5To10Microns; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom5To10Microns, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom5To10Microns = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom5To10Microns);
                gaExp.CalcDiametersLess005ByLaserMicroAnalyzer();
                UpdateDiametersLess005();
                RaisePropertyChanged(PropertyNames.AllFractionsByLaserMicroAnalyzer);
                ExperimentResultChanged();
            }
        }

        public double? DiameterFrom10To50Microns
        {
            get { return GetFunc.Invoke()?.DiameterFrom10To50Microns; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom10To50Microns, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom10To50Microns = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom10To50Microns);
                gaExp.CalcDiametersLess005ByLaserMicroAnalyzer();
                UpdateDiametersLess005();
                RaisePropertyChanged(PropertyNames.AllFractionsByLaserMicroAnalyzer);
                ExperimentResultChanged();
            }
        }

        public double? DiameterFrom50To100Microns
        {
            get { return GetFunc.Invoke()?.DiameterFrom50To100Microns; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterFrom50To100Microns, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterFrom50To100Microns = value;
                RaisePropertyChanged(PropertyNames.DiameterFrom50To100Microns);
                gaExp.CalcDiametersLess005ByLaserMicroAnalyzer();
                UpdateDiametersLess005();
                RaisePropertyChanged(PropertyNames.AllFractionsByLaserMicroAnalyzer);
                ExperimentResultChanged();
            }
        }

        public double? DiameterMore100Microns
        {
            get { return GetFunc.Invoke()?.DiameterMore100Microns; }
            set
            {
                var gaExp = GetFunc.Invoke();
                if (gaExp == null || MathUtils.Equals(gaExp.DiameterMore100Microns, value))
                    return;
                CopyObjStateBeforeEdit();
                gaExp.DiameterMore100Microns = value;
                RaisePropertyChanged(PropertyNames.DiameterMore100Microns);
                gaExp.CalcDiametersLess005ByLaserMicroAnalyzer();
                UpdateDiametersLess005();
                RaisePropertyChanged(PropertyNames.AllFractionsByLaserMicroAnalyzer);
                ExperimentResultChanged();
            }
        }

        /// <summary>
        /// Value computed by the experiment from the laser data; CreateRules expects 100, or 0 when
        /// wet sieving is on.
        /// </summary>
        public double? AllFractionsByLaserMicroAnalyzer
        {
            get { return GetFunc.Invoke()?.AllFractionsByLaserMicroAnalyzer; }
        }
        #endregion

        /// <summary>
        /// Расчитать фракции по данным полей "вес навески" и "вес средней пробы" в соответствии с формулами
        /// </summary>
        public void RecalcAllFractions()
        {
            var gaExp = GetFunc.Invoke();
            // Manual input stops the whole cascade here. The constructor, ProbeWeight and
            // OnIsManualChanged therefore leave manual results untouched while ManualInput is set.
            if (gaExp == null || gaExp.ManualInput)
                return;
            // The nine coarse results are computed first, and their wrappers refreshed, before
            // RecalcDiametersLess1 handles the finer part.
            gaExp.CalcDiameterMore200();
            gaExp.CalcDiameterFrom100To200();
            gaExp.CalcDiameterFrom60To100();
            gaExp.CalcDiameterFrom40To60();
            gaExp.CalcDiameterFrom20To40();
            gaExp.CalcDiameterFrom10To20();
            gaExp.CalcDiameterFrom5To10();
            gaExp.CalcDiameterFrom2To5();
            gaExp.CalcDiameterFrom1To2();
            UpdateDiametersMore1();

            // Example: a ProbeWeight change reaching here computes the nine coarse results, then
            // three via RecalcDiametersLess1 and the fine ones via RecalcDiametersLess01. All
            // eighteen wrappers end up refreshed once.
            RecalcDiametersLess1();
        }


        /// <summary>
        /// Has no manual-mode check. UpdateParams checks IsNotManual before calling it, while the
        /// weight, CompositeProbeWeight and CompositeProbeCondition setters call it directly.
        /// </summary>
        private void RecalcDiametersLess1()
        {
            var gaExp = GetFunc.Invoke();
            if (gaExp == null)
                return;
            // Read into a local, so all three calculations use one value even though Humidity is
            // rebuilt from the probe on every access.
            var humidity = Humidity;
            gaExp.CalcDiameterFrom05To1(humidity);
            gaExp.CalcDiameterFrom025To05(humidity);
            gaExp.CalcDiameterFrom01To025(humidity);
            // The three 0.1–1 mm wrappers are refreshed before the cascade continues below 0.1 mm.
            UpdateDiametersFrom01To1();
            RecalcDiametersLess01();
        }

        /// <summary>
        /// Common tail of every cascade: the experiment computes the fractions below 0.1 mm, and
        /// the six wrappers from 0.05–0.1 down are refreshed.
        /// </summary>
        private void RecalcDiametersLess01()
        {
            var gaExp = GetFunc.Invoke();
            if (gaExp == null)
                return;
            // Ps and Humidity are evaluated at this call. A later change to the probe's W, Wh or
            // Ps affects results only when a cascade runs again, for example through UpdateParams.
            gaExp.CalcDiametersLess01(Ps, Humidity);
            UpdateDiametersLess01();
        }

        /// <summary>
        /// Raises all three method flags because they share one field, so the newly chosen flag
        /// turns true and the previous one false. The fine fractions are then recomputed for the
        /// new method.
        /// </summary>
        private void RecalcRelatedDiamLess005MethodParams()
        {
            RaisePropertyChanged(PropertyNames.IsAreometerMethod);
            RaisePropertyChanged(PropertyNames.IsPipetMethod);
            RaisePropertyChanged(PropertyNames.IsLaserMicroAnalyzerMethod);
            RecalcDiametersLess01();
        }


        /// <summary>
        /// The Update helpers only refresh wrapper bindings and compute nothing; OnIsManualChanged
        /// uses them in manual mode, where the values come from the user.
        /// </summary>
        private void UpdateDiametersMore1()
        {
            GaMore200ExpRes.UpdateBindings();
            GaFrom100To200ExpRes.UpdateBindings();
            GaFrom60To100ExpRes.UpdateBindings();
            GaFrom40To60ExpRes.UpdateBindings();
            GaFrom20To40ExpRes.UpdateBindings();
            GaFrom10To20ExpRes.UpdateBindings();
            GaFrom5To10ExpRes.UpdateBindings();
            GaFrom2To5ExpRes.UpdateBindings();
            GaFrom1To2ExpRes.UpdateBindings();
        }

        /// <summary>
        /// Refreshes the three Humidity-dependent results between 0.1 and 1 mm.
        /// </summary>
        private void UpdateDiametersFrom01To1()
        {
            GaFrom05To1ExpRes.UpdateBindings();
            GaFrom025To05ExpRes.UpdateBindings();
            GaFrom01To025ExpRes.UpdateBindings();
        }

        /// <summary>
        /// Includes the 0.05–0.1 result plus the five finer ones; the laser setters call the
        /// narrower UpdateDiametersLess005 instead.
        /// </summary>
        private void UpdateDiametersLess01()
        {
            GaFrom005To01ExpRes.UpdateBindings();
            UpdateDiametersLess005();
        }

        /// <summary>
        /// Refreshes the five results below 0.05 mm, the ones produced by the selected
        /// fine-fraction method.
        /// </summary>
        private void UpdateDiametersLess005()
        {
            GaFrom001To005ExpRes.UpdateBindings();
            GaFrom0005To001ExpRes.UpdateBindings();
            GaFrom0002To0005ExpRes.UpdateBindings();
            GaFrom0001To0002ExpRes.UpdateBindings();
            GaLess0001ExpRes.UpdateBindings();
        }

        protected override void OnIsManualChanged()
        {
            // Switching to manual keeps the current results and only refreshes all eighteen
            // wrappers (9 + 3 + 6).
            if (IsManual)
            {
                UpdateDiametersMore1();
                UpdateDiametersFrom01To1();
                UpdateDiametersLess01();
                return;
            }
            // Switching back to automatic recomputes the results through RecalcAllFractions, which
            // returns without changes while gaExp.ManualInput is still set.
            RecalcAllFractions();
        }

        protected override void OnDeleteExperiment()
        {
            base.OnDeleteExperiment();
            // After the base deletion, the probe parameters reported as GaAllFractions are told to
            // refresh.
            _probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.GaAllFractions);
        }

        /// <summary>
        /// Re-announces all thirteen weight properties: the nine above 1 mm here, plus the four
        /// from 0.05 to 1 mm through UpdateFractionWeightsFrom005To1.
        /// </summary>
        private void UpdateFractionWeightsMore005()
        {
            RaisePropertyChanged(PropertyNames.DiameterMore200Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom100To200Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom60To100Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom40To60Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom20To40Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom10To20Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom5To10Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom2To5Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom1To2Weight);
            UpdateFractionWeightsFrom005To1();
        }

        /// <summary>
        /// The four weights whose caps in CreateRules use CompositeProbeWeight, which is why the
        /// CompositeProbeWeight setter calls this alone.
        /// </summary>
        private void UpdateFractionWeightsFrom005To1()
        {
            RaisePropertyChanged(PropertyNames.DiameterFrom05To1Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom025To05Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom01To025Weight);
            RaisePropertyChanged(PropertyNames.DiameterFrom005To01Weight);
        }
        
        /// <summary>
        /// Re-announces the inputs, method flags, areometer data, readings, temperatures and laser
        /// values after base.UpdateBindings, so a view re-reads the whole form at once. This
        /// override does not call the wrappers' UpdateBindings.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            RaisePropertyChanged(PropertyNames.ProbeWeight);
            RaisePropertyChanged(PropertyNames.CompositeProbeWeight);
            RaisePropertyChanged(PropertyNames.CompositeProbeCondition);
            RaisePropertyChanged(PropertyNames.LargeSoilParticlesType);
            RaisePropertyChanged(PropertyNames.ShellQuantity);
            // Covers all thirteen weight properties through one call.
            UpdateFractionWeightsMore005();

            RaisePropertyChanged(PropertyNames.IsAreometerMethod);
            RaisePropertyChanged(PropertyNames.IsPipetMethod);
            RaisePropertyChanged(PropertyNames.IsLaserMicroAnalyzerMethod);
            RaisePropertyChanged(PropertyNames.AreometerName);
            RaisePropertyChanged(PropertyNames.AreometerZeroCorrection);
            RaisePropertyChanged(PropertyNames.AreometerMeniskCorrection);
            RaisePropertyChanged(PropertyNames.AreometerDispergatorCorrection);
            RaisePropertyChanged(PropertyNames.Diam001To005AreometerIndication);
            RaisePropertyChanged(PropertyNames.Diam0005To001AreometerIndication);
            RaisePropertyChanged(PropertyNames.Diam0002To0005AreometerIndication);
            RaisePropertyChanged(PropertyNames.Diam0001To0002AreometerIndication);
            RaisePropertyChanged(PropertyNames.Diam001To005SuspensionTemperature);
            RaisePropertyChanged(PropertyNames.Diam0005To001SuspensionTemperature);
            RaisePropertyChanged(PropertyNames.Diam0002To0005SuspensionTemperature);
            RaisePropertyChanged(PropertyNames.Diam0001To0002SuspensionTemperature);
            RaisePropertyChanged(PropertyNames.DiameterFrom0To1Microns);
            RaisePropertyChanged(PropertyNames.DiameterFrom1To2Microns);
            RaisePropertyChanged(PropertyNames.DiameterFrom2To5Microns);
            RaisePropertyChanged(PropertyNames.DiameterFrom5To10Microns);
            RaisePropertyChanged(PropertyNames.DiameterFrom10To50Microns);
            RaisePropertyChanged(PropertyNames.DiameterFrom50To100Microns);
            RaisePropertyChanged(PropertyNames.DiameterMore100Microns);
            RaisePropertyChanged(PropertyNames.AllFractionsByLaserMicroAnalyzer);
            // Sum and Cu come last, after all inputs have been announced.
            UpdateGaSumAndCu();
        }
        /// <summary>
        /// Extends the base rule list. Each DelegateRule pairs a property name with a message and a
        /// predicate that returns true when the value is acceptable; every predicate added here
        /// treats a missing value as acceptable.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            // Base rules come first. The rules added below begin with shell content in 0–100
            // inclusive, non-negative ProbeWeight and CompositeProbeWeight, and a fraction sum
            // equal to 100 as judged by MathUtils.Equals.
            var rules = base.CreateRules();

            //содержание ракушки в грунте должно быть больше либо равно нуль и меньше либо равно 100
            rules.Add(new DelegateRule(PropertyNames.ShellQuantity,
                "Грананализ: количество ракушки в грунте должно быть в пределах от 0 до 100 %",
                () => ShellQuantity == null ||
                              MathUtils.RangeLeftClosedRightClosed(ShellQuantity.Value, 0, 100)));

            //вес средней пробы
            rules.Add(new DelegateRule(PropertyNames.ProbeWeight,
                "Грананализ: вес средней пробы не может быть меньше нуля",
                () => ProbeWeight == null || !MathUtils.LessZero(ProbeWeight.Value)));

            //вес навески
            rules.Add(new DelegateRule(PropertyNames.CompositeProbeWeight,
                "Грананализ: вес навески не может быть меньше нуля",
                () => CompositeProbeWeight == null || !MathUtils.LessZero(CompositeProbeWeight.Value)));

            //сумма всех фракций
            rules.Add(new DelegateRule(PropertyNames.GaSumExpRes,
                "Грананализ: сумма всех фракций должна равнятся 100%",
                () => GaSumExpRes == null || MathUtils.Equals(GaSumExpRes.Value, 100)));

            //фракция св. 200 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterMore200Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "св. 200 мм"),
                () => DiameterMore200Weight == null || !MathUtils.LessZero(DiameterMore200Weight.Value)));
            // Second check on the same property: a coarse weight may not exceed ProbeWeight. It
            // uses a plain >=, so equality passes: with ProbeWeight 500, a fraction of 500 is
            // valid and 500.1 is not. It is skipped until both values are entered.
            rules.Add(new DelegateRule(PropertyNames.DiameterMore200Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "св. 200 мм"),
                () => ProbeWeight == null || DiameterMore200Weight == null ||
                      ProbeWeight.Value >= DiameterMore200Weight.Value));

            //фракция 200-100 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom100To200Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "200-100"),
                () => DiameterFrom100To200Weight == null || !MathUtils.LessZero(DiameterFrom100To200Weight.Value)));
            // The same pair of checks, non-negative and capped by ProbeWeight, repeats for each
            // remaining coarse fraction down to 1–2 mm.
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom100To200Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "200-100 мм"),
                () => ProbeWeight == null || DiameterFrom100To200Weight == null ||
                      ProbeWeight.Value >= DiameterFrom100To200Weight.Value));

            //фракция 100-60 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom60To100Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "100-60"),
                () => DiameterFrom60To100Weight == null || !MathUtils.LessZero(DiameterFrom60To100Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom60To100Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "100-60 мм"),
                () => ProbeWeight == null || DiameterFrom60To100Weight == null ||
                      ProbeWeight.Value >= DiameterFrom60To100Weight.Value));

            //фракция 60-40 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom40To60Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "60-40 мм"),
                () => DiameterFrom40To60Weight == null || !MathUtils.LessZero(DiameterFrom40To60Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom40To60Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "60-40 мм"),
                () => ProbeWeight == null || DiameterFrom40To60Weight == null ||
                      ProbeWeight.Value >= DiameterFrom40To60Weight.Value));

            //фракция 40-20 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom20To40Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "40-20 мм"),
                () => DiameterFrom20To40Weight == null || !MathUtils.LessZero(DiameterFrom20To40Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom20To40Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "40-20 мм"),
                () => ProbeWeight == null || DiameterFrom20To40Weight == null ||
                      ProbeWeight.Value >= DiameterFrom20To40Weight.Value));

            //фракция 20-10 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom10To20Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "20-10 мм"),
                () => DiameterFrom10To20Weight == null || !MathUtils.LessZero(DiameterFrom10To20Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom10To20Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "20-10 мм"),
                () => ProbeWeight == null || DiameterFrom10To20Weight == null ||
                      ProbeWeight.Value >= DiameterFrom10To20Weight.Value));

            //фракция 10-5 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom5To10Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "10-5 мм"),
                () => DiameterFrom5To10Weight == null || !MathUtils.LessZero(DiameterFrom5To10Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom5To10Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "10-5 мм"),
                () => ProbeWeight == null || DiameterFrom5To10Weight == null ||
                      ProbeWeight.Value >= DiameterFrom5To10Weight.Value));

            //фракция 5-2 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom2To5Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "5-2 мм"),
                () => DiameterFrom2To5Weight == null || !MathUtils.LessZero(DiameterFrom2To5Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom2To5Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "5-2 мм"),
                () => ProbeWeight == null || DiameterFrom2To5Weight == null ||
                      ProbeWeight.Value >= DiameterFrom2To5Weight.Value));

            //фракция 2-1 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom1To2Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "2-1 мм"),
                () => DiameterFrom1To2Weight == null || !MathUtils.LessZero(DiameterFrom1To2Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom1To2Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "2-1 мм"),
                () => ProbeWeight == null || DiameterFrom1To2Weight == null ||
                      ProbeWeight.Value >= DiameterFrom1To2Weight.Value));

            // фракция 1-0.5 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom05To1Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "1-0.5 мм"),
                () => DiameterFrom05To1Weight == null || !MathUtils.LessZero(DiameterFrom05To1Weight.Value)));
            // The four weights from 0.05 to 1 mm are capped by CompositeProbeWeight instead, the
            // weight whose setter re-announces exactly these four properties.
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom05To1Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес навески", "1-0.5 мм"),
                () => CompositeProbeWeight == null || DiameterFrom05To1Weight == null ||
                      CompositeProbeWeight.Value >= DiameterFrom05To1Weight.Value));
            // Fallback cap, applied only while CompositeProbeWeight is empty. Example: ProbeWeight
            // 500, no composite weight, fraction 600: the composite rule passes on null and this
            // one fails, since 500 < 600. With a composite weight of 100 and a fraction of 150,
            // the composite rule fails and this one is skipped.
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom05To1Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "1-0.5 мм"),
                () => ProbeWeight == null || CompositeProbeWeight != null || DiameterFrom05To1Weight == null ||
                      ProbeWeight.Value >= DiameterFrom05To1Weight.Value));

            //фракция 0.5-025 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom025To05Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "0.5-0.25 мм"),
                () => DiameterFrom025To05Weight == null || !MathUtils.LessZero(DiameterFrom025To05Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom025To05Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес навески", "0.5-0.25 мм"),
                () => CompositeProbeWeight == null || DiameterFrom025To05Weight == null ||
                      CompositeProbeWeight.Value >= DiameterFrom025To05Weight.Value));
            // Same composite-first, probe-fallback pair as the 0.5–1 fraction.
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom025To05Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "0.5-0.25 мм"),
                () => ProbeWeight == null || CompositeProbeWeight != null || DiameterFrom025To05Weight == null ||
                      ProbeWeight.Value >= DiameterFrom025To05Weight.Value));

            //фракция 0.25-0.1 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom01To025Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "0.25-0.1 мм"),
                () => DiameterFrom01To025Weight == null || !MathUtils.LessZero(DiameterFrom01To025Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom01To025Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес навески", "0.25-0.1 мм"),
                () => CompositeProbeWeight == null || DiameterFrom01To025Weight == null ||
                      CompositeProbeWeight.Value >= DiameterFrom01To025Weight.Value));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom01To025Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "0.25-0.1 мм"),
                () => ProbeWeight == null || CompositeProbeWeight != null || DiameterFrom01To025Weight == null ||
                      ProbeWeight.Value >= DiameterFrom01To025Weight.Value));

            //фракция 0.1-0.05 (вес)
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom005To01Weight,
                string.Format("Грананализ: вес фракции {0} не может быть меньше нуля", "0.1-0.05 мм"),
                () => DiameterFrom005To01Weight == null || !MathUtils.LessZero(DiameterFrom005To01Weight.Value)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom005To01Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес навески", "0.1-0.05 мм"),
                () => CompositeProbeWeight == null || DiameterFrom005To01Weight == null ||
                      CompositeProbeWeight.Value >= DiameterFrom005To01Weight.Value));
            // As for the other fine weights, the ProbeWeight cap applies only while
            // CompositeProbeWeight is null.
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom005To01Weight,
                string.Format("Грананализ: вес фракции {0} не может превышать вес пробы", "0.1-0.05 мм"),
                () => ProbeWeight == null || CompositeProbeWeight != null || DiameterFrom005To01Weight == null ||
                      ProbeWeight.Value >= DiameterFrom005To01Weight.Value));

            //результаты рассчета фракций в микронах определяемые с помощью "Ласка-1К" должны быть в диапазоне от 0 до 100%
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom0To1Microns,
                string.Format("Грананализ: процентное содержание фракции {0} должно быть от 0 до 100 %", "1-0 мкм"),
                () => !IsLaserMicroAnalyzerMethod || DiameterFrom0To1Microns == null ||
                      MathUtils.RangeLeftClosedRightClosed(DiameterFrom0To1Microns.Value, 0, 100)));
            // Each micron percentage must lie in 0–100 inclusive, and only while the laser method
            // is selected. With the areometer or pipette method, leftover laser values never fail
            // validation.
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom1To2Microns,
                string.Format("Грананализ: процентное содержание фракции {0} должно быть от 0 до 100 %", "2-1 мкм"),
                () => !IsLaserMicroAnalyzerMethod || DiameterFrom1To2Microns == null ||
                      MathUtils.RangeLeftClosedRightClosed(DiameterFrom1To2Microns.Value, 0, 100)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom2To5Microns,
                string.Format("Грананализ: процентное содержание фракции {0} должно быть от 0 до 100 %", "5-2 мкм"),
                () => !IsLaserMicroAnalyzerMethod || DiameterFrom2To5Microns == null ||
                      MathUtils.RangeLeftClosedRightClosed(DiameterFrom2To5Microns.Value, 0, 100)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom5To10Microns,
                string.Format("Грананализ: процентное содержание фракции {0} должно быть от 0 до 100 %", "10-5 мкм"),
                () => !IsLaserMicroAnalyzerMethod || DiameterFrom5To10Microns == null ||
                      MathUtils.RangeLeftClosedRightClosed(DiameterFrom5To10Microns.Value, 0, 100)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom10To50Microns,
                string.Format("Грананализ: процентное содержание фракции {0} должно быть от 0 до 100 %", "50-10 мкм"),
                () => !IsLaserMicroAnalyzerMethod || DiameterFrom10To50Microns == null ||
                      MathUtils.RangeLeftClosedRightClosed(DiameterFrom10To50Microns.Value, 0, 100)));
            rules.Add(new DelegateRule(PropertyNames.DiameterFrom50To100Microns,
                string.Format("Грананализ: процентное содержание фракции {0} должно быть от 0 до 100 %", "100-50 мкм"),
                () => !IsLaserMicroAnalyzerMethod || DiameterFrom50To100Microns == null ||
                      MathUtils.RangeLeftClosedRightClosed(DiameterFrom50To100Microns.Value, 0, 100)));
            // Last micron range check. The total rule after it passes when the laser method is
            // off, in manual mode, with no total, or with a total of 100; otherwise only when wet
            // sieving is on and the total is zero. Example: laser, automatic, total 0 is valid
            // with wet sieving and invalid without; total 95 fails either way. Its second branch
            // reads Value only after the first has ruled out null.
            rules.Add(new DelegateRule(PropertyNames.DiameterMore100Microns,
                string.Format("Грананализ: процентное содержание фракции {0} должно быть от 0 до 100 %", "св. 100 мкм"),
                () => !IsLaserMicroAnalyzerMethod || DiameterMore100Microns == null ||
                      MathUtils.RangeLeftClosedRightClosed(DiameterMore100Microns.Value, 0, 100)));

            //сумма всех фракций определяемых с помощью "Ласка-1К" должна равняться 100%
            rules.Add(new DelegateRule(PropertyNames.AllFractionsByLaserMicroAnalyzer,
                "Грананализ: процентное содержание всех фракций определяемых с помощью \"Ласка-1К\"" +
                " должно равнятся 100 %",
                () => (!IsLaserMicroAnalyzerMethod || IsManual || AllFractionsByLaserMicroAnalyzer == null ||
                                MathUtils.Equals(AllFractionsByLaserMicroAnalyzer.Value, 100)) ||
                     (UseWetSievingForFraction005To01 &&
                    MathUtils.IsZero(AllFractionsByLaserMicroAnalyzer.Value))));

            // The caller receives the base rules followed by every rule added above, in that
            // order.
            return rules;
        }

        /// <summary>
        /// Handler of SumFractionsWeightCmd; it does nothing without an experiment.
        /// </summary>
        private void SumFractionsWeightCmd_OnExecute()
        {
            var gaExp = GetFunc.Invoke();
            // ProbeWeight is read through the property, so the question is asked only when a
            // weight is present. With no weight entered, the sum is applied without asking, and a
            // negative answer cancels.
            if (gaExp == null ||
                (ProbeWeight != null &&
                 !MsgSender.Question(Resources.GaExperiment_ProbeWeightWillBeChanged_Question)))
                return;
            // Assigned through the property rather than the field, so the full ProbeWeight
            // sequence runs. If the sum equals the current weight, the setter's equality guard
            // makes this a no-op.
            ProbeWeight = gaExp.GetAllFractionsWeight();
        }

        /// <summary>
        /// Change callback given to every result wrapper in the constructor.
        /// </summary>
        private void FractionResultChanged(IExpUndoProps ex)
        {
            // In automatic mode the results are computed by the cascade, so the callback does
            // nothing.
            if (IsNotManual)
                return;
            var gaExp = GetFunc.Invoke();
            if (gaExp == null)
                return;
            // After a manual edit, the 0.05–0.1 result is recomputed by CalcDiameterFrom005To01
            // and its wrapper refreshed, then the totals are re-announced.
            gaExp.CalcDiameterFrom005To01();
            GaFrom005To01ExpRes.UpdateBindings();
            UpdateGaSumAndCu();
            _probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.GaAllFractions);
            // Passes along the IExpUndoProps it received through ModifyExpVmFunc, rather than
            // calling ModifyExperiment as ExperimentResultChanged does.
            ModifyExpVmFunc.Invoke(ex);
        }

        /// <summary>
        /// Common tail of the setters that change results: the totals are re-announced, the
        /// experiment is marked through ModifyExperiment, and the probe parameters are told to
        /// refresh.
        /// </summary>
        private void ExperimentResultChanged()
        {
            UpdateGaSumAndCu();
            ModifyExperiment();
            // Reported as GaAllFractions whichever fraction or setting changed.
            _probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.GaAllFractions);
        }

        /// <summary>
        /// Only raises notifications; the values are read from the experiment when the view
        /// re-reads these properties.
        /// </summary>
        private void UpdateGaSumAndCu()
        {
            RaisePropertyChanged(PropertyNames.GaSumExpRes);
            RaisePropertyChanged(PropertyNames.GaCuExpRes);
        }

        /// <summary>
        /// Holds the names used in every RaisePropertyChanged call and rule key of the view model.
        /// Each name is obtained by passing a lambda that selects the matching property to
        /// CommonHelpers.GetTypePropertyName.
        /// </summary>
        private static class PropertyNames
        {
            /// <summary>
            /// Private setters: each value is assigned only by the static constructor below.
            /// </summary>
            public static string ProbeWeight { get; private set; }
            public static string CompositeProbeWeight { get; private set; }
            public static string CompositeProbeCondition { get; private set; }
            public static string LargeSoilParticlesType { get; private set; }
            public static string IsNotRoundParticles { get; private set; }
            public static string IsSharpAngleParticles { get; private set; }
            public static string ShellQuantity { get; private set; }
            public static string UseWetSievingForFraction005To01 { get; private set; }
            public static string GaCuExpRes { get; private set; }

            //Свойства связанные с ареометром
            public static string Diam001To005AreometerIndication { get; private set; }
            public static string Diam0005To001AreometerIndication { get; private set; }
            public static string Diam0002To0005AreometerIndication { get; private set; }
            public static string Diam0001To0002AreometerIndication { get; private set; }
            public static string Diam001To005SuspensionTemperature { get; private set; }
            public static string Diam0005To001SuspensionTemperature { get; private set; }
            public static string Diam0002To0005SuspensionTemperature { get; private set; }
            public static string Diam0001To0002SuspensionTemperature { get; private set; }

            //Свойства связанные с Ласка-1К
            public static string DiameterFrom0To1Microns { get; private set; }
            public static string DiameterFrom1To2Microns { get; private set; }
            public static string DiameterFrom2To5Microns { get; private set; }
            public static string DiameterFrom5To10Microns { get; private set; }
            public static string DiameterFrom10To50Microns { get; private set; }
            public static string DiameterFrom50To100Microns { get; private set; }
            public static string DiameterMore100Microns { get; private set; }
            /// <summary>
            /// Key of the laser total rule, and re-announced after every micron setter.
            /// </summary>
            public static string AllFractionsByLaserMicroAnalyzer { get; private set; }

            //вспомогательные свойства определяющие метод расчета фракций < 0.05
            public static string IsAreometerMethod { get; private set; }
            public static string IsPipetMethod { get; private set; }
            public static string IsLaserMicroAnalyzerMethod { get; private set; }


            //properties связанные с ареометром
            public static string AreometerName { get; private set; }
            public static string AreometerMeniskCorrection { get; private set; }
            public static string AreometerZeroCorrection { get; private set; }
            public static string AreometerDispergatorCorrection { get; private set; }

            /// <summary>
            /// Key of the 100% sum rule, announced with GaCuExpRes by UpdateGaSumAndCu.
            /// </summary>
            public static string GaSumExpRes { get; private set; }
            //фракция св. 200 (вес)
            public static string DiameterMore200Weight { get; private set; }

            //фракция 200-100 (вес)
            public static string DiameterFrom100To200Weight { get; private set; }

            //фракция 100-60 (вес)
            public static string DiameterFrom60To100Weight { get; private set; }

            //фракция 60-40 (вес)
            public static string DiameterFrom40To60Weight { get; private set; }

            //фракция 40-20 (вес)
            public static string DiameterFrom20To40Weight { get; private set; }

            //фракция 20-10 (вес)
            public static string DiameterFrom10To20Weight { get; private set; }

            //фракция 10-5 (вес)
            public static string DiameterFrom5To10Weight { get; private set; }

            //фракция 5-2 (вес)
            public static string DiameterFrom2To5Weight { get; private set; }

            //фракция 2-1 (вес)
            public static string DiameterFrom1To2Weight { get; private set; }

            // фракция 1-0.5 (вес)
            public static string DiameterFrom05To1Weight { get; private set; }

            //фракция 0.5-0.25 (вес)
            public static string DiameterFrom025To05Weight { get; private set; }

            //фракция 0.25-0.1 (вес)
            public static string DiameterFrom01To025Weight { get; private set; }

            //фракция 0.1-0.05 (вес)
            public static string DiameterFrom005To01Weight { get; private set; }

            /// <summary>
            /// Runs once, before the first use of any PropertyNames member, so the names are set
            /// before the first notification. A name property declared above but not assigned here
            /// stays null.
            /// </summary>
            static PropertyNames()
            {
                ProbeWeight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.ProbeWeight);
                CompositeProbeWeight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.CompositeProbeWeight);
                CompositeProbeCondition = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.CompositeProbeCondition);
                LargeSoilParticlesType = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.LargeSoilParticlesType);
                IsNotRoundParticles = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.IsNotRoundParticles);
                ShellQuantity = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.ShellQuantity);
                UseWetSievingForFraction005To01 = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.UseWetSievingForFraction005To01);
                IsSharpAngleParticles = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.IsSharpAngleParticles);
                GaCuExpRes = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.GaCuExpRes);

                //Свойства связанные с ареометром
                Diam001To005AreometerIndication = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.Diam001To005AreometerIndication);
                Diam0005To001AreometerIndication = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.Diam0005To001AreometerIndication);
                Diam0002To0005AreometerIndication = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.Diam0002To0005AreometerIndication);
                Diam0001To0002AreometerIndication = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.Diam0001To0002AreometerIndication);
                Diam001To005SuspensionTemperature = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.Diam001To005SuspensionTemperature);
                Diam0005To001SuspensionTemperature = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.Diam0005To001SuspensionTemperature);
                Diam0002To0005SuspensionTemperature = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.Diam0002To0005SuspensionTemperature);
                Diam0001To0002SuspensionTemperature = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.Diam0001To0002SuspensionTemperature);

                //Свойства связанные с Ласка-1К
                DiameterFrom0To1Microns = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom0To1Microns);
                DiameterFrom1To2Microns = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom1To2Microns);
                DiameterFrom2To5Microns = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom2To5Microns);
                DiameterFrom5To10Microns = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom5To10Microns);
                DiameterFrom10To50Microns = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom10To50Microns);
                DiameterFrom50To100Microns = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom50To100Microns);
                DiameterMore100Microns = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterMore100Microns);
                AllFractionsByLaserMicroAnalyzer = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.AllFractionsByLaserMicroAnalyzer);

                //вспомогательные свойства определяющие метод расчета фракций < 0.05
                IsAreometerMethod = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.IsAreometerMethod);
                IsPipetMethod = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.IsPipetMethod);
                IsLaserMicroAnalyzerMethod = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.IsLaserMicroAnalyzerMethod);

                //properties связанные с ареометром
                AreometerName = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.AreometerName);
                AreometerMeniskCorrection = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.AreometerMeniskCorrection);
                AreometerZeroCorrection = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.AreometerZeroCorrection);
                AreometerDispergatorCorrection = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.AreometerDispergatorCorrection);

                GaSumExpRes = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.GaSumExpRes);

                // The thirteen weight names, re-announced together by UpdateFractionWeightsMore005
                // and used as keys of the weight rules.
                DiameterMore200Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterMore200Weight);
                DiameterFrom100To200Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom100To200Weight);
                DiameterFrom60To100Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom60To100Weight);
                DiameterFrom40To60Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom40To60Weight);
                DiameterFrom20To40Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom20To40Weight);
                DiameterFrom10To20Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom10To20Weight);
                DiameterFrom5To10Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom5To10Weight);
                DiameterFrom2To5Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom2To5Weight);
                DiameterFrom1To2Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom1To2Weight);
                DiameterFrom05To1Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom05To1Weight);
                DiameterFrom025To05Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom025To05Weight);
                DiameterFrom01To025Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom01To025Weight);
                DiameterFrom005To01Weight = CommonHelpers.GetTypePropertyName<GaExperimentViewModel>(i => i.DiameterFrom005To01Weight);
            }
        }
    }
}
