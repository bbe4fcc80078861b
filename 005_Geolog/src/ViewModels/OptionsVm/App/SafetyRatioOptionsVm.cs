/*
 * Presents the safety-ratio settings: a master switch plus an on/off flag for each soil parameter,
 * stored in the model's ParamsOptions dictionary. Each SafetyRatioOptionVm row reads and writes
 * its own key in that shared dictionary and calls back into ParamChanged. The bulk commands write
 * the dictionary directly, refresh the affected rows and then signal one change.
 * ParamOptionChanged listeners are notified through a weak event, and only while a project is
 * open. The bulk commands are enabled only while the master switch is on.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using System.Collections.ObjectModel;
using System.Linq;
using Common.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Options.App;
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.App
{
    public sealed class SafetyRatioOptionsVm : UpdateBindingsVM, ISafetyRatioCalcOptions
    {
        private SafetyRatioOptions _model;

        public SelectionTrackData<SafetyRatioOptionVm> SelectionData { get; private set; }

        public ObservableCollection<SafetyRatioOptionVm> OptionsVms { get; private set; }

        public GalaSoft.MvvmLight.CommandWpf.RelayCommand CheckAllParams { get; private set; }

        public GalaSoft.MvvmLight.CommandWpf.RelayCommand ChangeSelectedParams { get; private set; }

        public GalaSoft.MvvmLight.CommandWpf.RelayCommand UncheckAllParams { get; private set; }

        private readonly WeakEventImplAction _paramOptionChanged = new WeakEventImplAction();

        public event Action ParamOptionChanged
        {
            add { _paramOptionChanged.AddSubscriber(value); }
            remove { _paramOptionChanged.RemoveSubscriber(value); }
        }

        public SafetyRatioOptionsVm(SafetyRatioOptions model)
        {
            _model = model;

            var options = _model.ParamsOptions;

            // One row per key present in ParamsOptions at construction. Every row gets the same
            // dictionary and the same ParamChanged callback.
            OptionsVms = new ObservableCollection<SafetyRatioOptionVm>(
                options.Select(item => new SafetyRatioOptionVm(item.Key, ParamChanged) { ParamsOptions = options } ));

            CheckAllParams = new RelayCommand(SelectAllParamsExecute, CanExecuteCommands);
            ChangeSelectedParams = new RelayCommand(ChangeSelectedParamsExecute, CanExecuteCommands);
            UncheckAllParams = new RelayCommand(DeselectAllParamsExecute, CanExecuteCommands);

            SelectionData = new SelectionTrackData<SafetyRatioOptionVm>();
        }

        public bool UseSafetyRatioOptions
        {
            get { return _model.UseSafetyRatioOptions; }
            set 
            {
                if (_model.UseSafetyRatioOptions == value)
                {
                    return;
                }
                _model.UseSafetyRatioOptions = value;
                RaisePropertyChanged(() => UseSafetyRatioOptions);

                ParamChanged();
            }
        }

        /// <summary>
        /// Changes made with no project open still update the options but notify no one.
        /// </summary>
        private void ParamChanged()
        {
            if (VMLocator.ModelStatic.IsProjectOpened)
            {
                _paramOptionChanged.Invoke();
            }
        }

        /// <summary>
        /// Writes the dictionary directly instead of through each row's setter, so the per-row
        /// callback does not fire. The rows are refreshed here and ParamChanged runs once at the
        /// end.
        /// </summary>
        private void ChangeAllSelection(bool select)
        {
            var options = _model.ParamsOptions;
            foreach (SafetyRatioOptionVm vm in OptionsVms)
            {
                options[vm.ParamId] = select;
                vm.UpdateBindings();
            }
            ParamChanged();
        }
        private void SelectAllParamsExecute()
        {
            ChangeAllSelection(true);
        }

        /// <summary>
        /// Flips each selected parameter. For example, a selection with one flag on and one off
        /// ends with the first off and the second on.
        /// </summary>
        private void ChangeSelectedParamsExecute()
        {
            if (!SelectionData.HasSelection)
            {
                return;
            }
            var options = _model.ParamsOptions;
            foreach (SafetyRatioOptionVm optionVm in SelectionData.Selected)
            {
                options[optionVm.ParamId] = !optionVm.UseNoteForParam;
                optionVm.UpdateBindings();
            }
            ParamChanged();
        }

        private void DeselectAllParamsExecute()
        {
            ChangeAllSelection(false);
        }

        private bool CanExecuteCommands()
        {
            return UseSafetyRatioOptions;
        }

        /// <summary>
        /// Points the existing rows at the new model's dictionary instead of rebuilding them, so
        /// the row list keeps the parameters read at construction.
        /// </summary>
        public void UpdateOnResetToDefault(SafetyRatioOptions model)
        {
            _model = model;

            var options = _model.ParamsOptions;
            foreach (SafetyRatioOptionVm vm in OptionsVms)
            {
                vm.ParamsOptions = options;
                vm.UpdateBindings();
            }
            UpdateBindings();
            ParamChanged();
        }

        /// <summary>
        /// Delegates to the current model, which changes after UpdateOnResetToDefault.
        /// </summary>
        public bool UsePlusInCalc(SoilProbeParams paramId)
        {
            return _model.UsePlusInCalc(paramId);
        }
    }

    public sealed class SafetyRatioOptionVm : UpdateBindingsVM
    {
        /// <summary>
        /// Assigned after construction. The UseNoteForParam accessors read and write this
        /// dictionary under the row's own parameter key.
        /// </summary>
        [UsedImplicitly]
        public IDictionary<SoilProbeParams, bool> ParamsOptions { private get; set; }

        public bool UseNoteForParam
        {
            get { return ParamsOptions[_param]; }
            // Setting the same value does nothing. A real change writes the dictionary, notifies
            // bindings and then calls the owner's ParamChanged.
            set
            {
                if (UseNoteForParam == value)
                {
                    return;
                }
                ParamsOptions[_param] = value;

                RaisePropertyChanged(() => UseNoteForParam);

                _paramChanged.Invoke();
            }
        }

        public SoilProbeParams ParamId { get { return _param; } }

        /// <summary>
        /// Looked up by parameter in ParamsInfoHolder.SoilParams on every read.
        /// </summary>
        public string ParamDescription { get { return ParamsInfoHolder.SoilParams[_param].Description; } }

        public SafetyRatioOptionVm(SoilProbeParams param, Action paramChanged)
        {
            _param = param;
            _paramChanged = paramChanged;
        }

        private readonly SoilProbeParams _param;
        private readonly Action _paramChanged;
    }
}
