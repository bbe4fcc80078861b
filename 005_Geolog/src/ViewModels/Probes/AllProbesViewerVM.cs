/*
 * Shows the probes of the hole that is current in a linked item viewer, by filtering the shared
 * all-probes list on parent hole guid, and offers add, edit and delete commands for them.
 * ItemViewerViewModelChanging attaches to a viewer and then follows its current-item changes. Each
 * change goes through the ParentHoleGuid setter, which stores the guid and reapplies Filter. New
 * probes are created through the soil or water collection and stamped with the current hole guid.
 * Deletions are sent back to those collections according to each probe's concrete type.
 */
using System;
using System.Linq;
using System.Windows;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Locator;
using Geolog.Views.Probes;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.BaseCode;
using Geolog.Properties;

namespace Geolog.ViewModels.Probes
{
    public sealed class AllProbesViewerVM : ViewModelBase
    {
        #region Данные

        private Guid _parentHoleGuid;
        private readonly SoilProbeCollectionVM _soilsVM;
        private readonly WaterProbeCollectionVM _watersViewModel;

        public ExtendedListCollectionView<IBaseProbeVM> CollectionViewer { get; private set; }

        /// <summary>
        /// This property is write-only. Any pending add or edit in the view is committed before
        /// Filter is reassigned, so the view re-evaluates every item against the new guid with no
        /// open transaction.
        /// </summary>
        private Guid ParentHoleGuid
        {
            set
            {
                _parentHoleGuid = value;
                if (CollectionViewer.IsAddingNew)
                    CollectionViewer.CommitNew();
                if (CollectionViewer.IsEditingItem)
                    CollectionViewer.CommitEdit();
                CollectionViewer.Filter = Filter;
            }
        }

        #endregion

        #region Конструктор

        public AllProbesViewerVM()
        {
            // The view wraps the project-wide aggregate list, so it sees the probes of every hole
            // and Filter narrows them down.
            CollectionViewer = new ExtendedListCollectionView<IBaseProbeVM>(VMLocator.ModelStatic.ProjectData.AllProbesCollectionVM.ViewModelCollection);
            SelectionData = new SelectionTrackData<IBaseProbeVM>(null);

            var projectData = VMLocator.ModelStatic.ProjectData;
            _soilsVM = projectData.SoilProbeCollectionVM;
            _watersViewModel = projectData.WaterProbeCollectionVM;

            AddSoilProbeCmd = new RelayCommand<object>(AddSoilProbe, false);
            AddWaterProbeCommand = new RelayCommand<object>(AddWaterProbe, false);
            DeleteProbeCmd = new RelayCommand(DeleteProbe_Execute, DeleteProbe_CanExecute, false);
            EditProbeCmd = new RelayCommand(EditProbeCmd_Execute, EditProbeCmd_CanExecute, false);
        }

        #endregion

        #region Commands

        private bool DeleteProbe_CanExecute()
        {
            return SelectionData.HasSelection;
        }

        private bool EditProbeCmd_CanExecute()
        {
            return SelectionData.HasSingleSelection;
        }

        /// <summary>
        /// Opens the property view from the collection that matches the selected probe's type: a
        /// water probe uses the water collection and view, and anything else uses the soil ones.
        /// </summary>
        private void EditProbeCmd_Execute()
        {
            var currentWindow = Application.Current.MainWindow as MainWindow;
            if (currentWindow == null) return;

            var projectData = VMLocator.ModelStatic.ProjectData;
            if (SelectionData.SingleSelected is WaterProbeVM)
                currentWindow.ViewManager.OpenItemPropsView(projectData.WaterProbeCollectionVM, SelectionData.SingleSelected, () => new WaterProbePropsView());
            else
                currentWindow.ViewManager.OpenItemPropsView(projectData.SoilProbeCollectionVM, SelectionData.SingleSelected, () => new SoilProbePropsView());
        }

        public RelayCommand EditProbeCmd { get; private set; }
        public SelectionTrackData<IBaseProbeVM> SelectionData { get; private set; }

        /// <summary>
        /// Добавляет новое зондирование
        /// </summary>
        public RelayCommand<object> AddSoilProbeCmd { get; private set; }

        /// <summary>
        /// Добавляет новое зондирование
        /// </summary>
        public RelayCommand<object> AddWaterProbeCommand { get; private set; }
        
        /// <summary>
        /// Удаляет выделенное зондирование
        /// </summary>
        public RelayCommand DeleteProbeCmd { get; private set; }

        #endregion

        /// <summary>
        /// Предикат-фильтр для фильтрации точек по их родительской скважине
        /// </summary>
        private bool Filter(object probeVm)
        {
            // With no hole selected the guid is empty and every probe is hidden, while items that
            // are not probe view models pass. Example: when hole G is current, a probe whose
            // ParentHoleGuid is G is shown and a probe with any other guid is hidden.
            if (_parentHoleGuid == Guid.Empty) return false;

            var basePnViewModel = probeVm as IBaseProbeVM;
            return basePnViewModel == null || basePnViewModel.ParentHoleGuid == _parentHoleGuid;
        }
        
        private void AddSoilProbe(object invocator)
        {
            var newProbe = _soilsVM.AddNew();
            newProbe.Probe.ParentGuid = _parentHoleGuid;
            // The parent is set and the filters refreshed before MoveCurrentTo, so that the new
            // probe can pass Filter and become current.
            newProbe.RefreshCollectionFilters();
            CollectionViewer.MoveCurrentTo(newProbe);
            // The message carries no content; its type alone tells recipients that a probe was
            // added from this view.
            Messenger.Default.Send<AllProbesViewProbeAdded>(null);
        }

        private void AddWaterProbe(object invocator)
        {
            var newProbe = _watersViewModel.AddNew();
            newProbe.Probe.ParentGuid = _parentHoleGuid;
            newProbe.RefreshCollectionFilters();
            CollectionViewer.MoveCurrentTo(newProbe);
            Messenger.Default.Send<AllProbesViewProbeAdded>(null);
        }

        private void DeleteProbe_Execute()
        {
            // Confirmation is asked before the selection check, so the question appears even when
            // nothing is selected.
            if (!MsgSender.Question(Resources.DeleteSelectedObjects_Question)) return;
            if (!SelectionData.HasSelection) return;

            // The selection is copied to an array before deleting, because the deletions can
            // change the live selection.
            var probesForDelete = SelectionData.Selected.ToArray();
            // Both typed deletions happen inside one transaction scope, which ends when the using
            // block disposes it.
            using (GeoApiTransactManager.Instance.BeginTransaction())
            {
                _watersViewModel.DeleteItems(probesForDelete.OfType<WaterProbeVM>());
                _soilsVM.DeleteItems(probesForDelete.OfType<SoilProbeVM>());
            }
        }

        /// <summary>
        /// Moves the CurrentChanging subscription from the old viewer to the new one, so only the
        /// attached viewer drives this list. It then takes the guid of the new viewer's current
        /// item, or Guid.Empty when there is no viewer or no item, which hides all probes.
        /// </summary>
        public void ItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            if (oldValue != null)
                oldValue.CurrentChanging -= IItemViewerViewModel_OnCurrentChanging;

            if (newValue != null)
                newValue.CurrentChanging += IItemViewerViewModel_OnCurrentChanging;

            ParentHoleGuid = newValue == null || newValue.ItemVm == null ? Guid.Empty : newValue.ItemVm.Guid;
        }

        void IItemViewerViewModel_OnCurrentChanging(IItemViewModel oldVm, IItemViewModel newVm)
        {
            ParentHoleGuid = newVm == null ? Guid.Empty : newVm.Guid;
        }
    }
}
