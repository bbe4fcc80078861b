/*
 * Manages one kind of ball-stamp series, long or short. It keeps the model list next to an
 * observable list of SeriesDataCollectionVM wrappers. It pushes its load F and diameter D into
 * each wrapper and has the wrapper recalculate. It relays each wrapper's measure change as
 * ChangeMeasure. LoadSeries must be called before AddNewSeries, because it sets
 * CollectionDataModel, where new series are appended and from which removed ones are taken.
 * Addition and removal first ask Parent to copy its state before the edit, then raise AddSeries or
 * DelSeries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Geolog.Helpers;
using Geolog.Properties;
using Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps.Data;
using Sybedor.Experiments.Mechanical.BallStamps.SeriesData;
using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps
{
    public sealed class SeriesCollectionVM : ViewModelBase
    {
        public SeriesCollectionVM()
        {
            CollectionData = new ObservableCollection<SeriesDataCollectionVM>();
        }

        public IExpUndoProps Parent { get; set; }

        public ObservableCollection<SeriesDataCollectionVM> CollectionData { get; set; }
        public List<SeriesDataCollection> CollectionDataModel { get; set; }

        public SeriesType SeriesType { get; set; }

        private double _f;
        public double F
        {
            get => _f;
            set
            {
                // Setting F or D immediately recalculates every loaded series; before LoadSeries
                // the collection is empty and nothing happens.
                _f = value;
                UpdateSeries();
            }
        }

        private double _d;
        public double D
        {
            get => _d;
            set
            {
                _d = value;
                UpdateSeries();
            }
        }

        private void UpdateSeries()
        {
            foreach (var item in CollectionData)
            {
                item.F = F;
                item.D = D;
                item.RecalcResults();
            }
        }

        /// <summary>
        /// Short series get the first ten time labels; long series also get the last four, fourteen
        /// in all.
        /// </summary>
        IEnumerable<string> SeriesTimes
        {
            get
            {
                yield return "0";
                yield return "1'";
                yield return "5'";
                yield return "15'";
                yield return "30'";
                yield return "1ч.";
                yield return "2ч.";
                yield return "4ч.";
                yield return "6ч.";
                yield return "8ч.";
                if (SeriesType == SeriesType.Short)
                    yield break;

                yield return "24ч.";
                yield return "48ч.";
                yield return "72ч.";
                yield return "120ч.";
            }
        }

        /// <summary>
        /// Событие оповещения об изменении серии
        /// </summary>
        public event Action ChangeMeasure;
        public event Action DelSeries;
        public event Action AddSeries;

        /// <summary>
        /// Загружает коллекцию серий
        /// </summary>
        public void LoadSeries( List<SeriesDataCollection> seriesCollection )
        {
            // The given list is kept by reference, so later Add and Remove calls edit the caller's
            // list.
            CollectionDataModel = seriesCollection;

            // Items are built lazily by Select, and each gets the current type, F and D before
            // LoadData runs.
            var items = seriesCollection.Select( series => new SeriesDataCollectionVM( series, Parent )
            {
                SeriesType = SeriesType,
                F = F,
                D = D
            } );
            foreach (var item in items)
            {
                item.ChangeMeasure += OnChangeMeasure;
                item.OnRemoveItem += OnRemoveItem;
                item.LoadData();
                CollectionData.Add( item );
            }
        }

        private void OnRemoveItem( SeriesDataCollectionVM obj )
        {
            // If the user declines the confirmation, neither list changes and no event is raised.
            if (!MsgSender.Question( string.Format(Resources.RemoveItem_Question, obj.Description) ))
                return;
            Parent.CopyObjStateBeforeEdit();
            // Both the wrapper and its model are removed so the two lists stay in step.
            CollectionData.Remove( obj );
            CollectionDataModel.Remove( obj.CollectionDataModel );
            DelSeries?.Invoke();
        }

        private void OnChangeMeasure()
        {
            ChangeMeasure?.Invoke();
        }

        /// <summary>
        /// Создает новую серию
        /// </summary>
        public void AddNewSeries( int seriesCount )
        {
            Parent.CopyObjStateBeforeEdit();
            // The new model gets one SeriesData per time label, each with only Time set.
            var seriesDataCollection = new SeriesDataCollection( SeriesTimes.Select( time => new SeriesData { Time = time } ).ToList() );
            CollectionDataModel.Add( seriesDataCollection );
            var series = new SeriesDataCollectionVM( seriesDataCollection, Parent )
            {
                SeriesType = SeriesType,
                SeriesNumber = seriesCount,
                F = F,
                D = D
            };
            series.ChangeMeasure += OnChangeMeasure;
            series.OnRemoveItem += OnRemoveItem;
            series.LoadData();
            CollectionData.Add( series );
            AddSeries?.Invoke();
        }
    }
}
