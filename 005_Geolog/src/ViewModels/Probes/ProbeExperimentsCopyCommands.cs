/*
 * Provides static commands that copy probe experiments from a source probe, picked in a modal
 * dialog, into the single selected target probe. The single-experiment command uses the
 * experiment's water flag to choose the collection and helper. The soil-probe command copies all
 * experiments of the chosen probe. Both paths call GetSourceProbe, which sends a
 * ModalDialogMessage through the Messenger and reports whether the dialog was confirmed with a
 * probe chosen. Commands are created lazily on first access and held in static fields. Once
 * project data is registered, a helper that listens to the soil collection re-raises the soil
 * command's CanExecute.
 */
using System;
using Geolog.Helpers.Messages;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Experiments;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.Locator;
using Sybedor.Probes;
using ExperimentsHelper = Sybedor.Probes.ExperimentsHelper;
using Sybedor.Common;
using CommonModel;

namespace Geolog.ViewModels.Probes
{
    /// <summary>
    /// Объединяет команды для копирования опытов между скважинами
    /// </summary>
    public static class ProbeExperimentsCopyCommands
    {
        #region Копирование отдельного опыта

        /// <summary>
        /// Created on the first access of CopyExperimentCommand and reused for every later call.
        /// </summary>
        static RelayCommand<IBaseExpVmProps> _copyExperimentCommand;

        /// <summary>
        /// Команда для копированию опыта в выбранную во вьювере заданной зависимости скважину
        /// </summary>
        public static RelayCommand<IBaseExpVmProps> CopyExperimentCommand
        {
            get
            {
                return _copyExperimentCommand ?? (_copyExperimentCommand = new RelayCommand<IBaseExpVmProps>(CopyExperimentExecute, false));
            }
        }

        private static void CopyExperimentExecute(IBaseExpVmProps experiment)
        {
            var viewModel = VMLocator.ModelStatic.ProjectData;

            // Water experiments go to the water probe collection and helper; every other
            // experiment goes to the soil ones.
            if (experiment.IsWaterExperiment)
            {
                CopyExperiment(experiment, viewModel.WaterProbeCollectionVM, ExperimentsHelper.WaterProbeExperimentsHelper.Instance);
                return;
            }
            CopyExperiment(experiment, viewModel.SoilProbeCollectionVM, ExperimentsHelper.SoilProbeExperimentsHelper.Instance);
        }

        private static void CopyExperiment<TProbeVm, TProbe>(IBaseExpVmProps experimentVm, 
            BaseProbeCollectionVM<TProbe, TProbeVm> collection, ExperimentsHelper.ProbeExperimentsHelper helper) 
            where TProbeVm: BaseProbeVM<TProbe>
            where TProbe : SyncObject, IGeoSyncObject, IBaseProbeProperties, IBaseProbeWork, new()
        {
            // The target is the single selected sample in the matching collection, not the sample
            // that owns the experiment; nothing is copied if nothing or several items are selected.
            var targetViewModel = collection.SelectionData.SingleSelected;
            if (targetViewModel == null)
                return;

            CopyExperimentsVm viewModel;
            // The dialog lists the collection's probes, with the target's guid as the destination
            // key and the single-experiment flag set. Cancelling, or choosing no probe, stops the
            // copy.
            if (!GetSourceProbe(collection, targetViewModel.Guid, out viewModel, copyingSingleExperiment: true))
                return;

            var experimentType = experimentVm.ExperimenType;

            // The helper fetches the experiment of the same type from the chosen source probe's
            // data object and copies it into the target's data object.
            helper.CopyExperiment(
                targetViewModel.DataObject,
                helper.GetProbeExperiment(viewModel.SelectedProbe.DataSyncObject, experimentType),
                experimentType);

            // After the copy, the target view model reacts to the experiment type, and its
            // bindings are then refreshed so the copied data becomes visible.
            targetViewModel.AfterCopyExperimentAction(experimentType);

            targetViewModel.UpdateBindings();
        }

        #endregion

        #region Копирование опытов зондирования

        static RelayCommand _copySoilProbeExperimentsCommand;

        /// <summary>
        /// Holds the listener that re-raises CanExecuteChanged; OnProjectDataRegistered sets or
        /// clears it.
        /// </summary>
        private static TableStateChangeReactionHelper _soilCollReactionHelper;

        /// <summary>
        /// Команда для копирования всех опытов выбранного во вьювере пенетрационного зондирования в заданную зависимость скважину
        /// </summary>
        public static RelayCommand CopySoilProbeExperimentsCommand
        {
            get
            {
                InitCopyProbeExperimentsCommand();
                return _copySoilProbeExperimentsCommand;
            }
        }

