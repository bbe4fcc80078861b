/*
 * Keeps the grid rows of dynamic sounding impact measurements in step with the parent point's
 * model list Parent.ImpactModeMeasurements, and groups those rows into intervals by PdiGuid. Each
 * row view model goes into this observable collection and into a DynZndImpactIntervalVM that
 * FindInterval finds or creates. That interval mirrors the model measurements in its own
 * DynZndImpactInterval. Operations that add, insert, delete or regroup rows update the model list,
 * this collection and the intervals together. They then call MarkIntervals, so that intervals
 * ordered by depth alternate between marked and unmarked.
 */
using Sybedor.DynZnd;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;

using Common.Extensions;
using Common.Utils;


namespace Geolog.ViewModels.DynZnd
{
    /// <summary>
    ///     Оболочка представления коллекции замеров динамических точек зондирования.
    /// </summary>
    public sealed class DynZndImpactMeasureCollectionVM : ObservableCollection<DynZndImpactMeasureVM>
    {


        #region Поля, свойства

        /// <summary>
        ///     Обрабатываемая коллекция.
        /// </summary>
        private List<DynZndImpactMeasure> Measures { get { return Parent.ImpactModeMeasurements; } }

        /// <summary>
        ///     Предписываемый шаг по глубине.
        /// </summary>
        private const double MeasureDepthStep = 0.1;

        /// <summary>
        /// Информация об интервалах
        /// </summary>
        public readonly List<DynZndImpactIntervalVM> Intervals;
        #endregion

        #region Свойство - Коллекция замеров изменена

        /// <summary>
        ///     Содержит слабо-ссылочный объект, отвечающий за событие <see cref="MeasureChanged" />.
        /// </summary>
        private readonly Geolog.Helpers.WeakEvents.WeakEventImplAction<IEnumerable<DynZndImpactMeasure>> _measureChanged = new Geolog.Helpers.WeakEvents.WeakEventImplAction<IEnumerable<DynZndImpactMeasure>>();

        /// <summary>
        ///     Информация об изменениях.
        /// </summary>
        public event Action<IEnumerable<DynZndImpactMeasure>> MeasureChanged
        {
            add { _measureChanged.AddSubscriber(value); }
            remove { _measureChanged.RemoveSubscriber(value); }
        }

        /// <summary>
        ///     Запрос на выброс события <see cref="MeasureChanged">OnMeasureChanged</see>.
        /// </summary>
        public void OnMeasureChanged(IEnumerable<DynZndImpactMeasure> oldMeasures)
        {
            // Intervals reach this through DynZndImpactIntervalVM.OnMeasureChanged after
            // recomputing their rows; the argument is passed to subscribers unchanged.
            _measureChanged.Invoke(oldMeasures);
        }

        #endregion Event - MeasureChanged

        /// <summary>
        ///     Родительский элемент.
        /// </summary>
        public DynZndPointVM Parent { get { return _parent; } }

        private readonly DynZndPointVM _parent;

        /// <summary>
        ///     Создать представление.
        /// </summary>
        /// <param name="parent">Родительская точка зондирования.</param>
        public DynZndImpactMeasureCollectionVM(DynZndPointVM parent)
        {
            _parent = parent;
            SelectionData = new SelectionTrackData<DynZndImpactMeasureVM>();
            Intervals = new List<DynZndImpactIntervalVM>();
             // Intervals and SelectionData must exist before this call, because the rebuild clears
             // Intervals and fills it again.
             UpdateMeasuresAndIntervals();
        }

        /// <summary>
        ///     Обновить коллекцию оболочек замеров.
        /// </summary>
        public void UpdateMeasuresAndIntervals()
        {
            // Only rows and intervals are cleared; the model list in Measures is the source for
            // the rebuild, so rows come out in the model's order.
            ClearAll();

            foreach (var item in Measures)
            {
                var newMeasure = new DynZndImpactMeasureVM(item, this);
                // Each row joins the interval for its model's PdiGuid, which is created on first
                // sight, so all measurements sharing a PdiGuid form one interval even when they
                // are not adjacent.
                FindInterval(item).AddMeasure(newMeasure);
                Add(newMeasure);
            }
            MarkIntervals();
        }

