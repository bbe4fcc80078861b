/*
 * Keeps a list of measurement records as two parallel lists, the domain data in CollectionData and
 * one view model per record in CollectionVM. Insert, delete and next/previous commands act on them
 * through a ListCollectionView whose current item is the selected record. Load must run after
 * construction to build a view model for each stored record, and it adds one blank record when
 * there are none. Each record's ChangeMeasure event is hooked so that any edit re-runs validation
 * and raises ChangeCollection; inserts and deletes raise it too. The command handlers take an undo
 * snapshot through Parent before changing anything.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace Geolog.ViewModels.Experiments.Swelling.Data.Base
{
    /// <summary>
    /// Subclasses supply CreateMeasurementVm; called with no argument it must build a record around
    /// a new data object, because InsertNewItem adds measureVM.Measurement to CollectionData.
    /// </summary>
    public abstract class BaseMeasuresViewModel<TMeasurementViewModel, TMesurementCollection, TMeasurment> : IAddRemoveCommands
        where TMeasurementViewModel : class, IMeasureViewModel<TMeasurment>, new() 
        where TMesurementCollection : class, IList<TMeasurment>, new() 
        where TMeasurment : class, new()
    {
        private ListCollectionView _collectionView;
       

        protected abstract TMeasurementViewModel CreateMeasurementVm(TMeasurment measure = null);

        #region Properties
        public ObservableCollection<TMeasurementViewModel> CollectionVM { get; set; }

        public TMesurementCollection CollectionData { get; set; }

        public ICollectionView CollectionView
        {
            get
            {
                // Created on first read over the CollectionVM instance present at that moment;
                // later additions and removals in that collection show through the view, but
                // assigning a new CollectionVM does not.
                return _collectionView ?? (_collectionView = new ListCollectionView(CollectionVM));
            }
        }

        public event Action ChangeCollection;


        public ICommand InsertItemCmd { get; private set; }
        public ICommand DeleteItemCmd { get; private set; }

        public RelayCommand Next { get; private set; }
        public RelayCommand Previous { get; private set; }

        public bool IsValid { get; private set; }

        public string ErrorDescription { get; private set; }

        #endregion

        private void OnChangeCollection()
        {
            Action handler = ChangeCollection;
            if (handler != null) handler();
        }

        protected IExpUndoProps Parent { get; set; }

        protected BaseMeasuresViewModel(TMesurementCollection pswMeasureCollection, IExpUndoProps parent)
        {
            Parent = parent;
            CollectionData = pswMeasureCollection;

            InsertItemCmd = new RelayCommand(InsertNewItemCmd, CanInsertNewItem);
            DeleteItemCmd = new RelayCommand(DeleteItem, CanDeleteItem);
            Next = new RelayCommand(MoveToNextItem, CanMoveToNextItem);
            Previous = new RelayCommand(MoveToPrevioustItem, CanMoveToPreviousItem);
            
            CollectionVM = new ObservableCollection<TMeasurementViewModel>();
        }


        private bool CanInsertNewItem()
        {
            // Caps the list at ten records; e.g. with 10 present the insert command is disabled,
            // with 9 it is enabled.
            return CollectionVM.Count < 10;
        }

        private void InsertNewItem()
        {
            var measureVM = CreateMeasurementVm();
            measureVM.ChangeMeasure += OnChangeItem;

            // Both lists are given the same anchor, the selected record or null when nothing is
            // selected, so the data and view-model entries are placed by the same rule.
            var current = CollectionView.CurrentItem as TMeasurementViewModel;
            AddItemToCollectionHelper.AddItem(measureVM, CollectionVM, current);
            AddItemToCollectionHelper.AddItem(measureVM.Measurement, CollectionData, current == null ? 
                default(TMeasurment) : current.Measurement);

            CollectionView.MoveCurrentToNext();
            OnChangeCollection();
        }

        private void InsertNewItemCmd()
        {
            // The snapshot comes before the insert so undo restores the list without the new
            // record; Load calls InsertNewItem directly, so its default record takes no snapshot.
            Parent.CopyObjStateBeforeEdit();
            InsertNewItem();
        }

        private bool CanDeleteItem()
        {
            // Needs a selected item and at least two records, so deleting never leaves the list
            // empty.
            return CollectionView.CurrentPosition != -1 && CollectionVM.Count > 1;
        }

        private void DeleteItem()
        {
            if (!MsgSender.Question(Resources.DeleteSelectedMeasurement_Question)) return;

            var measureVM = (CollectionView.CurrentItem as TMeasurementViewModel);
            if (measureVM == null) return;

            Parent.CopyObjStateBeforeEdit();
            
            // Unhooked before removal so later edits to the dropped record no longer trigger
            // validation or ChangeCollection here.
            measureVM.ChangeMeasure -= OnChangeItem;           
            CollectionVM.Remove(measureVM);
            // Removed from both lists so data and view models stay paired.
            CollectionData.Remove(measureVM.Measurement);

            CheckForErrors();
            OnChangeCollection();
        }

        private bool CanMoveToPreviousItem()
        {
            return CollectionView.CurrentPosition > 0;
        }

        private void MoveToPrevioustItem()
        {
            CollectionView.MoveCurrentToPrevious();
        }

        private bool CanMoveToNextItem()
        {
            // E.g. with 3 records, positions 0 and 1 allow Next and position 2 does not; an empty
            // list gives -1 < -1, which is false.
            return CollectionView.CurrentPosition < CollectionVM.Count - 1;
        }

        private void MoveToNextItem()
        {
            CollectionView.MoveCurrentToNext();
        }

        private void OnChangeItem()
        {
            CheckForErrors();
            OnChangeCollection();
        }

        /// <summary>
        /// Rebuilds the state from scratch: two invalid records with errors "A" and "B" give
        /// "A\nB\n" and IsValid false; all valid gives an empty string and true. IsValid changes
        /// only here, so it keeps its default false until the first record edit or delete.
        /// </summary>
        private void CheckForErrors()
        {
            ErrorDescription = string.Empty;
            IsValid = true;
            foreach (var model in CollectionVM.Where(model => !model.IsValid))
            {
                ErrorDescription += model.Error + "\n";
                IsValid = false;                
            }
        }

        public void Load()
        {
            CollectionVM.Clear();
            if (CollectionData == null) return;
            // Select passes each stored item to CreateMeasurementVm as its argument, so every
            // record wraps its existing data object.
            foreach (var vm in CollectionData.Select(CreateMeasurementVm))
            {
                vm.ChangeMeasure += OnChangeItem;
                CollectionVM.Add(vm);
            }

            // An empty or missing-data load still leaves one record to edit; this path raises
            // ChangeCollection but takes no undo snapshot.
            if (!CollectionVM.Any())
                InsertNewItem();
        }
    }
}
