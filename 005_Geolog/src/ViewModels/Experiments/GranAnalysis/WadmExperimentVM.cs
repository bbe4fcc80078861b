/*
 * Presents a WadmExperiment, reached only through get and set delegates, as six result properties.
 * Each result property reads its value from the matching Wadm field of the parent probe's data.
 * When one of those properties reports a change through the shared callback, only that property's
 * bindings and result are refreshed. Construction and UpdateBindings first link the experiment to
 * the probe's data object and then recompute all six results. A result is never recalculated while
 * the experiment is in manual mode or has no data object.
 */
using System;
using Common.Data;
using Common.Utils;
using Geolog.ViewModels.Probes;
using Sybedor.Experiments.GranAnalysis.Wadm;

namespace Geolog.ViewModels.Experiments.GranAnalysis
{
    public sealed class WadmExperimentVM : BaseExperimentProps<WadmExperiment>
    {
        /// <summary>
        /// The getter delegate is called again on every access. DataObject is null when no getter
        /// exists or the getter returns null, and every Update…Results method checks for that.
        /// </summary>
        public WadmExperiment DataObject => GetFunc?.Invoke();

        public WadmExperimentVM(Func<Sybedor.Experiments.GranAnalysis.Wadm.WadmExperiment> getFunc,
            Action<Sybedor.Experiments.GranAnalysis.Wadm.WadmExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeVM parentProbe)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            // This must be assigned before the block at the end of the constructor, because
            // SetProbeLink reads ParentProbe.DataObject.
            ParentProbe = parentProbe;
            // All six result properties share this callback. Each passes its own SoilProbeParams
            // key, so WadmParamChanged can route the change to the matching property.
            void WadmParamUpdate(SoilProbeParams param) => WadmParamChanged(param);
            // Each result property gets the experiment getter, the modify callback, a getter for
            // its field in the probe's Wadm values, its key, and the shared callback.
            Wadm100 = new SoilExpResVmProp<WadmExperiment>(getFunc, modifyExpVmFunc, () => ParentProbe.DataObject.Wadm.Wadm100, this, SoilProbeParams.PropWadm100, WadmParamUpdate, false);
            Wadm098 = new SoilExpResVmProp<WadmExperiment>(getFunc, modifyExpVmFunc, () => ParentProbe.DataObject.Wadm.Wadm098, this, SoilProbeParams.PropWadm098, WadmParamUpdate, false);
            Wadm096 = new SoilExpResVmProp<WadmExperiment>(getFunc, modifyExpVmFunc, () => ParentProbe.DataObject.Wadm.Wadm096, this, SoilProbeParams.PropWadm096, WadmParamUpdate, false);
            Wadm095 = new SoilExpResVmProp<WadmExperiment>(getFunc, modifyExpVmFunc, () => ParentProbe.DataObject.Wadm.Wadm095, this, SoilProbeParams.PropWadm095, WadmParamUpdate, false);
            Wadm093 = new SoilExpResVmProp<WadmExperiment>(getFunc, modifyExpVmFunc, () => ParentProbe.DataObject.Wadm.Wadm093, this, SoilProbeParams.PropWadm093, WadmParamUpdate, false);
            Wadm090 = new SoilExpResVmProp<WadmExperiment>(getFunc, modifyExpVmFunc, () => ParentProbe.DataObject.Wadm.Wadm090, this, SoilProbeParams.PropWadm090, WadmParamUpdate, false);

            // When the experiment does not exist, no link is made and no results are calculated
            // here.
            if (IsExist)
            {
                GetFunc().SetProbeLink(ParentProbe.DataObject);
                UpdateResults();
            }
        }

        private void UpdateWadm100Results()
        {
            // In manual mode the result keeps whatever value it already holds. For example, with
            // IsManual true, Wadm100.Result is left unchanged.
            if (IsManual || DataObject == null) return;
            Wadm100.Result = DataObject.CalcWadm100();
        }

        private void UpdateWadm098Results()
        {
            if (IsManual || DataObject == null) return;
            Wadm098.Result = DataObject.CalcWadm098();
        }

        private void UpdateWadm096Results()
        {
            if (IsManual || DataObject == null) return;
            Wadm096.Result = DataObject.CalcWadm096();
        }

        private void UpdateWadm095Results()
        {
            if (IsManual || DataObject == null) return;
            Wadm095.Result = DataObject.CalcWadm095();
        }

        private void UpdateWadm093Results()
        {
            if (IsManual || DataObject == null) return;
            Wadm093.Result = DataObject.CalcWadm093();
        }

        private void UpdateWadm090Results()
        {
            if (IsManual || DataObject == null) return;
            Wadm090.Result = DataObject.CalcWadm090();
        }

        /// <summary>
        /// Any AdditionalSoilParams value other than Wadm is ignored.
        /// </summary>
        public void UpdateParams(AdditionalSoilParams param)
        {
            if (param == AdditionalSoilParams.Wadm) UpdateResults();
        }

        /// <summary>
        /// A key not listed in the switch does nothing.
        /// </summary>
        private void WadmParamChanged(SoilProbeParams param)
        {
            switch (param)
            {
                case SoilProbeParams.PropWadm100:
                    // The bindings are refreshed before the recalculation, and only for the
                    // property whose value changed. The other five results are left alone.
                    Wadm100.UpdateBindings();
                    UpdateWadm100Results();
                    break;
                case SoilProbeParams.PropWadm098:
                    Wadm098.UpdateBindings();
                    UpdateWadm098Results();
                    break;
                case SoilProbeParams.PropWadm096:
                    Wadm096.UpdateBindings();
                    UpdateWadm096Results();
                    break;
                case SoilProbeParams.PropWadm095:
                    Wadm095.UpdateBindings();
                    UpdateWadm095Results();
                    break;
                case SoilProbeParams.PropWadm093:
                    Wadm093.UpdateBindings();
                    UpdateWadm093Results();
                    break;
                case SoilProbeParams.PropWadm090:
                    Wadm090.UpdateBindings();
                    UpdateWadm090Results();
                    break;
            }
        }
#region Properties

        public IExpBaseResVmProps Wadm100 { get; set; }
        public IExpBaseResVmProps Wadm098 { get; set; }
        public IExpBaseResVmProps Wadm096 { get; set; }
        public IExpBaseResVmProps Wadm095 { get; set; }
        public IExpBaseResVmProps Wadm093 { get; set; }
        public IExpBaseResVmProps Wadm090 { get; set; }

#endregion
        /// <summary>
        /// The base refresh runs first. The experiment is then re-linked to the current
        /// ParentProbe.DataObject before all six results are recomputed.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            if (IsExist)
            {
                GetFunc().SetProbeLink(ParentProbe.DataObject);
                UpdateResults();
            }
        }

        /// <summary>
        /// Each call is guarded on its own, so in manual mode or with a null data object the whole
        /// pass changes nothing.
        /// </summary>
        private void UpdateResults()
        {
            UpdateWadm100Results();
            UpdateWadm098Results();
            UpdateWadm096Results();
            UpdateWadm095Results();
            UpdateWadm093Results();
            UpdateWadm090Results();
        }

        #region Links

        /// <summary>
        /// Get-only, so it is set once in the constructor and used by both the link step and the
        /// probe value getters.
        /// </summary>
        public Probes.SoilProbeVM ParentProbe { get; }
        #endregion
    }
}
