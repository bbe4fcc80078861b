/*
 * Presents lists of depth-keyed device coefficients to an editable grid, wrapping each model item
 * in a row view model that writes edits straight back to the model. The generic base owns the
 * model list and a parallel ObservableCollection of rows, and the K1 and K2 classes only supply
 * row creation and parent wiring. Rows send depth edits through the collection's TrySetDepth and
 * report accepted changes through RaiseChanged, which fires the Changed event. The insert, delete
 * and new-row commands keep both lists in step, and Refresh swaps in a new model list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.WeakEvents;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.Common;
using Sybedor.FieldDevices.DynZndDevice;
using JetBrains.Annotations;

namespace Geolog.ViewModels.FieldDevices.DynZndDevice
{
    /// <summary>
    /// TModel must expose a depth, and TVM must wrap a TModel and have a parameterless constructor,
    /// which InsertItemExecute uses to create blank rows.
    /// </summary>
    public abstract class DynZndDeviceKCollectionVM<TModel, TVM> : ObservableObject, IAddRemoveCommands
        where TModel : IDepth
        where TVM : class, IModel<TModel>, IDepth, new()
    {
        /// <summary>
        /// Depth spacing handed to the new-row helper in InitializeNewItem.
        /// </summary>
        private const double DepthStep = 0.1;
        private readonly WeakEventImplAction _changedHandler;
        /// <summary>
        /// This is the list instance the caller passed in, so deletions here change the caller's
        /// data; Refresh replaces it with another list.
        /// </summary>
        private List<TModel> _modelCollection;

        /// <summary>
        /// Subscriptions are stored in _changedHandler rather than in a compiler-generated delegate
        /// field, and RaiseChanged is the only place that fires them.
        /// </summary>
        public event Action Changed
        {
            add { _changedHandler.AddSubscriber(value); }
            remove { _changedHandler.RemoveSubscriber(value); }
        }

        /// <summary> Коллекция данных для грида(обёрнутых для двухсторонней привязки в модель)</summary>
        public ObservableCollection<TVM> ViewModelCollection { get; private set; }

        public SelectionTrackData<TVM> SelectionData { get; set; }

        public ICommand DeleteItemCmd { get; private set; }

        public RelayCommand InitNewItemCmd { get; private set; }

        public ICommand InsertItemCmd { get; private set; }

        /// <summary>
        /// False for an empty grid; a single row is enough to count as valid.
        /// </summary>
        public bool IsValid => ViewModelCollection.Count != 0;

        protected abstract TVM CreateItemVM(TModel model);

        protected abstract void SetItemsParentColl(TVM item);

        /// <summary>
        /// Rows are built by calling the derived CreateItemVM for each model item, so row order
        /// matches model order.
        /// </summary>
        protected DynZndDeviceKCollectionVM(List<TModel> model)
        {
            _changedHandler = new WeakEventImplAction();

            _modelCollection = model;
            SelectionData = new SelectionTrackData<TVM>(null);
            DeleteItemCmd = new RelayCommand(DeleteItems_Execute, DeleteItems_CanExecute);
            InsertItemCmd = new RelayCommand(InsertItemExecute);

            InitNewItemCmd = new RelayCommand(InitializeNewItem);

            var viewModels = model.Select(CreateItemVM);
            ViewModelCollection = new ObservableCollection<TVM>(viewModels);
        }

        /// <summary>
        /// The blank row is added and selected before InitializeNewItem runs, so it is already in
        /// the grid when the helper sees the rows.
        /// </summary>
        private void InsertItemExecute()
        {
            TVM newItem = new TVM();
            ViewModelCollection.Add(newItem);
            SelectionData.SelectItem(newItem);
            InitializeNewItem();
        }

        private void DeleteItems_Execute()
        {
            // Declining the confirmation leaves both lists untouched and raises nothing.
            if (!MsgSender.Question(Resources.DeleteSelectedObjects_Question))
                return;
            // The selection is copied to an array first, so removing rows inside the loop cannot
            // alter the sequence being enumerated. Each row's model leaves the model list and the
            // row leaves the grid, then Changed fires once for the whole batch.
            foreach (var item in SelectionData.Selected.ToArray())
            {
                _modelCollection.Remove(item.Model);
                ViewModelCollection.Remove(item);
            }
            RaiseChanged();
        }

        private bool DeleteItems_CanExecute()
        {
            return SelectionData.HasSelection;
        }

        public void RaiseChanged()
        {
            _changedHandler.Invoke();
        }

        /// <summary>
        /// Rebuilds the rows from a new model list without asking and without raising Changed;
        /// after this, deletions and new rows go to the new list.
        /// </summary>
        public void Refresh(List<TModel> model)
        {
            ViewModelCollection.Clear();
            _modelCollection = model;
            foreach (var item in model)
                ViewModelCollection.Add(CreateItemVM(item));
        }

        /// <summary>
        /// Asks the depth helper whether the value is allowed for this row among the current rows,
        /// and only then overwrites the model's Depth. On false the model keeps its old depth and
        /// the caller decides whether to notify.
        /// </summary>
        public bool TrySetDepth(TVM itemVM, double value)
        {
            if (DepthItemsCollectionHelper.CanSetDepth(itemVM, value, ViewModelCollection))
            {
                var model = itemVM.Model;
                model.Depth = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes the current rows, the model list, DepthStep and the SetItemsParentColl callback
        /// to the depth helper; the callback is how the helper can attach this collection to a row
        /// that was created without one.
        /// </summary>
        private void InitializeNewItem()
        {
            DepthItemsCollectionHelper.InitNewItem(ViewModelCollection, SetItemsParentColl, DepthStep, _modelCollection);
        }
    }

    /// <summary>
    /// Binds the generic collection to K1 models and rows; rows receive this collection at
    /// creation, or through SetItemsParentColl when they were created blank.
    /// </summary>
    public sealed class DynZndDeviceK1CollectionVM : DynZndDeviceKCollectionVM<DynZndDeviceK1Item, DynZndDeviceK1ItemVM>
    {
        public DynZndDeviceK1CollectionVM(List<DynZndDeviceK1Item> model) : base(model)
        {
        }

        protected override DynZndDeviceK1ItemVM CreateItemVM(DynZndDeviceK1Item model)
        {
            return new DynZndDeviceK1ItemVM(this, model);
        }

        protected override void SetItemsParentColl(DynZndDeviceK1ItemVM item)
        {
            item.ParentCollection = this;
        }
    }

    /// <summary>
    /// Row for one K1 coefficient. Rows made by CreateItemVM get their collection in the
    /// constructor. Rows made by the parameterless constructor get it later through
    /// ParentCollection, which can be set only once and throws a GeologException on a second
    /// attempt.
    /// </summary>
    public sealed class DynZndDeviceK1ItemVM : ObservableObject, IDepth, IModel<DynZndDeviceK1Item>
    {
        private DynZndDeviceK1CollectionVM _parentColl;
        public DynZndDeviceK1CollectionVM ParentCollection
        {
            set
            {
                if (_parentColl != null)
                    throw new GeologException("Родительская коллекция уже задана");
                _parentColl = value;
            }
        }

        public DynZndDeviceK1Item Model { get; private set; }

        /// <summary>
        /// Required by the new() constraint; the model is a fresh K1 item and no parent collection
        /// is set yet.
        /// </summary>
        [UsedByDataGridNewRow]
        public DynZndDeviceK1ItemVM()
        {
            Model = new DynZndDeviceK1Item();
        }

        public DynZndDeviceK1ItemVM(DynZndDeviceK1CollectionVM parentColl, DynZndDeviceK1Item model)
        {
            _parentColl = parentColl;
            Model = model;
        }

        public double Depth
        {
            get { return Model.Depth; }
            set
            {
                // Rounds to two decimals before validation, so 1.2349 becomes 1.23.
                // PropertyChanged is raised even when TrySetDepth refuses the value, so the grid
                // re-reads Model.Depth and shows the old depth again. Changed fires only for
                // accepted values.
                value = Math.Round(value, 2);
                if (_parentColl.TrySetDepth(this, value))
                    _parentColl.RaiseChanged();
                RaisePropertyChanged(() => Depth);
            }
        }

        public double Value
        {
            get { return Model.Value; }
            set
            {
                // Value is not validated: every assignment raises Changed and updates the model,
                // even when the value is unchanged.
                _parentColl.RaiseChanged();
                Model.Value = value;
                RaisePropertyChanged(() => Value);
            }
        }
    }

    /// <summary>
    /// Same wiring as the K1 collection, applied to K2 coefficient rows.
    /// </summary>
    public sealed class DynZndDeviceK2CollectionVM : DynZndDeviceKCollectionVM<DynZndDeviceK2Item, DynZndDeviceK2ItemVM>
    {
        public DynZndDeviceK2CollectionVM(List<DynZndDeviceK2Item> model) : base(model)
        {
        }

        protected override DynZndDeviceK2ItemVM CreateItemVM(DynZndDeviceK2Item model)
        {
            return new DynZndDeviceK2ItemVM(this, model);
        }

        protected override void SetItemsParentColl(DynZndDeviceK2ItemVM item)
        {
            item.ParentCollection = this;
        }
    }
}
