/*
 * Presents one freezing shear experiment for editing: scalar settings, a ring, and a table of
 * measurement rows whose cut point supplies the Raf result. The experiment is read through GetFunc
 * each time, and accessors return null or do nothing when it is null. Each edit follows one order:
 * CopyObjStateBeforeEdit, write the model, raise the property, then Modify. Table edits reach this
 * class through the table's FreezingExperimentTableChanged event, which forwards the table through
 * FreezingExperimentChanged, recomputes Raf and calls Modify. The row commands act on the table's
 * current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Common.Utils;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.ImportHelpers;
using Geolog.ViewModels.Locator;
using Sybedor.Experiments.Mechanical.Freezing;
using XmlInteroperation;
using XmlInteroperation.Exceptions;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Freezing
{
    /// <summary>
    /// Lets table rows, which hold only the IFreezingExperimentVM interface, request the pre-edit
    /// copy; for an implementation without IExpUndoProps the call does nothing.
    /// </summary>
    internal static class ExpUndoPropsExt
    {
        public static void CopyObjStateBeforeEdit(this IFreezingExperimentVM val)
        {
            if (val is IExpUndoProps expUndoProps)
                expUndoProps.CopyObjStateBeforeEdit();
        }
    }

    public sealed class FreezingExperimentVM<T> : BaseExperimentProps<T>, IFreezingExperimentVM
        where T : FreezingExperiment, new()
    {
        public event Action<FreezingExperimentTableVM> FreezingExperimentChanged;

        public IExpBaseResVmProps Raf { get; set; }

        public string TypeName
        {
            get
            {
                var exp = GetFunc();

                // Builds a display label that inserts the experiment's TypeName and gives the unit
                // as MPa.
                return exp == null
                    ? null
                    : $"Сопротивление срезу по поверхности смерзания {exp.TypeName} (Raf), МПа";
            }
        }

        public string DeviceName
        {
            get { return GetFunc()?.DeviceName; }
            set
            {
                var experiment = GetFunc();
                if (experiment == null || value == null) return;

                CopyObjStateBeforeEdit();

                // Stores whatever the device list's SetValue returns for the old and new names,
                // not value itself.
                experiment.DeviceName = VMLocator.GlobalStatic.Options.Other.FreezingDevices.SetValue(experiment.DeviceName, value);

                RaisePropertyChanged(() => DeviceName);
                Modify();
            }
        }

        #region RingTare

        /// <summary>
        /// Write-only: the chosen ring is applied by storing CloneData of its DataObject, and then
        /// the height and diameter bindings are refreshed.
        /// </summary>
        public ViewModels.LabDevices.Ring.RingViewModel RingTare
        {
            set
            {
                var experiment = GetFunc();
                if (experiment == null || value == null) return;

                CopyObjStateBeforeEdit();

                experiment.RingTare = value.DataObject.CloneData();

                RaisePropertyChanged(() => RingHeight);
                RaisePropertyChanged(() => RingDiameter);
                Modify();
            }
        }

        public string RingName
        {
            get
            {
                var experiment = GetFunc();

                return experiment?.RingTare.Name;
            }
            set
            {
                var experiment = GetFunc();
                if (experiment == null || value == null) return;

                CopyObjStateBeforeEdit();

                // A null value is ignored above, but an empty string removes the ring and
                // refreshes its dimensions.
                if (string.IsNullOrEmpty(value))
                {
                    experiment.RingTare = null;
                    RaisePropertyChanged(() => RingHeight);
                    RaisePropertyChanged(() => RingDiameter);
                    Modify();
                }
                else
                {
                    experiment.RingTare.Name = value;
                }
            }
        }

        public double? RingHeight
        {
            get
            {
                var experiment = GetFunc();

                // Only the experiment is null-checked; after the ring is removed (RingTare set to
                // null) the model's getter makes a new, empty ring, so this gives null.
                return experiment?.RingTare.Height;
            }
            set
            {
                var experiment = GetFunc();
                if (experiment == null) return;

                if (MathUtils.Equals(experiment.RingTare.Height, value, 1e-07)) return;

                CopyObjStateBeforeEdit();

                experiment.RingTare.Height = value;

                RaisePropertyChanged(() => RingHeight);
                Modify();
            }
        }

        public double? RingDiameter
        {
            get
            {
                var experiment = GetFunc();

                return experiment?.RingTare.Diameter;
            }
            set
            {
                var experiment = GetFunc();
                if (experiment == null) return;

                if (MathUtils.Equals(experiment.RingTare.Diameter, value, 1e-07)) return;

                CopyObjStateBeforeEdit();

                experiment.RingTare.Diameter = value;

                RaisePropertyChanged(() => RingDiameter);
                Modify();
            }
        }
        #endregion

        #region Temperature

        public double? Temperature
        {
            get { return GetFunc()?.Temperature; }
            set
            {
                var experiment = GetFunc();
                // A null value returns early, so this setter cannot clear the temperature.
                if (experiment == null || value == null) return;

                if (MathUtils.Equals(experiment.Temperature, value, 1e-07)) return;

                CopyObjStateBeforeEdit();

                experiment.Temperature = value;

                RaisePropertyChanged(() => Temperature);
                Modify();
            }
        }
        #endregion

        #region Sigma

        public double? Sigma
        {
            get { return GetFunc()?.Sigma; }
            set
            {
                var experiment = GetFunc();
                if (experiment == null || value == null) return;

                if (MathUtils.Equals(experiment.Sigma, value, 1e-07)) return;

                CopyObjStateBeforeEdit();

                experiment.Sigma = value;

                RaisePropertyChanged(() => Sigma);
                Modify();
            }
        }
        #endregion

        public string Note
        {
            get { return GetFunc()?.Note; }
            set
            {
                var experiment = GetFunc();
                if (experiment == null || value == null) return;

                CopyObjStateBeforeEdit();

                experiment.Note = value;

                RaisePropertyChanged(() => Note);
                Modify();
            }
        }

        #region FreezingExperimentTable

        public FreezingExperimentTableVM FreezingExperimentTable { get; private set; }

        /// <summary>
        /// Replaces the rows with one per default time, each with only T set; default times 0, 5
        /// and 10 give three rows with T = 0, 5 and 10. ManualInput is switched off, then the table
        /// is rebound to the model's list and subscribed to.
        /// </summary>
        private void SetDefaultTimes(T experiment)
        {
            experiment.ManualInput = false;
            if (experiment.FreezingExperimentTable.FreezingExperimentTableItems == null)
                experiment.FreezingExperimentTable.FreezingExperimentTableItems = new List<FreezingExperimentTableItem>();
            experiment.FreezingExperimentTable.FreezingExperimentTableItems.Clear();
            experiment.FreezingExperimentTable.FreezingExperimentTableItems.AddRange(_defaultTimesGetter().Select(item => new FreezingExperimentTableItem { T = item }));

            FreezingExperimentTable.RefreshTable(experiment.FreezingExperimentTable.FreezingExperimentTableItems);
            FreezingExperimentTable.FreezingExperimentTableChanged += OnFreezingExperimentTableChanged;
        }
        #endregion

        public bool IsActiveView { get; private set; }

        /// <summary>
        /// Raises IsActiveView as true once and then resets it, so bindings see a one-shot pulse
        /// rather than a lasting state.
        /// </summary>
        public void ActivateView()
        {
            IsActiveView = true;
            RaisePropertyChanged(() => IsActiveView);
            IsActiveView = false;
        }

        public void Modify()
        {
            if (GetFunc() == null) return;
            ModifyExperiment();
        }

        /// <summary>
        /// Supplies the T values for the rows created when a new experiment is initialised.
        /// </summary>
        private readonly Func<IEnumerable<double>> _defaultTimesGetter;

        public FreezingExperimentVM(Func<T> getFunc, Action<T> setFunc,
            Action<Guid, Type> restoreExpFunc,
            Action<IExpUndoProps> modifyExpVmFunc,
            Func<IEnumerable<double>> defaultTimesGetter)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            // The table and Raf are created before LoadData and RaiseRafChanged, which both use
            // them.
            FreezingExperimentTable = new FreezingExperimentTableVM(this);
            _defaultTimesGetter = defaultTimesGetter;
            InsertRowTableCmd = new RelayCommand(InsertRow_Execute, InsertRow_CanExecute);
            DeleteRowsTableCmd = new RelayCommand(DeleteRows_Execute, DeleteRows_CanExecute);
            ConditionalStabilizationCmd = new RelayCommand(ConditionalStabilization_Execute, ConditionalStabilization_CanExecute);
            ExcludeStageCmd = new RelayCommand(ExcludeStage_Execute, ExcludeStage_CanExecute);
            CutPointCmd = new RelayCommand(CutPoint_Execute, CutPoint_CanExecute);
            ImportXmlCmd = new RelayCommand(ImportXmlCmd_Execute);

            // Raf reads its value from the model's Raf through GetFunc.
            Raf = new ExpResVmProp<T>(getFunc, modifyExpVmFunc, () => GetFunc().Raf, this, false);

            LoadData();
            if (IsExist)
            {
                RaiseRafChanged();
            }
        }

        protected override void OnDeleteExperiment()
        {
            // DataCollection.Clear raises Reset, which the table does not mirror, so the model
            // list is cleared explicitly as well.
            FreezingExperimentTable.DataCollection.Clear();
            FreezingExperimentTable.CollectionModel.Clear();
            base.OnDeleteExperiment();
        }

        protected override void InitializeExperiment(T experiment)
        {
            base.InitializeExperiment(experiment);

            SetDefaultTimes(experiment);
        }

        protected override void OnIsManualChanged()
        {
            base.OnIsManualChanged();
            // Marks the view for the one-shot IsActiveView notification that UpdateBindings sends
            // next.
            IsActiveView = true;
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();

            if (IsActiveView)
            {
                RaisePropertyChanged(() => IsActiveView);
                IsActiveView = false;
            }

            RaiseRafChanged();
        }

        /// <summary>
        /// Binds the table to the experiment's own item list, creating an empty one if it is
        /// missing, so row edits write straight into the experiment.
        /// </summary>
        private void LoadData()
        {
            var experiment = GetFunc();

            if (experiment == null)
                return;

            if (experiment.FreezingExperimentTable.FreezingExperimentTableItems == null)
                experiment.FreezingExperimentTable.FreezingExperimentTableItems = new List<FreezingExperimentTableItem>();

            FreezingExperimentTable.RefreshTable(experiment.FreezingExperimentTable.FreezingExperimentTableItems);
            FreezingExperimentTable.FreezingExperimentTableChanged += OnFreezingExperimentTableChanged;
        }

        /// <summary>
        /// Runs after any row edit or row add or remove: notifies listeners with the table,
        /// recomputes Raf, then marks the experiment modified.
        /// </summary>
        private void OnFreezingExperimentTableChanged(object sender, EventArgs eventArgs)
        {
            OnFreezingExpChanged();

            RaiseRafChanged();
            Modify();
        }

        private void OnFreezingExpChanged()
        {
            if (FreezingExperimentTable != null)
                FreezingExperimentChanged?.Invoke(FreezingExperimentTable);
        }

        /// <summary>
        /// In automatic mode Raf is the Tau of the first row marked as cut point, or null if there
        /// is none. For example, rows with Tau 0.12 and 0.15, where the second is the cut point,
        /// give 0.15. In manual mode, or without an experiment, the result is left as it is.
        /// </summary>
        public void RaiseRafChanged()
        {
            if (GetFunc() == null)
                return;

            if (IsManual)
                return;

            foreach (var freezingExperimentTableCollection in FreezingExperimentTable.DataCollection)
            {
                if (freezingExperimentTableCollection.IsCutPoint)
                {
                    Raf.Result = freezingExperimentTableCollection.Tau;
                    return;
                }
            }

            Raf.Result = null;
        }

        public ICommand InsertRowTableCmd { get; private set; }

        private bool InsertRow_CanExecute()
        {
            return FreezingExperimentTable.SelectionData.HasSingleSelection;
        }

        /// <summary>
        /// The model goes into CollectionModel at the same index before its view model goes into
        /// DataCollection, so the Add handler finds it already present and both lists keep one
        /// order; the new row lands just below the selected one.
        /// </summary>
        private void InsertRow_Execute()
        {
            var selectedVm = FreezingExperimentTable.SelectionData.SingleSelected;

            var selectedIndex = FreezingExperimentTable.DataCollection.IndexOf(selectedVm);

            var item1 = new FreezingExperimentTableItem();
            FreezingExperimentTable.CollectionModel.Insert(selectedIndex + 1, item1);
            FreezingExperimentTable.DataCollection.Insert(selectedIndex + 1, new FreezingExperimentTableItemVM(item1, FreezingExperimentTable));
        }

        public ICommand DeleteRowsTableCmd { get; private set; }

        private void DeleteRows_Execute()
        {
            if (!MsgSender.Question(Geolog.Properties.Resources.DeleteSelectedMeasurements_Question)) return;

            // Copied to an array so the loop does not iterate a sequence that the removals might
            // change; each removal also drops the model through the table's Remove handler.
            var selected = FreezingExperimentTable.SelectionData.Selected.ToArray();

            foreach (var itemVm in selected)
                FreezingExperimentTable.DataCollection.Remove(itemVm);
        }

        private bool DeleteRows_CanExecute()
        {
            return FreezingExperimentTable.SelectionData.HasSelection;
        }

        public ICommand ConditionalStabilizationCmd { get; private set; }

        private bool ConditionalStabilization_CanExecute()
        {
            return FreezingExperimentTable.SelectionData.HasSingleSelection;
        }

        /// <summary>
        /// Marks the selected row as copied; ExcludeStage clears the same flag.
        /// </summary>
        private void ConditionalStabilization_Execute()
        {
            FreezingExperimentTable.SelectionData.SingleSelected.IsCopied = true;
        }

        public ICommand ExcludeStageCmd { get; private set; }

        private bool ExcludeStage_CanExecute()
        {
            return FreezingExperimentTable.SelectionData.HasSingleSelection;
        }

        private void ExcludeStage_Execute()
        {
            FreezingExperimentTable.SelectionData.SingleSelected.IsCopied = false;
        }

        public ICommand CutPointCmd { get; private set; }

        private bool CutPoint_CanExecute()
        {
            return FreezingExperimentTable.SelectionData.HasSingleSelection;
        }

        /// <summary>
        /// Clears the flag on every row before marking the selected one, so this command leaves
        /// exactly one cut point; each row whose flag actually changes raises its own table change.
        /// </summary>
        private void CutPoint_Execute()
        {
            foreach (var freezingExperimentTableCollection in FreezingExperimentTable.DataCollection)
            {
                freezingExperimentTableCollection.IsCutPoint = false;
            }
            FreezingExperimentTable.SelectionData.SingleSelected.IsCutPoint = true;
        }

        public ICommand ImportXmlCmd { get; }

        private void ImportXmlCmd_Execute()
        {
            string filePath = null;
            var msg = new OpenFileDialogMessage
            {
                Title = Geolog.Properties.Resources.ImportFreezing_DialogTitle,
                Filter = Geolog.Properties.Resources.ImportFreezing_FileFilter,
                Callback = result => { filePath = result; }
            };

            // MvvmLight's Messenger delivers synchronously, so by the next line the dialog
            // callback has either set filePath or left it empty.
            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            // The state is copied once, before the rows are replaced, rather than per row.
            CopyObjStateBeforeEdit();

            try
            {
                XmlInteroperation.ModelXmlInteroperation.LoadFreezingExpDataFromXml(filePath, out var result, out var notLoaded, new XmlImportErrorsResolver());

                FreezingExperimentTable.RewriteFreezingExperimentTable(result);

                // A positive notLoaded count only adds a warning; the rows already written into
                // the table stay.
                if (notLoaded > 0)
                    MsgSender.Warning(Geolog.Properties.Resources.FreezingLoadXmlNotLoad_Info);
            }
            catch (XmlValidationException ex)
            {
                using (new BusyStateHelper())
                {
                    MsgSender.Error(ex.Message, Geolog.Properties.Resources.ImportErrors);
                }
            }
            // Runs after a successful import and after a validation error alike.
            Modify();
            UpdateBindings();
        }
    }
}
