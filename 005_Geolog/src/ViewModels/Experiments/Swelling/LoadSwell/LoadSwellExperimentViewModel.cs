/*
 * Presents a load swell experiment: one result wrapper for the experiment's Psw, a selector for
 * the water-content calculation type, and a MeasuresViewModel built over the stored collection. A
 * collection change or a type selection runs OnCollChanged. It copies the collection's Psw into
 * the wrapper unless input is manual, syncs the collection's type, marks the experiment modified
 * when allowed, and raises OnRedrawPlot for the chart. LoadExp builds a fresh collection view
 * model each time and ends by calling OnCollChanged. Callers that must not mark the experiment
 * modified therefore clear _canModify around it.
 */
using System;
using Geolog.Helpers;
using Geolog.ViewModels.Experiments.Swelling.Data;
using Sybedor.Experiments.Swelling.Base;
using Sybedor.Experiments.Swelling.Data;
using Sybedor.Experiments.Swelling.LoadSwell;

namespace Geolog.ViewModels.Experiments.Swelling.LoadSwell
{
    public sealed class LoadSwellExperimentViewModel : BaseExperimentProps<LoadSwellExperiment>
    {
        #region Public Properties

        #region Nested type: PropertyNames

        private static class PropertyNames
        {
            #region Public Properties

            public static string Value { get; private set; }
            public static string CollectinData { get; private set; }
            public static string IsSelectedRing { get; private set; }

            #endregion // Public Properties

            #region Static Constructor

            static PropertyNames()
            {
                IsSelectedRing =
                    CommonHelpers.GetTypePropertyName<LoadSwellExperimentViewModel>(i => i.IsSelectedRing);
                Value = CommonHelpers.GetTypePropertyName<LoadSwellExperimentViewModel>(i => i.Value);
                CollectinData = CommonHelpers.GetTypePropertyName<LoadSwellExperimentViewModel>(i => i.CollectinData);
            }

            #endregion // Static Constructor
        }

        #endregion // Nested type: PropertyNames

        /// <summary>
        /// Raised with the current collection after each recompute; LoadSwellPlotModel subscribes
        /// to it to redraw.
        /// </summary>
        public event Action<MeasuresViewModel> OnRedrawPlot;

        #endregion // Public Properties
        #region Private Properties

        private readonly Func<double?> _getNaturalWaterContent;

        /// <summary>
        /// Blocks ModifyExperiment during loads, since a load that finds an experiment reaches
        /// OnCollChanged and would otherwise mark it modified.
        /// </summary>
        private bool _canModify;

        #endregion // Private Properties
        #region Constructors

        public LoadSwellExperimentViewModel(Func<LoadSwellExperiment> getFunc, Action<LoadSwellExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, Func<double?> getNaturalWaterContent) : base(getFunc, setFunc,
            restoreExpFunc, modifyExpVmFunc)
        {
            _getNaturalWaterContent = getNaturalWaterContent;
            // Passes this as the IExpChanged source, so the wrapper follows this view model's
            // manual flag.
            Psw = new ExpResVmProp<LoadSwellExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().Psw, this, false);
            WaterContentCalcTypes = new WaterContentCalcTypes(() => GetFunc()?.Type, OnSelectedCalcTypeChanged);
            _canModify = false;
            LoadExp();
            _canModify = true;
        }

        #endregion // Constructors
        #region Event Handlers

        /// <summary>
        /// The snapshot precedes the type change; OnCollChanged then recomputes and pushes the new
        /// type into the collection.
        /// </summary>
        private void OnSelectedCalcTypeChanged(SwellWetType calcType)
        {
            var exp = GetFunc();
            if (exp == null)
                return;
            CopyObjStateBeforeEdit();
            exp.Type = calcType;
            OnCollChanged();
        }

        private void OnOnRedrawPlot(MeasuresViewModel obj)
        {
            OnRedrawPlot?.Invoke(obj);
        }

        #endregion // Event Handlers
        #region Private Methods

        /// <summary>
        /// Copies results first, then sets the collection's type from the selector, which reads the
        /// experiment's stored type. After that it marks the experiment modified if allowed, and
        /// last notifies bindings and the plot.
        /// </summary>
        private void OnCollChanged()
        {
            SetResults();
            CollectinData.Type = WaterContentCalcTypes.SelectedWaterContentCalc;
            if (_canModify)
            {
                ModifyExperiment();
            }

            RaisePropertyChanged(PropertyNames.IsSelectedRing);
            RaisePropertyChanged(PropertyNames.CollectinData);
            OnOnRedrawPlot(CollectinData);
        }

        /// <summary>
        /// Skipped in manual input so a user-entered Psw stays; Value is raised before the wrapper
        /// refreshes its own bindings.
        /// </summary>
        private void SetResults()
        {
            if (IsManual || CollectinData == null)
                return;
            Psw.Result = CollectinData.Psw;
            RaisePropertyChanged(PropertyNames.Value);
            Psw.UpdateBindings();
        }

        private void LoadExp()
        {
            var exp = GetFunc();
            if (exp == null)
                return;
            // exp.GetPswResult is handed to the collection as a delegate together with the natural
            // water content getter.
            CollectinData = new MeasuresViewModel(exp.CollectionData, _getNaturalWaterContent, exp.GetPswResult, this);
            CollectinData.ChangeCollection += OnCollChanged;
            CollectinData.Load();
            CollectinData.Type = exp.Type;
            OnCollChanged();
        }

        /// <summary>
        /// Here _canModify is left true, so loading the newly added experiment marks it modified
        /// through OnCollChanged.
        /// </summary>
        protected override void OnAddExperiment()
        {
            base.OnAddExperiment();
            LoadExp();
        }

        #endregion // Private Methods
        #region Public Properties

        public IExpBaseResVmProps Psw { get; private set; }
        public WaterContentCalcTypes WaterContentCalcTypes { get; private set; }
        public double? Value
        {
            get => Psw.Value;
            set => Psw.Value = value;
        }

        public MeasuresViewModel CollectinData { get; set; }
        /// <summary>
        /// Unlike the free swell view model, this flag is not cleared in manual mode.
        /// </summary>
        public bool IsSelectedRing => WaterContentCalcTypes.IsSelectedRingCalc();

        #endregion // Public Properties
        #region Public Methods

        /// <summary>
        /// Reloads with _canModify cleared so refreshing bindings does not mark the experiment
        /// modified.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            _canModify = false;
            LoadExp();
            _canModify = true;
        }

        /// <summary>
        /// Refreshes each measure's bindings only; results are not recomputed and nothing is marked
        /// modified.
        /// </summary>
        public void UpdateWDependParams()
        {
            if(CollectinData == null)
                return;
            foreach (var measure in CollectinData.CollectionVM)
            {
                measure.UpdateBindings();
            }
        }

        #endregion // Public Methods
    }
}
