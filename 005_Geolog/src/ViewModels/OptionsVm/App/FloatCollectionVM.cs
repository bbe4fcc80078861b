/*
 * Edits an ordered list of positive numbers held as DoubleWrapper objects, and keeps one FloatVM
 * row per wrapper in ViewModelCollection for a grid. When the grid appends a blank row,
 * InitializeNewItem adds that row's wrapper to the model list and gives it a value one step past
 * the current maximum. Each row's Item setter passes edits to TrySetValue, which accepts a value
 * only if the list stays strictly increasing. Deleting removes the selected rows from both the
 * model list and the row collection. Refresh switches to a different model list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using System.Collections.ObjectModel;
using System.Linq;
using Common.Extensions;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Properties;
using Options.App;

namespace Geolog.ViewModels.OptionsVm.App
{
    public sealed class FloatCollectionVM : ObservableObject, IEnumerable<double>
    {
        public ObservableCollection<FloatVM> ViewModelCollection { get; private set; }

        public SelectionTrackData<FloatVM> SelectionData { get; set; }

        /// <summary>
        /// Items are added and removed here together with ViewModelCollection, so the model list
        /// and the rows stay in the same order.
        /// </summary>
        private List<DoubleWrapper> _modelCollection;

        public FloatCollectionVM(List<DoubleWrapper> model)
        {
            _modelCollection = model;
            SelectionData = new SelectionTrackData<FloatVM>();

            InitNewItemCmd = new RelayCommand(InitializeNewItem);
            DeleteItemsCmd = new RelayCommand(DeleteItems_Execute, DeleteItems_CanExecute);

            ViewModelCollection = new ObservableCollection<FloatVM>(model.Select(item => new FloatVM(this, item)));
        }

        /// <summary>
        /// The grid has already appended the blank row, so the last row is the new one and the
        /// earlier rows hold the existing data. The step is the gap between the last two existing
        /// rows. For example, rows 0.1, 0.2 and 0.35 plus the new row give a step of 0.15 and a new
        /// value of 0.5.
        /// </summary>
        private void InitializeNewItem()
        {
            double def = 0.05;
            // Taken over every row, including the new one, before anything changes.
            double max = ViewModelCollection.Count != 0 ? ViewModelCollection.Max(item => item.Item) : 0;

            if (ViewModelCollection.Count > 2)
            {
                // The new last row is left out of the order check because its value is not set
                // yet.
                if (!ViewModelCollection.Take(ViewModelCollection.Count - 1).IsStrictSorted((vm1, vm2) => vm1.Item.CompareTo(vm2.Item)))
                {
                    throw new GeologException("Коллекция значений не сортирована или содержит дублирующийся значения.");
                }
            }


            switch (ViewModelCollection.Count)
            {
                case 0:
                    throw new GeologException("Коллекция значений пуста.");
                // Two rows means one existing value, and that value becomes the step. For example,
                // an existing 0.05 gives a new value of 0.1.
                case 2:
                    {
                        def = ViewModelCollection[0].Item;
                        break;
                    }
                default:
                    {
                        // A single row (Count 1) also lands here and keeps the 0.05 default.
                        if (ViewModelCollection.Count >= 3)
                        {
                            var pre = ViewModelCollection[ViewModelCollection.Count - 2];
                            var prep = ViewModelCollection[ViewModelCollection.Count - 3];

                            def = Math.Round(pre.Item - prep.Item, 3);
                        }
                        break;
                    }
            }

            // Rounding to three places can give a zero step, for example with neighbours 0.1 and
            // 0.1004. A zero step would repeat the maximum, so the default is used instead.
            if (MathUtils.IsZero(def, 1e-07))
            {
                def = 0.05;
            }

            //всегда передается пустой конструктор
            //данные инициализируются пользователем
            //в этом методе - автоопределение следующего значения
            var vm = ViewModelCollection[ViewModelCollection.Count - 1];
            // The wrapper joins the model list first and the parent is set next, because the Item
            // assignment below calls back into TrySetValue through that parent.
            _modelCollection.Add(vm.Model);
            vm.SetParentCollection(this);
            vm.Item = Math.Round(max + def, 3);
        }

        public GalaSoft.MvvmLight.CommandWpf.RelayCommand InitNewItemCmd { get; private set; }

        public GalaSoft.MvvmLight.CommandWpf.RelayCommand DeleteItemsCmd { get; private set; }

        private void DeleteItems_Execute()
        {
            if (!MsgSender.Question(Resources.DeleteSelectedObjects_Question))
                return;

            // Loops over a copy of the selection, so the loop does not depend on Selected while
            // rows are being removed.
            foreach (var item in SelectionData.Selected.ToArray())
            {
                _modelCollection.Remove(item.Model);
                ViewModelCollection.Remove(item);
            }
        }

        private bool DeleteItems_CanExecute()
        {
            return SelectionData.HasSelection;
        }

        /// <summary>
        /// Rebuilds every row from the new list and leaves SelectionData as it is.
        /// </summary>
        public void Refresh(List<DoubleWrapper> model)
        {
            ViewModelCollection.Clear();
            _modelCollection = model;
            foreach (var value in model)
            {
                ViewModelCollection.Add(new FloatVM(this, value));
            }
        }

        /// <summary>
        /// Accepts the value only if it is above zero and lies strictly between its neighbours. The
        /// first row has no lower neighbour, so it only needs to stay below the next row. Returns
        /// false without changing anything when the value is out of order.
        /// </summary>
        public bool TrySetValue(FloatVM vm, double value)
        {
            if (value <= 0)
            {
                return false;
            }
            int idx = ViewModelCollection.IndexOf(vm);
            // A row that is not in this collection has no neighbours to check against.
            if (idx < 0)
            {
                throw new InvalidOperationException();
            }
            // With rows 0.1, 0.2 and 0.3, setting the middle row to 0.25 passes. Setting it to 0.3
            // fails because the value must be strictly below the next row.
            if ((idx == 0 || value > ViewModelCollection[idx - 1].Item) && (ViewModelCollection.Count <= idx + 1 || value < ViewModelCollection[idx + 1].Item))
            {
                vm.Model.Value = value;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Yields the plain numbers in model-list order.
        /// </summary>
        IEnumerator<double> IEnumerable<double>.GetEnumerator()
        {
            return _modelCollection.Select(doubleWrapper => doubleWrapper.Value).GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator yields the DoubleWrapper objects themselves, not their
        /// numbers.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _modelCollection.GetEnumerator();
        }
    }

    /// <summary>
    /// One grid row wrapping a single DoubleWrapper. Edits go through the owning collection so that
    /// the order is checked.
    /// </summary>
    public sealed class FloatVM : ObservableObject
    {
        public double Item
        {
            get { return Model.Value; }
            set
            {
                // Ignores changes within 1e-07 of the current value and values that are not above
                // zero. It raises a change notification only when the parent accepts the value.
                if (MathUtils.Equals(Model.Value, value, 1e-07))
                {
                    return;
                }
                if (!MathUtils.GreaterZero(value, 1e-07))
                {
                    return;
                }
                if (_parentCollectionVM.TrySetValue(this, value))
                {
                    RaisePropertyChanged(() => Item);
                }
            }
        }

        private FloatCollectionVM _parentCollectionVM;

        private readonly DoubleWrapper _model;

        [UsedImplicitly]
        [UsedByDataGridNewRow]
        public FloatVM()
        {
            _model = new DoubleWrapper();
        }

        public FloatVM(FloatCollectionVM parentColl, DoubleWrapper model)
        {
            SetParentCollection(parentColl);
            _model = model;
        }

        public void SetParentCollection(FloatCollectionVM parentCollectionVM)
        {
            _parentCollectionVM = parentCollectionVM ?? throw new ArgumentNullException("parentCollectionVM");
        }

        public DoubleWrapper Model { get { return _model; } }
    }
}
