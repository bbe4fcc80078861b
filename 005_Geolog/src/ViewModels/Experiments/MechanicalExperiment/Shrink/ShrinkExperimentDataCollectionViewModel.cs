/*
 * Keeps a list of shrink measurement view models in step with the model's list of shrink
 * measurement records, and recalculates derived values whenever a record is edited. Each row
 * writes its edits straight into its own record, takes an undo snapshot through the shared
 * IExpUndoProps parent, and raises ChangeExp. The collection subscribes to that event, reruns the
 * model calculation, refreshes every row's bindings and raises ChangeColl. Insert, delete and load
 * each update both lists together, so the row at each position wraps the record at the same
 * position.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using Common.Utils;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Helpers;
using Sybedor.Experiments.Mechanical.Shrink;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shrink
{
    /// <summary>
    /// Owns the model collection and the parallel row list; InsertItemCmd and DeleteItemCmd act on
    /// the current selection held in SelectionData.
    /// </summary>
    public sealed class ShrinkExperimentDataCollectionViewModel : IAddRemoveCommands
    {
        #region Поля и свойства

        /// <summary>
        /// Backs the ChangeColl event, which is raised after every recalculation and after an
        /// insert.
        /// </summary>
        private readonly WeakEventImplAction _changeColl;
        public ShrinkExperimentDataCollection ExperimentsCollection { get; private set; }

        public ObservableCollection<ShrinkExperimentDataViewModel> CollectionVm { get; set; }

        public IEnumerable<IPoint2D> ExperimentPoints => ExperimentsCollection.ExperimentPoints;
        private IExpUndoProps Parent { get; set; }
        #endregion
        #region Конструктор

        public ShrinkExperimentDataCollectionViewModel(IExpUndoProps parent)
        {
            Parent = parent;
            _changeColl = new WeakEventImplAction();
            ExperimentsCollection = new ShrinkExperimentDataCollection();
            SelectionData = new SelectionTrackData<ShrinkExperimentDataViewModel>();
            CollectionVm = new ObservableCollection<ShrinkExperimentDataViewModel>();
            CollectionVm.CollectionChanged += OnCollectionChanged;

            InsertItemCmd = new RelayCommand(InsertNewItem);
            DeleteItemCmd = new RelayCommand(DeleteItem, CanDeleteItem);
        }

        /// <summary>
        /// Only removals are handled here. Each removed row is unsubscribed so its later edits stop
        /// triggering recalculation, and its record is dropped from the model list if it is still
        /// there.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Remove)
                return;

            foreach (var oldItem in e.OldItems.Cast<ShrinkExperimentDataViewModel>())
            {
                oldItem.ChangeExp -= RecalcValues;
                if (ExperimentsCollection != null && ExperimentsCollection.ShrinkExperiments.Contains(oldItem.ShrinkModelData))
                    ExperimentsCollection.ShrinkExperiments.Remove(oldItem.ShrinkModelData);
            }
        }
        #endregion
        #region Методы

        /// <summary>
        /// Delete is enabled while anything is selected, but DeleteItem removes only
        /// SingleSelected.
        /// </summary>
        private bool CanDeleteItem() { return SelectionData.HasSelection; }
        private void DeleteItem()
        {
            // A declined confirmation leaves everything untouched, including the undo history.
            if (MsgSender.Question(Properties.Resources.DeleteSelectedMeasurement_Question) is false)
                return;

            // The snapshot is taken before removal so that undo can bring the deleted record back.
            Parent.CopyObjStateBeforeEdit();

            var item = SelectionData.SingleSelected;
            if (item != null)
            {
                item.ChangeExp -= RecalcValues;
                CollectionVm.Remove(item);
                ExperimentsCollection.ShrinkExperiments.Remove(item.ShrinkModelData);
            }
            // Recalculation runs even when no single row was selected, for example when several
            // rows are selected.
            RecalcValues();
        }

        private void InsertNewItem()
        {
            // The snapshot comes first so that the insertion itself can be undone.
            Parent.CopyObjStateBeforeEdit();

            var newExpVm = new ShrinkExperimentDataViewModel(Parent);
            newExpVm.ChangeExp += RecalcValues;
            // Вставка ведется после первого элемента из выделенных
            var selectedItems = SelectionData.Selected;
            ShrinkExperimentDataViewModel prevItemToInsert = selectedItems.Any() ? selectedItems.First() : null;

            // Both inserts use the same anchor, the selected row and its record, so the new row
            // and its record land at the same index in their lists. With nothing selected, both
            // calls get a null anchor.
            AddItemToCollectionHelper.AddItem(newExpVm, CollectionVm, prevItemToInsert);
            AddItemToCollectionHelper.AddItem(newExpVm.ShrinkModelData, ExperimentsCollection.ShrinkExperiments, prevItemToInsert?.ShrinkModelData);

            // No recalculation runs here; the next edit to one of the new row's fields triggers
            // one through ChangeExp.
            SelectionData.SelectItem(newExpVm);
            OnChangeColl();
        }
        #endregion
        #region Судя по всему, реализация IAddRemoveCommands

        public event Action ChangeColl
        {
            add => _changeColl.AddSubscriber(value);
            remove => _changeColl.RemoveSubscriber(value);
        }

        private void OnChangeColl() { _changeColl.Invoke(); }
        public SelectionTrackData<ShrinkExperimentDataViewModel> SelectionData { get; private set; }
        public ICommand InsertItemCmd { get; private set; }
        public ICommand DeleteItemCmd { get; private set; }
        #endregion
        /// <summary>
        /// The order matters: the model recomputes first, then every row re-reads its values, and
        /// only then are listeners told through ChangeColl.
        /// </summary>
        private void RecalcValues()
        {
            ExperimentsCollection.RecalcValues();
            UpdateBindings();
            OnChangeColl();
        }
        private void UpdateBindings()
        {
            foreach (var item in CollectionVm)
            {
                item.UpdateBindings();
            }
        }

        /// <summary>
        /// Each loaded record gets one new row appended to CollectionVm and subscribed to
        /// ChangeExp. A single recalculation runs after all rows are added, not one per row.
        /// </summary>
        public void LoadExp(List<ShrinkExperimentData> dataCollection)
        {
            if (ExperimentsCollection is null)
                return;

            ExperimentsCollection.ShrinkExperiments = dataCollection;
            foreach (var viewModel in ExperimentsCollection.ShrinkExperiments.Select(data => new ShrinkExperimentDataViewModel(data, Parent)))
            {
                viewModel.ChangeExp += RecalcValues;
                CollectionVm.Add(viewModel);
            }
            RecalcValues();
        }

    }

    /// <summary>
    /// Wraps one shrink measurement record. Weight, Height and Diameter are editable and write into
    /// the record; Volume, W and the Delta values are only read from it.
    /// </summary>
    public sealed class ShrinkExperimentDataViewModel : BaseValidationVM
    {
        public event Action ChangeExp;

        private IExpUndoProps Parent { get; set; }

        public ShrinkExperimentDataViewModel(ShrinkExperimentData data, IExpUndoProps parent)
        {
            Parent = parent;
            ShrinkModelData = data;
        }

        /// <summary>
        /// Creates a row around a freshly constructed record; this is what InsertNewItem uses.
        /// </summary>
        public ShrinkExperimentDataViewModel(IExpUndoProps parent) : this(new ShrinkExperimentData(), parent) { }

        public ShrinkExperimentData ShrinkModelData { get; private set; }

        private void OnChangeExp()
        {
            ChangeExp?.Invoke();
        }


        public double? Weight
        {
            get => ShrinkModelData.Weight;
            set
            {
                // Assigning a value that MathUtils.Equals treats as equal does nothing, so a
                // redundant write takes no undo snapshot and causes no recalculation.
                if (MathUtils.Equals(ShrinkModelData.Weight, value))
                    return;

                Parent.CopyObjStateBeforeEdit();
                ShrinkModelData.Weight = value;
                OnChangeExp();
            }
        }

        public double? Height
        {
            get => ShrinkModelData.Height;
            set
            {
                if (MathUtils.Equals(ShrinkModelData.Height, value))
                    return;

                Parent.CopyObjStateBeforeEdit();
                ShrinkModelData.Height = value;
                // Height and Diameter raise Volume immediately. The other read-only values are
                // refreshed by the collection through UpdateBindings once the model has
                // recalculated.
                RaisePropertyChanged(() => Volume);
                OnChangeExp();
            }
        }

        public double? Diameter
        {
            get { return ShrinkModelData.Diameter; }
            set
            {
                if (MathUtils.Equals(ShrinkModelData.Diameter, value))
                    return;

                Parent.CopyObjStateBeforeEdit();
                ShrinkModelData.Diameter = value;
                RaisePropertyChanged(() => Volume);
                OnChangeExp();
            }
        }
        public double? Volume => ShrinkModelData.Volume;
        public double? W => ShrinkModelData.W;
        public double? DeltaHeight => ShrinkModelData.DeltaHeight;
        public double? DeltaDiameter => ShrinkModelData.DeltaDiameter;
        public double? DeltaVolume => ShrinkModelData.DeltaVolume;
    }
}
