/*
 * Keeps an observable list of row view models in step with a plain list of row models, and reports
 * every change through FreezingExperimentTableChanged. OnTableChanged mirrors adds and removes on
 * DataCollection into CollectionModel, and gives each added row its ParentTable. Clear is not
 * mirrored, so callers clear CollectionModel themselves. Every change, whether a row edit or a
 * collection change, ends in RaiseTableChanged. That method raises the event, commits any pending
 * add or edit in CollectionView and re-notifies all rows.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Sybedor.Experiments.Mechanical.Freezing;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Freezing
{
    public sealed class FreezingExperimentTableVM
    {
        public SelectionTrackData<FreezingExperimentTableItemVM> SelectionData { get; private set; }

        public IFreezingExperimentVM ParentExperiment { get; private set; }

        public FreezingExperimentTableVM(IFreezingExperimentVM parentExperiment)
        {
            SelectionData = new SelectionTrackData<FreezingExperimentTableItemVM>();
            DataCollection = new ObservableCollection<FreezingExperimentTableItemVM>();
            DataCollection.CollectionChanged += OnTableChanged;
            CollectionView = new ExtendedListCollectionView<FreezingExperimentTableItemVM>(DataCollection);
            ParentExperiment = parentExperiment;
        }

        /// <summary>
        /// After RefreshTable this is the caller's own list instance, so inserts and removes made
        /// here change that caller's data directly.
        /// </summary>
        public System.Collections.Generic.List<FreezingExperimentTableItem> CollectionModel { get; private set; }

        public ObservableCollection<FreezingExperimentTableItemVM> DataCollection { get; set; }
        public ExtendedListCollectionView<FreezingExperimentTableItemVM> CollectionView { get; private set; }

        private void OnTableChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            switch (notifyCollectionChangedEventArgs.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    // Only the first new item is read; ObservableCollection raises one event per
                    // Add or Insert, so one item per event is all this case receives.
                    if (notifyCollectionChangedEventArgs.NewItems[0] is FreezingExperimentTableItemVM vm)
                    {
                        if (CollectionModel == null) CollectionModel = new System.Collections.Generic.List<FreezingExperimentTableItem>();
                        // The Contains check stops a model from being appended a second time at
                        // the end when it is already in the list, placed there by RefreshTable or
                        // by an insert made before the view-model insert.
                        if (CollectionModel != null && !CollectionModel.Contains(vm.Item))
                        {
                            CollectionModel.Add(vm.Item);
                        }

                        vm.ParentTable = this;
                    }
                    break;
                // Reset, which Clear raises, matches no case, so the model list is left untouched
                // by it.
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    foreach (var itemVm in notifyCollectionChangedEventArgs.OldItems.OfType<FreezingExperimentTableItemVM>())
                    {
                        if (CollectionModel != null && CollectionModel.Contains(itemVm.Item))
                        {
                            CollectionModel.Remove(itemVm.Item);
                        }
                    }
                    break;
            }

            RaiseTableChanged();
        }

        public event EventHandler FreezingExperimentTableChanged;

        public void RaiseTableChanged()
        {
            FreezingExperimentTableChanged?.Invoke(this, null);

            // Pending add or edit transactions are committed so the view is not mid-edit when
            // UpdateTable re-raises every row's properties.
            if (CollectionView.IsAddingNew)
                CollectionView.CommitNew();

            if (CollectionView.IsEditingItem)
                CollectionView.CommitEdit();

            UpdateTable();
        }

        public void LoadFreezingExperimentTable(System.Collections.Generic.IEnumerable<FreezingExperimentTableItem> freezings)
        {
            foreach (var item in freezings)
            {
                DataCollection.Add(new FreezingExperimentTableItemVM(item, this));
            }
        }

        /// <summary>
        /// CollectionModel is cleared first because DataCollection.Clear is not mirrored into it;
        /// the reloaded rows are then appended to the emptied list in the order given.
        /// </summary>
        public void RewriteFreezingExperimentTable(System.Collections.Generic.IEnumerable<FreezingExperimentTableItem> freezings)
        {
            CollectionModel?.Clear();
            DataCollection.Clear();
            LoadFreezingExperimentTable(freezings);
        }

        public void RefreshTable(System.Collections.Generic.List<FreezingExperimentTableItem> coll)
        {
            // The list is adopted before rows are added, so the Add handler finds each item
            // already present and does not duplicate it.
            CollectionModel = coll;

            foreach (var vm in DataCollection)
            {
                vm.UnregisterMessage();
            }

            DataCollection.Clear();
            foreach (var item in coll)
            {
                DataCollection.Add(CreateViewModel(item));
            }
        }

        public void UpdateTable()
        {
            foreach (var dCollVm in DataCollection)
            {
                dCollVm.UpdateTableItem();
            }
        }

        private FreezingExperimentTableItemVM CreateViewModel(FreezingExperimentTableItem item)
        {
            return new FreezingExperimentTableItemVM(item, this);
        }
    }
}
