/*
 * Keeps a grid of tare calibration rows in step with the device's list of calibration models, and
 * tells listeners when either changes. The insert and delete commands work on the grid collection
 * through AddItemToCollectionHelper. The CollectionChanged handler then copies adds and removes
 * into the model list and fires CalibrationChanged. RefreshCalibration rebuilds the rows from a
 * model list with IsRefreshing set, so the rebuild neither writes back to the model nor raises the
 * event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Helpers;
using Sybedor.FieldDevices.ImpellerDevice;

namespace Geolog.ViewModels.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceCalibrationCollectionViewModel : GalaSoft.MvvmLight.ObservableObject, IAddRemoveCommands
    {
        public SelectionTrackData<ImpellerDeviceCalibrationViewModel> SelectionData { get; private set; }

        /// <summary>
        /// True only while RefreshCalibration is repopulating DataCollection; the change handler
        /// ignores every event while it is set.
        /// </summary>
        private bool IsRefreshing { get; set; }

        private readonly WeakEventImplEventHandler _calibrationChangedHandler;

        public ImpellerDeviceViewModel ParentViewModel { get; private set; }

        private List<ImpellerDeviceTareCalibration> CollectionModel { get; set; }

        public ObservableCollection<ImpellerDeviceCalibrationViewModel> DataCollection { get; private set; }

        public ImpellerDeviceCalibrationCollectionViewModel(ImpellerDeviceViewModel parent, List<ImpellerDeviceTareCalibration> item)
        {
            SelectionData = new SelectionTrackData<ImpellerDeviceCalibrationViewModel>(null);
            DataCollection = new ObservableCollection<ImpellerDeviceCalibrationViewModel>();
            // Attached before any row exists, so every later add or remove made outside a refresh
            // reaches the model list.
            DataCollection.CollectionChanged += DataCollection_OnChanged;
            ParentViewModel = parent;
            CollectionModel = item;
            _calibrationChangedHandler = new WeakEventImplEventHandler();
            InsertItemCmd = new GalaSoft.MvvmLight.CommandWpf.RelayCommand(() =>
            {
                AddItemToCollectionHelper.AddItemExecute(DataCollection, SelectionData);
            });
            DeleteItemCmd = new GalaSoft.MvvmLight.CommandWpf.RelayCommand(() =>
            {
                AddItemToCollectionHelper.DeleteItemExecute(DataCollection, SelectionData);
            },
                () =>
                {
                    return AddItemToCollectionHelper.DeleteItemCanExecute(SelectionData);
                });
        }

        /// <summary>
        /// Only the first entry of NewItems is handled, so the code assumes one row is added at a
        /// time. A row whose model is not yet in the list is inserted relative to the selected row
        /// when exactly one row is selected; otherwise the helper gets null. Parent collection and
        /// device are attached afterwards, which rows created through the parameterless constructor
        /// depend on.
        /// </summary>
        private void DataCollection_OnChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (IsRefreshing)
                return;
            var action = notifyCollectionChangedEventArgs.Action;
            if (action == NotifyCollectionChangedAction.Add)
            {
                var item = notifyCollectionChangedEventArgs.NewItems[0] as ImpellerDeviceCalibrationViewModel;
                if (item != null)
                {
                    if (CollectionModel == null)
                        CollectionModel = new List<ImpellerDeviceTareCalibration>();
                    if (CollectionModel != null && !CollectionModel.Contains(item.Item))
                    {
                        var selectedItem = SelectionData.HasSingleSelection ? SelectionData.SingleSelected : null;
                        AddItemToCollectionHelper.AddItem(item.Item, CollectionModel, selectedItem?.Item);
                    }
                    item.ParentCollection = this;
                    item.ParentViewModel = ParentViewModel;
                }
            }

            // Removed rows whose models are still in the list have those models removed; the rest
            // are skipped.
            if (action == NotifyCollectionChangedAction.Remove &&
                CollectionModel != null)
            {
                foreach (var deletedItem in notifyCollectionChangedEventArgs
                                            .OldItems
                                            .Cast<ImpellerDeviceCalibrationViewModel>()
                                            .Where(item => CollectionModel.Contains(item.Item)))
                {
                    CollectionModel.Remove(deletedItem.Item);
                }
            }
            // Reached for every action outside a refresh, including moves and resets, so
            // subscribers such as the device view model re-read their totals.
            RaiseItemsChanged();
        }

        public void RaiseItemsChanged()
        {
            _calibrationChangedHandler.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CalibrationChanged
        {
            add { _calibrationChangedHandler.AddSubscriber(value); }
            remove { _calibrationChangedHandler.RemoveSubscriber(value); }
        }

        /// <summary>
        /// The collection is pointed at the new model list before rebuilding, so later grid edits
        /// go to that list; the rebuild itself raises no CalibrationChanged.
        /// </summary>
        public void RefreshCalibration(List<ImpellerDeviceTareCalibration> coll)
        {
            CollectionModel = coll;
            IsRefreshing = true;
            DataCollection.Clear();
            foreach (var item in coll)
                DataCollection.Add(CreateViewModel(item));
            IsRefreshing = false;
        }

        /// <summary>
        /// The row constructor attaches this collection and its device, so refreshed rows are
        /// complete without the Add branch of the change handler.
        /// </summary>
        private ImpellerDeviceCalibrationViewModel CreateViewModel(ImpellerDeviceTareCalibration item)
        {
            return new ImpellerDeviceCalibrationViewModel(item, this);
        }

        public ICommand InsertItemCmd { get; private set; }

        public ICommand DeleteItemCmd { get; private set; }
    }
}