        private static void InitCopyProbeExperimentsCommand()
        {
            // Runs only once: later calls return at this check, so the event subscription below is
            // made a single time.
            if (_copySoilProbeExperimentsCommand != null) return;

            _copySoilProbeExperimentsCommand = new RelayCommand(CopySoilProbeExperimentsExecute, CopyExperimentCanExecute, false);
            VMLocator.ModelStatic.ProjectData.DataRegistered += OnProjectDataRegistered;

            // Covers a project that was already open before the command was first requested, by
            // building the listener immediately.
            if (VMLocator.ModelStatic.IsProjectOpened)
                OnProjectDataRegistered(true);
        }

        private static void OnProjectDataRegistered(bool isRegistered)
        {
            // A listener is created only when data is registered and none is held; in every other
            // case the reference is cleared.
            if (isRegistered && _soilCollReactionHelper == null)
                _soilCollReactionHelper = TableStateChangeReactionHelper.Create(VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM, _copySoilProbeExperimentsCommand);
            else
                _soilCollReactionHelper = null;
        }

        private sealed class TableStateChangeReactionHelper
        {
            readonly RelayCommand _command;
            /// <summary>
            /// Subscribes the new helper to the collection's selection change and to its
            /// selection's active-state change, since both can alter the result of
            /// CopyExperimentCanExecute.
            /// </summary>
            public static TableStateChangeReactionHelper Create<TProbeVm, TProbe>(BaseProbeCollectionVM<TProbe, TProbeVm> collection, RelayCommand command) 
                where TProbeVm : BaseProbeVM<TProbe> 
                where TProbe : SyncObject, IGeoSyncObject, IBaseProbeProperties, IBaseProbeWork, new()
            {
                var result = new TableStateChangeReactionHelper(command);
                collection.SelectionChanged += result.OnTableStateChanged;
                collection.SelectionData.IsActiveChanged += result.OnTableStateChanged;
                return result;
            }

            private TableStateChangeReactionHelper(RelayCommand command)
            {
                _command = command;
            }

            private void OnTableStateChanged()
            {
                _command.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Enabled only when a project is open, the soil probe selection is active and exactly one
        /// soil probe is selected.
        /// </summary>
        private static bool CopyExperimentCanExecute()
        {
            var projectDataVM = VMLocator.ModelStatic.ProjectData;
            return VMLocator.ModelStatic.IsProjectOpened &&
                projectDataVM.SoilProbeCollectionVM.SelectionData.IsActive &&
                projectDataVM.SoilProbeCollectionVM.SelectionData.HasSingleSelection;
        }

        private static void CopySoilProbeExperimentsExecute()
        {
            var collection = VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM;
            CopyProbeExperiments(collection.SelectionData.SingleSelected, collection, ExperimentsHelper.SoilProbeExperimentsHelper.Instance);
        }

        private static void CopyProbeExperiments<TProbeVm, TProbe>(BaseProbeVM<TProbe> probe, 
            BaseProbeCollectionVM<TProbe, TProbeVm> collection,
            ExperimentsHelper.ProbeExperimentsHelper helper) 
            where TProbeVm : BaseProbeVM<TProbe> 
            where TProbe : SyncObject, IGeoSyncObject, IBaseProbeProperties, IBaseProbeWork, new()
        {
            CopyExperimentsVm viewModel;
            // Without the single-experiment flag the dialog also supplies OverWriteExperiments,
            // which is passed on to the helper's copy.
            if (!GetSourceProbe(collection, probe.Guid, out viewModel))
                return;

            helper.CopyProbeExperiments(probe.DataObject, viewModel.SelectedProbe.DataSyncObject, viewModel.OverWriteExperiments);
            probe.UpdateBindings();
        }

        #endregion

        private static bool GetSourceProbe<TProbeVm, TProbe>(
            BaseProbeCollectionVM<TProbe, TProbeVm> collection, 
            Guid destProbeKey, 
            out CopyExperimentsVm copyViewModel, 
            bool copyingSingleExperiment = false)
            where TProbeVm: BaseProbeVM<TProbe>
            where TProbe : SyncObject, IGeoSyncObject, IBaseProbeProperties, IBaseProbeWork, new()
        {
            // success stays false unless the dialog callback reports confirmation before Send
            // returns. The result also requires a selected source probe, so a confirmed dialog
            // with nothing picked counts as a failure.
            copyViewModel = new CopyExperimentsVm(collection.ViewModelCollection, destProbeKey, copyingSingleExperiment);
            var success = false;
            var message = new ModalDialogMessage<CopyExperimentsVm>(copyViewModel, (confirmed, vm) => success = confirmed);
            Messenger.Default.Send(message);
            return success && copyViewModel.SelectedProbe != null;
        }
    }
}
