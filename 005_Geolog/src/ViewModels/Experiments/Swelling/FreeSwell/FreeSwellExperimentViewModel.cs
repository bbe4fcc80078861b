/*
 * Presents a free swell experiment: two result wrappers bound to the experiment's Eswo and Wsw
 * results, one measurement view model, and a selector for the water-content calculation type. A
 * measurement change or a type selection runs OnResultsChanged. It copies the measurement's
 * computed Eswo and Wsw into the wrappers unless input is manual, then marks the experiment
 * modified through ModifyExperiment once construction is over. LoadExp pushes the stored measure
 * and type into the measurement view model, and is rerun after an experiment is added and on
 * UpdateBindings.
 */
using System;
using System.Collections.Generic;
using Geolog.Helpers;
using Geolog.ViewModels.Experiments.Swelling.Data;
using Sybedor.Experiments.Swelling.Base;
using Sybedor.Experiments.Swelling.Data;
using Sybedor.Experiments.Swelling.FreeSwell;

namespace Geolog.ViewModels.Experiments.Swelling.FreeSwell
{
    public sealed class FreeSwellExperimentViewModel : BaseExperimentProps<FreeSwellExperiment>
    {
        #region Public Properties

        private static class PropertyNames
        {
            #region Public Properties

            public static string IsSelectedRing { get; private set; }
            public static string Value { get; private set; }

            #endregion // Public Properties

            #region Static Constructor

            static PropertyNames()
            {
                IsSelectedRing =
                    CommonHelpers.GetTypePropertyName<FreeSwellExperimentViewModel>(i => i.IsSelectedRing);
                Value = CommonHelpers.GetTypePropertyName<FreeSwellExperimentViewModel>(i => i.Value);
            }

            #endregion // Static Constructor
        }

        #endregion // Public Properties
        #region Private Properties

        /// <summary>
        /// False while the constructor runs LoadExp, so loading stored data cannot mark the
        /// experiment modified.
        /// </summary>
        private readonly bool _canModify;

        #endregion // Private Properties

        #region Constructors

        public FreeSwellExperimentViewModel(Func<FreeSwellExperiment> getFunc, Action<FreeSwellExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, Func<double?> getNaturalWaterContent) : base(getFunc,
            setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            // This view model is the wrappers' IExpChanged source, so their manual checks read its
            // IsManual. Because SetResults runs only in automatic mode, results written there do
            // not mark the experiment by themselves; OnResultsChanged does that through
            // ModifyExperiment.
            Eswo = new ExpResVmProp<FreeSwellExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().Eswo, this, false);
            Wsw = new ExpResVmProp<FreeSwellExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().Wsw, this, false);
            Measurement = new MeasureViewModel(new FreeSwellMeasure(), this)
            {
                GetNaturalWaterContent = getNaturalWaterContent
            };
            // Any measurement edit recomputes the results.
            Measurement.ChangeMeasure += OnResultsChanged;
            CollectionVm = new List<MeasureViewModel> {Measurement};
            WaterContentCalcTypes = new WaterContentCalcTypes(() => GetFunc()?.Type, OnSelectedCalcTypeChanged);
            _canModify = false;
            LoadExp();
            _canModify = true;
        }

        #endregion // Constructors

        #region Event Handlers

        /// <summary>
        /// The snapshot is taken before the type changes. The measurement gets the same type before
        /// results are recomputed, then both ring and container flags are re-raised.
        /// </summary>
        private void OnSelectedCalcTypeChanged(SwellWetType calcType)
        {
            var exp = GetFunc();
            if (exp == null)
                return;
            CopyObjStateBeforeEdit();
            exp.Type = calcType;
            Measurement.WaterContentCalcType = calcType;
            OnResultsChanged();
            RaisePropertyChanged(PropertyNames.IsSelectedRing);
            RaisePropertyChanged(() => IsSelectedBuksa);
        }

        #endregion // Event Handlers
        #region Private Methods

        private void OnResultsChanged()
        {
            SetResults();
            if (_canModify)
            {
                ModifyExperiment();
            }
        }

        /// <summary>
        /// Does nothing in manual input, so user-entered values are not overwritten, or when no
        /// measurement view model exists.
        /// </summary>
        private void SetResults()
        {
            if (IsManual || Measurement == null)
                return;
            Eswo.Result = Measurement.Eswo;
            Wsw.Result = Measurement.Wsw;
            Eswo.UpdateBindings();
            Wsw.UpdateBindings();
            RaisePropertyChanged(PropertyNames.Value);
        }

        /// <summary>
        /// Returns early without an experiment. Otherwise the measurement is pointed at the stored
        /// measure and type before results are copied, so the copied values come from the loaded
        /// data.
        /// </summary>
        private void LoadExp()
        {
            var exp = GetFunc();
            if (exp == null)
                return;
            Measurement.Measurement = exp.Measure;
            Measurement.WaterContentCalcType = exp.Type;
            SetResults();
            RaisePropertyChanged(PropertyNames.IsSelectedRing);
            Measurement.UpdateBindings();
            RaisePropertyChanged(() => Measurement.WetMeasurementCollection.CollectionVM);
        }

        /// <summary>
        /// Reloads so the newly added experiment's data is shown.
        /// </summary>
        protected override void OnAddExperiment()
        {
            base.OnAddExperiment();
            LoadExp();
        }

        #endregion // Private Methods
        #region Public Properties

        public WaterContentCalcTypes WaterContentCalcTypes { get; private set; }
        public double? Value
        {
            get => Eswo.Value;
            set => Eswo.Value = value;
        }

        /// <summary>
        /// Ring and container flags are both false in manual mode; otherwise exactly one is true,
        /// decided by IsSelectedRingCalc.
        /// </summary>
        public bool IsSelectedRing => IsNotManual && WaterContentCalcTypes.IsSelectedRingCalc();

        /// <summary>
        /// The container parallels are read only by the container method, when values are calculated.
        /// </summary>
        public bool IsSelectedBuksa => IsNotManual && !WaterContentCalcTypes.IsSelectedRingCalc();

        public IEnumerable<MeasureViewModel> CollectionVm { get; private set; }

        public IExpBaseResVmProps Eswo { get; private set; }

        public IExpBaseResVmProps Wsw { get; set; }

        public MeasureViewModel Measurement { get; private set; }

        #endregion // Public Properties

        #region Public Methods

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            LoadExp();
        }

        /// <summary>
        /// Re-copies results and refreshes measurement bindings without calling ModifyExperiment,
        /// for when a value the measurement reads through GetNaturalWaterContent changes.
        /// </summary>
        public void UpdateWDependParams()
        {
            SetResults();
            Measurement.UpdateBindings();
        }

        #endregion // Public Methods
    }
}