        #region Работа с замерами

        /// <summary>
        ///     Проверка, можно ли сделать вставку пустой строки для замера.
        /// </summary>
        public bool CanInsertMeasurement()
        {
            if (SelectionData.HasSingleSelection)
            {
                var index = Measures.IndexOf(SelectionData.SingleSelected.Measure);
                if (index != -1)
                {
                    // Allowed when the selected row is the last one, or when the next row is at
                    // least 0.02 deeper, leaving room for a two-decimal midpoint: rows at 1.00 and
                    // 1.02 give 1.01, while a 0.01 gap is refused.
                    if ((index + 1 < Measures.Count) && MathUtils.GreaterEqual(Measures[index + 1].Depth - Measures[index].Depth, 0.02, MathUtils.Epsilon) || index + 1 == Measures.Count)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        ///     Вставка пустой строки для замера.
        /// </summary>
        public void InsertMeasurement()
        {
            // Throws GeologException if the rows before the last are not strictly increasing in
            // depth, since the midpoint below relies on sorted neighbours.
            CheckCollectionStrictSorted();

            // SingleSelected is read without a check, so a single selection is required here;
            // CanInsertMeasurement tests for it.
            var selectedItem = SelectionData.SingleSelected.Measure;
            var curIndex = Measures.IndexOf(selectedItem);
            var count = Measures.Count;
            if (curIndex > -1 && curIndex < count)
            {
                var insertIndex = curIndex + 1;
                // A new last row goes MeasureDepthStep deeper than the selected one (1.20 gives
                // 1.30); otherwise it takes the midpoint of the selected and next rows (1.00 and
                // 1.20 give 1.10), rounded to two decimals.
                var newMeasure = new DynZndImpactMeasure
                {
                    Depth = Math.Round(curIndex == count - 1 ? selectedItem.Depth + MeasureDepthStep : (Measures[insertIndex].Depth + Measures[curIndex].Depth) / 2, 2)
                };
              
                // The model list and this collection get the new item at the same index, so row
                // positions keep matching the model order.
                Measures.Insert(insertIndex, newMeasure);
                // Copying the selected row's PdiGuid puts the new row into the selected row's
                // interval.
                var newMeasureViewModel = (new DynZndImpactMeasureVM(newMeasure, this) { PdiGuid = selectedItem.PdiGuid });
                InsertItem(insertIndex, newMeasureViewModel);
                SelectionData.SelectItem(newMeasureViewModel);
                // If no interval has the selected row's PdiGuid, the new row stays outside every
                // interval and marks are not redone.
                var currentInterval = Intervals.FirstOrDefault(interval => interval.PdiGuid == selectedItem.PdiGuid);
                if (currentInterval != null)
                {
                    currentInterval.InsertMeasure(newMeasureViewModel);
                    MarkIntervals();
                }
            }
        }
        #endregion

        /// <summary>
        /// Checks a proposed depth against the measurement's neighbours in the model list. Negative
        /// depths are refused. A lone item accepts any other depth, and the first item must stay
        /// below the second. The last item must stay above the one before it, and any other item
        /// must lie strictly between both neighbours within MathUtils.Epsilon. For example, with
        /// neighbours at 1.0 and 1.4, a depth of 1.2 passes and 1.4 fails.
        /// </summary>
        public bool CanSetDepth(DynZndImpactMeasure measurement, double depth)
        {
            if (depth < 0)
                return false;

            var selectedIndex = Measures.IndexOf(measurement);
            if (selectedIndex == 0)
                return Measures.Count < 2 || depth < Measures[1].Depth;

            // Reached only for a measurement missing from the model list, which is treated as an
            // error rather than a refusal.
            if (selectedIndex < 0)
                throw new GeologException("Коллекция замеров динамических точек зондирования не содержит указанного замера.");

            if (Measures.Count == selectedIndex + 1)
                return depth > Measures[selectedIndex - 1].Depth;

            return depth.RangeLeftOpenedRightOpened(Measures[selectedIndex - 1].Depth, Measures[selectedIndex + 1].Depth, MathUtils.Epsilon);
        }

        /// <summary>
        /// Returns the interval with the measurement's PdiGuid, or creates, registers and returns
        /// an empty one owned by this collection; callers add the row themselves.
        /// </summary>
        private DynZndImpactIntervalVM FindInterval(DynZndImpactMeasure measure)
        {
            var result = Intervals.FirstOrDefault(item => item.PdiGuid == measure.PdiGuid);
            if (result != null)
                return result;

            var newIntervalVm = new DynZndImpactIntervalVM { PdiGuid = measure.PdiGuid, Parent = this };
            Intervals.Add(newIntervalVm);

            return newIntervalVm;
        }

        /// <summary>
        /// Sorts intervals by the depth of their first row (an empty interval sorts as 0) and flags
        /// them alternately: intervals starting at 0.5, 1.5 and 3.0 are marked, unmarked, marked.
        /// </summary>
        private void MarkIntervals()
        {
            var markOrUnmark = true;
            foreach (var item in Intervals.OrderBy(m =>
                {
                    var firstItem = m.Measures.FirstOrDefault();
                    if (firstItem == null) return 0;
                    return firstItem.Depth;
                }))
            {
                if (markOrUnmark)
                {
                    item.MarkItems();
                    markOrUnmark = false;
                }
                else
                {
                    item.MarkItems(false);
                    markOrUnmark = true;
                }
            }
        }

        public SelectionTrackData<DynZndImpactMeasureVM> SelectionData { get; private set; }
      
        public void GeoLayers_OnChanged()
        {
            foreach (var dynZndImpactMeasureVm in Items)
            {
                dynZndImpactMeasureVm.GeoLayers_OnChanged();
            }
        }

        /// <summary>
        /// The model list is left untouched; FillTable clears it separately.
        /// </summary>
        private void ClearAll()
        {
            Intervals.Clear();
            Clear();
        }

        public void MergeSelectedItemsToNewInterval()
        {
            // The selected rows, sorted by depth, all receive one fresh PdiGuid and are appended
            // in that order to the interval FindInterval creates for the first of them.
            var selectedItems = SelectionData.Selected.OrderBy(d => d.Depth).ToArray();
            var newPdiGuid = Guid.NewGuid();
            foreach (var measure in selectedItems)
            {
                measure.PdiGuid = newPdiGuid;
                FindInterval(measure.Measure).AddMeasure(measure);
            }

            // Each older interval holding selected rows is split. Rows above a selected row get a
            // new PdiGuid shared within that interval, and the selected row is removed. For an
            // interval A, B, C, D, E with C selected, A and B get the new PdiGuid, C leaves, and D
            // and E keep the old one.
            foreach (var interval in Intervals)
            {
                if (interval.PdiGuid == newPdiGuid)
                    continue;
                
                var newPdiGuidForOldInterval = Guid.NewGuid();
                foreach (var measure in selectedItems)
                {
                    if (interval.Measures.Contains(measure))
                    {
                        var indexFirstMovingItem = interval.Measures.FindIndex(m => ReferenceEquals(m, measure));
                        for (int i = 0; i < indexFirstMovingItem; i++)
                            interval.Measures[i].PdiGuid = newPdiGuidForOldInterval;
                        interval.DeleteMeasure(measure);
                    }
                }
            }

            // Rows whose PdiGuid no longer matches their interval move to the interval for their
            // new PdiGuid. Both loops use array copies because FindInterval adds to Intervals and
            // DeleteMeasure removes rows during the pass.
            foreach (var interval in Intervals.ToArray())
            {
                var pdiGuidCurrentIterval = interval.PdiGuid;
                foreach (var measure in interval.Measures.ToArray())
                {
                    if (measure.PdiGuid != pdiGuidCurrentIterval)
                    {
                        FindInterval(measure.Measure).AddMeasure(measure);
                        interval.DeleteMeasure(measure);
                    }
                }      
            }

            // Values are recomputed for every interval first, then empty intervals are dropped and
            // marks are reassigned by depth.
            UpdatePdi();
            CleanEmptyIntervals();
            MarkIntervals(); 
            
        }

        private void UpdatePdi()
        {
            foreach (var interval in Intervals)
                interval.UpdatePdi();
        }

        /// <summary>
        /// A copy is enumerated so that intervals can be removed from the list inside the loop.
        /// </summary>
        private void CleanEmptyIntervals()
        {
            foreach (var interval in Intervals.Where(interval => interval.Measures.Count == 0).ToArray())
                Intervals.Remove(interval);
        }

        private void CheckCollectionStrictSorted()
        {
            // With two or fewer rows nothing is checked; otherwise every row except the last must
            // be strictly increasing in depth.
            if (Items.Count > 2)
            {
                if (!Items.Take(Items.Count - 1).IsStrictSorted((vm1, vm2) => vm1.Depth.CompareTo(vm2.Depth)))
                    throw new GeologException("Коллекция замеров не сортирована по глубине.");

            }
        }


        /// <summary>
        /// Replaces all data with numberOfMeasurements rows starting at depthFrom. Each row gets N
        /// from numOfMeasurementInGage, H from depthImmersionForGage and Pdi set to 1. Depth is
        /// rounded after each step so repeated addition does not drift: from 0.5 with step 0.1 the
        /// rows are 0.5, 0.6, 0.7. A zero or negative count leaves the table empty, and the method
        /// returns true in every case.
        /// </summary>
        public bool FillTable(double depthFrom, double depthStep, int numberOfMeasurements, int numOfMeasurementInGage, double depthImmersionForGage)
        {
            Measures.Clear();
            ClearAll();
            var depth = depthFrom;
            for (var i = 0; i < numberOfMeasurements; i++)
            {
                var newMeasure = new DynZndImpactMeasureVM(new DynZndImpactMeasure {Depth = depth, N = numOfMeasurementInGage, H = depthImmersionForGage, Pdi = 1}, this);
                FindInterval(newMeasure.Measure).AddMeasure(newMeasure);
                Measures.Add(newMeasure.Measure);
                Add(newMeasure);
                depth = Math.Round(depth + depthStep, 2);
            }
            MarkIntervals();
            return true;
        }

        public void DeleteMeasures()
        {
            // Works on a copy of the selection. Each row leaves the model list, this collection
            // and its interval. If no interval matches, FindInterval creates an empty one, which
            // CleanEmptyIntervals then removes.
            foreach (var item in SelectionData.Selected.ToArray())
            {
                Measures.Remove(item.Measure);
                Remove(item);
                FindInterval(item.Measure).DeleteMeasure(item);
            }
            CleanEmptyIntervals();
            MarkIntervals();
        }

        /// <summary>
        /// Инициализировать новый замер.
        /// </summary>
        public void InitializeNewMeasure()
        {
            CheckCollectionStrictSorted();

            // An empty collection has no row to initialise and is treated as an error.
            if (Count == 0)
                throw new GeologException("Коллекция замеров пуста.");

            // The step defaults to MeasureDepthStep. With two rows it is Items[1].Depth; with
            // three or more it is the gap between the two rows before the last (1.0 and 1.2 give
            // 0.2). A zero step falls back to the default.
            var depthStep = MeasureDepthStep;
            if (Count > 1 && Count < 3)
            {
                depthStep = Items[1].Depth;
            }
            else if (Count >= 3)
            {
                depthStep = Items[Count - 2].Depth - Items[Count - 3].Depth;    
            }

            if (MathUtils.IsZero(depthStep))
                depthStep = MeasureDepthStep;

            // The last row of this collection is taken as the new measurement, and its model is
            // appended to the model list.
            var newMeasure = Items.Last();
          
            Measures.Add(newMeasure.Measure);
            newMeasure.Parent = this;
            // A lone row gets depth 0; otherwise the deepest depth plus the step, rounded to two
            // decimals, so a deepest row at 1.2 with step 0.2 gives 1.4.
            newMeasure.Depth = Count == 1 ? 0 : Math.Round(Items.Max(measure => measure.Depth) + depthStep, 2);
            newMeasure.GeoLayers_OnChanged();
            // The current selection is then regrouped into a fresh interval, which also recomputes
            // interval values and marks.
            MergeSelectedItemsToNewInterval();
        }

        /// <summary>
        /// Builds a new list holding Clone() of each model measurement, in model order.
        /// </summary>
        public IEnumerable<DynZndImpactMeasure> MakeMeasuresCopy()
        {
            var copyMeasures = new List<DynZndImpactMeasure>();
            foreach (var measure in Measures)
                copyMeasures.Add(measure.Clone());
            return copyMeasures;
        }
    }

    /// <summary>
    /// Groups rows that share a PdiGuid. Rows are kept in _measures and their models in the
    /// DynZndImpactInterval, and AddMeasure, InsertMeasure and DeleteMeasure change both lists
    /// together so positions match.
    /// </summary>
    public sealed class DynZndImpactIntervalVM
    {

        private readonly List<DynZndImpactMeasureVM> _measures;

        public List<DynZndImpactMeasureVM> Measures
        {
            get { return _measures; }
        }

        private readonly DynZndImpactInterval _dynZndImpactInterval;

        private Guid _pdiGuid;

        public Guid PdiGuid
        {
            get { return _pdiGuid; }
            set
            {
                _pdiGuid = value;

                // Setting the interval's PdiGuid pushes the value to every row it holds.
                foreach (var measure in Measures)
                {
                    measure.PdiGuid = value;
                }
            }
        }

        public Guid IgeOfInterval
        {
            get
            {
                // Picks the Ige occurring most often among the rows. On a tie, the first-seen
                // group wins, because grouping keeps first-occurrence order and the descending
                // sort is stable. Rows with X, Y, X give X.
                var ige =  Measures.GroupBy(m => m.Ige).Select(m => new {m.Key, Count = m.Count()}).OrderByDescending(m => m.Count).Select(m => m.Key).FirstOrDefault();
                // An empty interval, or a most frequent Ige that is null, yields Guid.Empty.
                if (ige == null)
                    return Guid.Empty;
                return ige.Guid;
            }
        }

        public double AveragePdi { get { return _dynZndImpactInterval.AveragePdi; } }

        public DynZndImpactMeasureCollectionVM Parent { get; set; }

        public void InsertMeasure(DynZndImpactMeasureVM measureVm)
        {
            // Inserts after the last model measurement shallower than the new row, at the same
            // index in both lists: depths 1.0, 1.2, 1.4 with a new 1.3 insert at index 2. If none
            // is shallower, nothing is inserted.
            var insertIndex = _dynZndImpactInterval.Measurements.IndexOf(_dynZndImpactInterval.Measurements.LastOrDefault(item => item.Depth < measureVm.Depth));
            if (insertIndex != -1)
            {
                _dynZndImpactInterval.Measurements.Insert(insertIndex + 1, measureVm.Measure);
                _measures.Insert(insertIndex + 1, measureVm);
            }
        }

        public void AddMeasure(DynZndImpactMeasureVM measure)
        {
            _dynZndImpactInterval.Measurements.Add(measure.Measure);
            _measures.Add(measure);
        }

        public void UpdatePdi()
        {
            // Both values are computed once, then written to every row.
            var averagePdi = AveragePdi;
            var ige = IgeOfInterval;
            foreach (var measure in _measures)
            {
                measure.Pdi = averagePdi;
                measure.IgeGuidGroup = ige;
            }
               
        }

        public void DeleteMeasure(DynZndImpactMeasureVM measure)
        {
            _measures.Remove(measure);
            _dynZndImpactInterval.Measurements.Remove(measure.Measure);
        }

        public void OnMeasureChanged(IEnumerable<DynZndImpactMeasure> oldMeasures)
        {
            // Rows are recalculated before the notification is forwarded to the owning collection,
            // if one is set.
            UpdatePdi();
            if (Parent != null)
                Parent.OnMeasureChanged(oldMeasures);
        }

        public void MarkItems(bool bMark = true)
        {
            foreach (var measure in _measures)
            {
                measure.MarkedItem = bMark;
                // IgeOfInterval is recomputed for each row in this loop.
                measure.IgeGuidGroup = IgeOfInterval;
            }
        }

        public DynZndImpactIntervalVM()
        {
            _measures = new List<DynZndImpactMeasureVM>();
            _dynZndImpactInterval = new DynZndImpactInterval();
        }
    }
}
