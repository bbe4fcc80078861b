/*
 * Keeps a list of parallel-test models and an observable list of row view models side by side, and
 * exposes a WPF ListCollectionView over the rows whose current item drives selection.
 * RefreshParallel rebuilds both lists from a supplied list, and AddParallel and DeleteParallel
 * change the two lists in step. RaiseItemsChanged fires the ParallelChanged callback and then
 * tells every row to re-announce its result. Subclasses only supply CreateViewModel, which decides
 * how a model becomes a row.
 */
namespace Geolog.ViewModels.Experiments.BaseParallel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using GalaSoft.MvvmLight;
    using Sybedor.Experiments;

    public abstract class BaseParallelCollectionViewModel<TParallel, TParallelVm> : 
        IBaseParallelCollectionViewModel<TParallel>
    where TParallel : IParallel, new()
    where TParallelVm: ViewModelBase, IBaseParallelViewModel<TParallel>
    {
        /// <summary>
        /// Built on the first read of CollectionView and kept for the life of the object;
        /// DataCollection is never reassigned, so the view stays bound to the same rows.
        /// </summary>
        private System.Windows.Data.ListCollectionView _collectionView;
        /// <summary>
        /// Public delegate field that RaiseItemsChanged invokes first; the experiment view models
        /// attach their OnParallelChanged handler here.
        /// </summary>
        public Action ParallelChanged;

        protected BaseParallelCollectionViewModel(IExpBaseResVmProps parent)
        {
            CollectionModel = new List<TParallel>();
            DataCollection = new ObservableCollection<TParallelVm>();
            ParentViewModel = parent;
        }

        public IExpBaseResVmProps ParentViewModel { get; private set; }

        /// <summary>
        /// Коллекция моделей.
        /// </summary>
        public List<TParallel> CollectionModel { get; private set; }

        /// <summary>
        /// Коллекция вьюмоделей.
        /// </summary>
        public ObservableCollection<TParallelVm> DataCollection { get; private set; }

        public ICollectionView CollectionView
        {
            get
            {
                return _collectionView ??
                       (_collectionView = new System.Windows.Data.ListCollectionView(DataCollection));
            }
        }

        /// <summary>
        /// Создать вьюмодель из модели.
        /// </summary>
        /// <param name="item">Модель.</param>
        protected abstract TParallelVm CreateViewModel(TParallel item);

        /// <summary>
        /// Обновить данные.
        /// </summary>
        public void RaiseItemsChanged()
        {
            // The callback runs before any row is updated, and is skipped when nothing is
            // attached.
            if (ParallelChanged != null)
            {
                ParallelChanged();
            }
            foreach (TParallelVm item in DataCollection)
            {
                item.Update();
            }
        }

        /// <summary>
        /// Обновить данные.
        /// </summary>
        /// <param name="coll">Данные.</param>
        public void RefreshParallel(List<TParallel> coll)
        {
            // The list is held by reference, not copied, so later AddParallel, DeleteParallel and
            // ClearAll calls edit the caller's list itself.
            CollectionModel = coll;
            if (DataCollection.Any())
            {
                DataCollection.Clear();
            }
            foreach (var viewModel in coll.Select(CreateViewModel))
            {
                DataCollection.Add(viewModel);
            }
            // Selects the first row; with an empty list there is no current item afterwards, and
            // DeleteParallel would then throw.
            CollectionView.MoveCurrentToFirst();
        }

        /// <summary>
        /// Добавить новый параллельный тест.
        /// </summary>
        public TParallelVm AddParallel()
        {
            var parallel = new TParallel();
            // The model is stored before its row is created, so CreateViewModel sees an item that
            // is already in CollectionModel.
            CollectionModel.Add(parallel);
            var viewModel = CreateViewModel(parallel);
            DataCollection.Add(viewModel);
            // Makes the new row the current one.
            CollectionView.MoveCurrentToLast();
            return viewModel;
        }

        /// <summary>
        /// Удалить параллельный тест.
        /// </summary>
        public void DeleteParallel()
        {
            // Runs before the null check, so it is called even when the method then throws.
            ParentViewModel.CopyObjStateBeforeEdit();
            var parallel = CollectionView.CurrentItem as TParallelVm;
            if (parallel == null)
            {
                // Thrown when no row is current, or when the current item is not a TParallelVm.
                throw new ArgumentNullException();
            }
            CollectionModel.Remove(parallel.ItemParallel);
            DataCollection.Remove(parallel);
            // The removed row still holds its parent collection, so this recomputes the parent
            // result over the remaining models and refreshes the rows that are left.
            parallel.UpdateGeneralResult();
        }

        /// <summary>
        /// Удалить все параллельные тесты.
        /// </summary>
        public void ClearAll()
        {
            // Empties both lists without calling CopyObjStateBeforeEdit or recomputing the result.
            CollectionModel.Clear();
            DataCollection.Clear();
        }
    }
}
