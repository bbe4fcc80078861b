/*
 * Keeps a bindable list of consolidation row view models and the list of row models behind it in
 * step, and raises ConsolidationExperimentTableChanged on every change. DataCollection drives
 * everything: its CollectionChanged handler adds or removes the matching models in CollectionModel
 * and links new rows to this table, while CollectionView wraps it for grid editing. Clearing
 * DataCollection does not touch CollectionModel, so the loading methods clear or replace
 * CollectionModel themselves. Batches of more than 100 rows go through a filter dialog before
 * loading.
 */
using System;
using Geolog.Helpers;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation.Import;
using Sybedor.Experiments.Mechanical.Consolidation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation {
    public sealed class ConsolidationExperimentTableVM {
        public SelectionTrackData<ConsolidationExperimentTableItemVM> SelectionData { get; private set; }
        public ConsolidationExperimentVM ParentExperiment { get; private set; }
        /// <summary>
        /// This stays null until the first row is added or RefreshTable assigns it.
        /// </summary>
        public List<ConsolidationExperimentTableItem> CollectionModel { get; private set; }
        public ObservableCollection<ConsolidationExperimentTableItemVM> DataCollection { get; set; }
        public ExtendedListCollectionView<ConsolidationExperimentTableItemVM> CollectionView { get; private set; }

        public ConsolidationExperimentTableVM ( ConsolidationExperimentVM parentExperiment ) {
            SelectionData = new SelectionTrackData<ConsolidationExperimentTableItemVM> ( null );
            DataCollection = new ObservableCollection<ConsolidationExperimentTableItemVM> ( );
            // Subscribed before any row exists, so every later row is mirrored into
            // CollectionModel.
            DataCollection.CollectionChanged += OnTableChanged;
            CollectionView = new ExtendedListCollectionView<ConsolidationExperimentTableItemVM> ( DataCollection );
            ParentExperiment = parentExperiment;
        }

        private void OnTableChanged ( object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs ) {
            switch ( notifyCollectionChangedEventArgs.Action ) {
                case NotifyCollectionChangedAction.Add: {
                    // Only the first new item is handled; loading adds rows one by one, each with
                    // its own event.
                    var vm = notifyCollectionChangedEventArgs.NewItems[ 0 ] as ConsolidationExperimentTableItemVM;
                    if ( vm != null ) {
                        if ( CollectionModel == null ) CollectionModel = new List<ConsolidationExperimentTableItem> ( );
                        // The Contains check prevents duplicates when the model is already
                        // present, as after RefreshTable. It also stops RefreshTable from changing
                        // the list it is iterating over.
                        if ( CollectionModel != null && !CollectionModel.Contains ( vm.Item ) )
                            CollectionModel.Add ( vm.Item );
                        // Rows created with the parameterless constructor get their parent table
                        // and experiment here.
                        vm.ParentTable = this;
                        vm.Item.Experiment = ParentExperiment.DataObject;
                    }
                    break;
                }
                // A Reset raised by Clear matches neither case, so it leaves CollectionModel
                // unchanged.
                case NotifyCollectionChangedAction.Remove: {
                    foreach ( var consolidationExperimentTableItemVm in notifyCollectionChangedEventArgs.OldItems.OfType<ConsolidationExperimentTableItemVM> ( ) ) {
                        if ( CollectionModel != null && CollectionModel.Contains ( consolidationExperimentTableItemVm.Item ) ) {
                            CollectionModel.Remove ( consolidationExperimentTableItemVm.Item );
                        }
                    }
                    break;
                }
            }
            // Runs for every action, so each single Add refreshes all rows, and loading n rows
            // does n full refreshes.
            RaiseTableChanged ( );
        }

        public event EventHandler ConsolidationExperimentTableChanged;

        /// <summary>
        /// Fires the event with null args, then commits any row the grid is still adding or
        /// editing, then refreshes every row.
        /// </summary>
        public void RaiseTableChanged ( ) {
            if ( ConsolidationExperimentTableChanged != null ) {
                ConsolidationExperimentTableChanged ( this, null );
            }

            if ( CollectionView.IsAddingNew )
                CollectionView.CommitNew ( );
            if ( CollectionView.IsEditingItem )
                CollectionView.CommitEdit ( );
            UpdateTable ( );
        }

        /// <summary>
        /// Appends without clearing; each Add passes through OnTableChanged, which puts the model
        /// into CollectionModel.
        /// </summary>
        public void LoadConsolidationExperimentTable ( List<ConsolidationExperimentTableItem> importedItem ) {
            foreach ( var consolidation in importedItem ) {
                DataCollection.Add ( new ConsolidationExperimentTableItemVM ( consolidation, this ) );
            }
        }

        /// <summary>
        /// Filter dialog callback: on confirm it filters the dialog's items and replaces the table
        /// with its ImportedItems, and on cancel the table stays unchanged.
        /// </summary>
        private void HandleConsolidationFilterMessage ( bool ok, ConsolidationImportFilterViewModel data ) {
            if ( ok ) {
                data.FilterItems ( );
                // Cleared first because the Reset from DataCollection.Clear is not mirrored, so
                // the old models would otherwise remain.
                CollectionModel.Clear ( );
                DataCollection.Clear ( );
                LoadConsolidationExperimentTable ( data.ImportedItems );
            }
        }

        public void RewriteConsolidationExperimentTable ( List<ConsolidationExperimentTableItem> consolidations ) {
            if ( consolidations == null )
                return;
            // Exactly 100 rows still load directly. Above that, only a modal dialog message is
            // sent, and the table changes later in HandleConsolidationFilterMessage.
            if ( consolidations.Count > 100 ) {
                var message = new ModalDialogMessage<ConsolidationImportFilterViewModel> (
                                     new ConsolidationImportFilterViewModel ( this, consolidations ),
                                     HandleConsolidationFilterMessage, null );
                Messenger.Default.Send ( message );
                return;
            }
            CollectionModel.Clear ( );
            DataCollection.Clear ( );
            LoadConsolidationExperimentTable ( consolidations );
        }

        public void RefreshTable ( List<ConsolidationExperimentTableItem> coll ) {
            // The caller's list itself becomes CollectionModel before rows are rebuilt, so the add
            // handler finds every model already present and does not append it again.
            CollectionModel = coll;
            foreach ( var item in DataCollection ) {
                item.UnregisterMessage ( );
            }
            // Raises only a Reset, so coll keeps its items.
            DataCollection.Clear ( );
            foreach ( var item in coll ) {
                // Each Add sets the row's parent and experiment in OnTableChanged and refreshes
                // the whole table.
                DataCollection.Add ( CreateViewModel ( item ) );
            }
        }

        /// <summary>
        /// Re-raises PropertyChanged for every bound property of each row.
        /// </summary>
        public void UpdateTable ( ) {
            foreach ( var item in DataCollection ) {
                item.UpdateTableItem ( );
            }
        }

        private ConsolidationExperimentTableItemVM CreateViewModel ( ConsolidationExperimentTableItem item ) {
            return new ConsolidationExperimentTableItemVM ( item, this );
        }

    }

}
