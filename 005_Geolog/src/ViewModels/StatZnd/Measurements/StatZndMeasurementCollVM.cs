/*
 * Keeps an observable list of measurement view models in step with the measurement collection held
 * by the parent point's data object. Every model change made here first takes a deep copy of the
 * current measures. It then publishes the copy and the live collection through MeasuresChanged and
 * refreshes MaxDepth. Item view models report their own edits through MeasureChanged, and this
 * class forwards them the same way. OnCollectionChanged wires the parent and the subscription for
 * items that enter or leave the observable list. The constructor needs a parent whose data object
 * already has a measurement collection, because it reads Measures at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.StatZnd.Points;
using Common.Extensions;
using Common.Utils;
using Sybedor.StatZnd.Measurements;
using static Geolog.ViewModels.StatZnd.Measurements.StatZndMeasurementVM; 

namespace Geolog.ViewModels.StatZnd.Measurements
{
    /// <summary>
    /// Класс для представления коллекции замеров статического зондирования в нужном окружении.
    /// </summary>
    public sealed class StatZndMeasurementCollVM : ObservableObject
    {
        private readonly ObservableCollection<StatZndMeasurementVM> _viewModelCollection;
        private readonly StatZndPointVM _parent;
        
        /// <summary>
        /// Backs MeasuresChanged. RaiseMeasureChanged invokes it with the snapshot taken before a
        /// change and the live collection after it.
        /// </summary>
        private readonly WeakEventImplAction<IEnumerable<StatZndMeasurement>, IEnumerable<StatZndMeasurement>>
            _changedHandler
                = new WeakEventImplAction<IEnumerable<StatZndMeasurement>, IEnumerable<StatZndMeasurement>>();

        /// <summary>
        /// модель коллекции замеров статического зондирования.
        /// </summary>
        public StatZndMeasurementCollection Measures => Parent?.DataObject.MeasurementCollection;

        /// <summary>
        /// Данные выделения для коллекции замеров.
        /// </summary>
        public SelectionTrackData<StatZndMeasurementVM> SelectionData { get; set; }

        /// <summary>
        /// Представление коллекции замеров статического зондирования.
        /// </summary>
        /// <param name="parent">Родительская точка статического зондирования.</param>
        public StatZndMeasurementCollVM(StatZndPointVM parent)
        {
            _parent = parent;
            SelectionData = new SelectionTrackData<StatZndMeasurementVM>(null);
            // Items are built with this as parent before the CollectionChanged handler exists, so
            // the loop below has to subscribe them itself.
            var tmpMeasVMs = Measures.Select(mes => new StatZndMeasurementVM(mes, this));
            _viewModelCollection = new ObservableCollection<StatZndMeasurementVM>(tmpMeasVMs);

            _viewModelCollection.CollectionChanged += OnCollectionChanged;

            foreach (var vm in _viewModelCollection)
            {
                vm.MeasureChanged += RaiseMeasureChanged;
            }
        }

        /// <summary>
        /// Событие изменеия коллекции замеров.
        /// </summary>
        public event Action<IEnumerable<StatZndMeasurement>, IEnumerable<StatZndMeasurement>> MeasuresChanged
        {
            add => _changedHandler.AddSubscriber(value);
            remove => _changedHandler.RemoveSubscriber(value);
        }

        /// <summary>
        /// Common sink for all changes. Both item view models (via MeasureChanged) and this class's
        /// own edit methods pass in the deep copy taken before the change.
        /// </summary>
        private void RaiseMeasureChanged(IEnumerable<StatZndMeasurement> oldMeasures)
        {
            _changedHandler.Invoke(oldMeasures, Measures);
            RaisePropertyChanged(() => MaxDepth);
        }
        

        /// <summary>
        /// Родительский объект.
        /// </summary>
        public StatZndPointVM Parent => _parent;

        /// <summary>
        /// New items get this as Parent and are subscribed; removed items get a null Parent and are
        /// unsubscribed. A Clear raises a reset without OldItems, so UpdateMeasurements
        /// unsubscribes before clearing.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems.Cast<StatZndMeasurementVM>())
                {
                    item.Parent = this;
                    item.MeasureChanged += RaiseMeasureChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems.Cast<StatZndMeasurementVM>())
                {
                    item.Parent = null;
                    item.MeasureChanged -= RaiseMeasureChanged;
                }
            }
        }

        /// <summary>
        /// Builds a fresh collection filled by DeepInsideCopy, so later edits to Measures leave the
        /// returned snapshot as it was.
        /// </summary>
        public IEnumerable<StatZndMeasurement> MakeMeasuresCopy()
        {
            var copy = new StatZndMeasurementCollection();
            copy.DeepInsideCopy(Measures);
            return copy;
        }

        /// <summary>
        /// Коллекция моделей.
        /// </summary>
        public ObservableCollection<StatZndMeasurementVM> ViewModelCollection => _viewModelCollection;

        /// <summary>
        /// Максимальная глубина точки статического зондирования.
        /// </summary>
        public double MaxDepth => Measures.MaxDepth;

        /// <summary>
        /// Expects the last view model to be a just-added row whose model is not yet in Measures.
        /// Gives it a depth one step below the deepest item and then adds its model. Throws if the
        /// list is empty, or if it has more than two items and those before the last are not
        /// strictly ascending by depth.
        /// </summary>
        public void InitializeNewItem()
        {
            var defaultStep = 0.1;
            // The maximum includes the new last item as well.
            var maxDepth = ViewModelCollection.Any() ? ViewModelCollection.Max(measure => measure.Depth) : 0;

            // The new last item is left out of the order check, since its depth has not been set
            // yet.
            if (ViewModelCollection.Count > 2)
            {
                if (!ViewModelCollection
                    .Take(ViewModelCollection.Count - 1)
                    .IsStrictSorted((vm1, vm2) => vm1.Depth.CompareTo(vm2.Depth)))
                {
                    throw new GeologException("Коллекция замеров не сортирована по глубине.");
                }
            }

            var measuresCount = ViewModelCollection.Count;
            if (measuresCount == 0)
            {
                throw new GeologException("Коллекция замеров пуста.");
            }

            else if (measuresCount > 1 && measuresCount < 3)
            {
                defaultStep = ViewModelCollection[1].Depth;
            }

            else if (measuresCount >= 3)
            {
                // Step is the gap between the two items before the new one. Example: depths 1.0,
                // 1.2 and a new row give a step of 0.2. If the new row is not deeper than 1.2, it
                // gets Round(1.2 + 0.2, 2) = 1.4.
                var preLastItem = ViewModelCollection[measuresCount - 2];
                var lastItemValue = ViewModelCollection[measuresCount - 3];

                defaultStep = preLastItem.Depth - lastItemValue.Depth;
            }

            // A zero gap, for example from two equal depths, would give the new item the current
            // maximum depth, so 0.1 is used instead.
            if (MathUtils.IsZero(defaultStep))
            {
                defaultStep = 0.1;
            }

            var newItem = ViewModelCollection.Last();

            newItem.MeasureModel.SetNewObjectDepth(Math.Round(maxDepth + defaultStep, 2));
            Measures.Add(newItem.MeasureModel);

            // Lets the new row re-read its Ige for the depth it just got.
            newItem.GeoLayers_OnChanged();
            RaisePropertyChanged(() => MaxDepth);
        }

        /// <summary>
        /// Метод, вызываемый при изменении геологических слоев.
        /// Пересчитывает ige.
        /// </summary>
        public void GeoLayers_OnChanged()
        {
            foreach (var item in _viewModelCollection)
            {
                item.GeoLayers_OnChanged();
            }
        }

        /// <summary>
        /// Snapshot first, then remove the model and its view model. Removing from the observable
        /// list also clears the item's Parent.
        /// </summary>
        public void Remove(StatZndMeasurementVM item)
        {
            var oldMeasures = MakeMeasuresCopy();

            Measures.Remove(item.MeasureModel);
            _viewModelCollection.Remove(item);

            item.MeasureChanged -= RaiseMeasureChanged;
            RaiseMeasureChanged(oldMeasures);
            RaisePropertyChanged(() => MaxDepth);
        }

        /// <summary>
        /// Обновляет view model замеров после отмены.
        /// </summary>
        public void UpdateMeasurements()
        {
            foreach (var measureVM in _viewModelCollection)
            {
                measureVM.Cleanup();
                measureVM.MeasureChanged -= RaiseMeasureChanged;
            }
            _viewModelCollection.Clear();

            foreach (var measure in Measures)
            {
                _viewModelCollection.Add(new StatZndMeasurementVM(measure, this));
            }

            RaisePropertyChanged(() => MaxDepth);
        }

        /// <summary>
        /// Needs a single selection, as CanAddAfter checks. Returns null when the model refuses to
        /// add after the selected measure.
        /// </summary>
        public StatZndMeasurementVM AddAfter()
        {
            var oldMeasures = MakeMeasuresCopy();
            var current = SelectionData.SingleSelected.MeasureModel;
            if (!Measures.AddAfter(current, out var newModel, out var index))
                return null;

            // Created without a parent; inserting it into the observable list sets Parent to this
            // and subscribes it.
            var newVM = new StatZndMeasurementVM(newModel, null);
            ViewModelCollection.Insert(index, newVM);
            RaiseMeasureChanged(oldMeasures);
            return newVM;
        }

        public bool CanAddAfter(StatZndMeasurementVM singleSelected)
        {
            return SelectionData.HasSingleSelection && Measures.CanAddAfter(singleSelected.MeasureModel);
        }

        /// <summary>
        /// Order matters: elements are compared pairwise by position with IsIdentical, and lists of
        /// different length never match.
        /// </summary>
        private bool IdenticalLists(
                IEnumerable<StatZndMeasurement> list1,
                IEnumerable<StatZndMeasurement> list2)
        {
            if (list1.Count() != list2.Count())
                return false;

            var count = list1.Count();

            for (var i = 0; i < count; i++)
            {
                if (!list1.ElementAt(i).IsIdentical(list2.ElementAt(i)))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// When the incoming measures match the current ones item by item, returns without touching
        /// the model or raising events. Otherwise replaces the model, rebuilds the view models and
        /// publishes the old snapshot.
        /// </summary>
        public void ReplaceMeasuresAndNotify(IEnumerable<StatZndMeasurement> measures)
        {
            var oldMeasures = MakeMeasuresCopy();

            if (measures != null && oldMeasures != null && IdenticalLists(measures, oldMeasures))
                 return;

            Measures.ReplaceMeasures(measures);
            UpdateMeasurements();
            RaiseMeasureChanged(oldMeasures);
        }
    }
}
