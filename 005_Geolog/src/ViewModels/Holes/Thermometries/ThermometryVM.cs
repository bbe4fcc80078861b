/*
 * The top-level view model for a hole's thermometry. It wraps a Thermometry model and mirrors it
 * as measurement view models and record view models, where each record holds one temperature
 * holder per measurement. Every edit, whether made here or bubbled up from a row, first takes a
 * copy of the model and then calls RaiseChanged. RaiseChanged fires Changed with that copy and the
 * live model, then fires RefreshPlot. Adding or deleting a measurement or a record updates the
 * model and the view model collections together, and Refresh swaps in a new model and rebuilds
 * both collections.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Common.Extensions;
using Geolog.Helpers.WeakEvents;
using GalaSoft.MvvmLight;
using Sybedor.Holes.Thermometries;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Holes.Thermometries
{
    [UsedImplicitly( ImplicitUseTargetFlags.WithMembers )]
    public sealed class ThermometryVM : ObservableObject
    {
        /// <summary>
        /// Changed passes the old copy and then the current model; the second argument is the live
        /// model itself.
        /// </summary>
        private readonly WeakEventImplAction<Thermometry, Thermometry> _changedHandler = new WeakEventImplAction<Thermometry, Thermometry>();

        private Thermometry _model;

        private readonly ObservableCollection<ThermometryMeasurementVM> _measurements;

        public Thermometry Model { get { return _model; } }

        public ThermometryVM( Thermometry model )
        {
            _model = model;
            RecordsColl = new ObservableCollection<ThermometryRecordVM>();
            _measurements = new ObservableCollection<ThermometryMeasurementVM>();

            foreach( var measurement in _model.Measurements )
            {
                _measurements.Add( new ThermometryMeasurementVM( measurement, this ) );
            }

            // Select is lazy, so each row view model is created as the loop below enumerates it.
            // The RecordModel setter does not read Parent, so the order of the two initializers
            // makes no difference.
            var recordVMs = _model.Records.Select( record => new ThermometryRecordVM
            {
                Parent = this,
                RecordModel = record,
            } );

            foreach( var recordVM in recordVMs )
            {
                recordVM.Changed += RaiseChanged;
                RecordsColl.Add( recordVM );
            }

            // Subscribed only after the first fill, so the adds above do not go through the
            // handler. Rows added later get their Changed wired by it.
            RecordsColl.CollectionChanged += Records_OnCollectionChanged;
            RaiseRefreshPlot();
        }

        /// <summary>
        /// Keeps Changed subscriptions in step with the rows: added rows are wired and removed rows
        /// unwired. Any change to the collection also redraws the plot.
        /// </summary>
        private void Records_OnCollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
            if( e.NewItems != null )
            {
                foreach( var item in e.NewItems.Cast<ThermometryRecordVM>() )
                {
                    item.Changed += RaiseChanged;
                }
            }

            if( e.OldItems != null )
            {
                foreach( var item in e.OldItems.Cast<ThermometryRecordVM>() )
                {
                    item.Changed -= RaiseChanged;
                }
            }

            RaiseRefreshPlot();
        }

        /// <summary>
        /// The copy taken before an edit and later passed to Changed as the old state.
        /// </summary>
        public Thermometry MakeCopy()
        {
            return _model.Clone();
        }

        public event Action<Thermometry, Thermometry> Changed
        {
            add { _changedHandler.AddSubscriber( value ); }
            remove { _changedHandler.RemoveSubscriber( value ); }
        }

        public ObservableCollection<ThermometryRecordVM> RecordsColl { get; private set; }

        public System.Collections.Specialized.INotifyCollectionChanged MeasurementsNotifyChanged
        { get { return _measurements; } }

        public System.Collections.Generic.IEnumerable<ThermometryMeasurementVM> Measurements
        { get { return _measurements; } }

        /// <summary>
        /// Public because measurement view models call it directly, and rows reach it through their
        /// Changed event.
        /// </summary>
        public void RaiseChanged( Thermometry oldThermometry )
        {
            _changedHandler.Invoke( oldThermometry, _model );
            RaiseRefreshPlot();
        }

        private readonly WeakEventImplAction<ThermometryVM> _refreshPlot = new WeakEventImplAction<ThermometryVM>();
        public event Action<ThermometryVM> RefreshPlot
        {
            add { _refreshPlot.AddSubscriber( value ); }
            remove { _refreshPlot.RemoveSubscriber( value ); }
        }

        private void RaiseRefreshPlot()
        {
            _refreshPlot.Invoke( this );
        }

        /// <summary>
        /// The new date is one day after the last measurement's date, or today when there are none;
        /// for example, a last date of the 10th gives the 11th. Every row's model must already hold
        /// a temperature with the new id after AddMeasurement, or First throws.
        /// </summary>
        public void AddNewMeasurement()
        {
            var thermometryCopy = MakeCopy();
            DateTime measureDate = _measurements.Any() ? _measurements.Last().Date.AddDays( 1 ) : DateTime.Today;
            var measurement = _model.AddMeasurement( measureDate );

            var measurementVM = new ThermometryMeasurementVM( measurement, this );
            foreach( var recordVM in RecordsColl )
            {
                var temperatureRecord = recordVM.RecordModel.Temperatures.First( i => i.MeasurementId == measurement.Id );
                recordVM.MeasurementValues.Add( new ThermometryTemperatureHolderVM( temperatureRecord, recordVM ) );
            }

            _measurements.Add( measurementVM );

            RaiseChanged( thermometryCopy );
        }

        /// <summary>
        /// Holders are removed from every row before the column itself. First throws when no
        /// measurement has this guid.
        /// </summary>
        public void DeleteMeasurement( Guid guid )
        {
            var thermometryCopy = MakeCopy();
            foreach( var recordVM in RecordsColl )
            {
                recordVM.MeasurementValues.RemoveAll( holderVM => holderVM.MeasurementGuid == guid );
            }

            _measurements.Remove( _measurements.First( i => i.Guid == guid ) );
            _model.RemoveMeasurement( guid );

            RaiseChanged( thermometryCopy );
        }

        /// <summary>
        /// Attaches a new model record to a row built with the parameterless constructor. It sets
        /// Parent if missing, adds a record to the model, and adds one holder per measurement in
        /// column order. The row itself is not added to RecordsColl here.
        /// </summary>
        public void InitNewrecord( ThermometryRecordVM newRecord )
        {
            if( newRecord.Parent == null )
                newRecord.Parent = this;

            var thermometryCopy = MakeCopy();
            var recordModel = _model.AddRecord();
            newRecord.RecordModel = recordModel;

            foreach( var measurementVM in Measurements )
            {
                newRecord.MeasurementValues.Add( new ThermometryTemperatureHolderVM( recordModel.Temperatures.First( i => i.MeasurementId == measurementVM.Guid ), newRecord ) );
            }

            RaiseChanged( thermometryCopy );
        }

        /// <summary>
        /// Removing the row fires CollectionChanged, which unwires its Changed event and redraws.
        /// RaiseChanged then reports the edit and redraws again once the model is updated.
        /// </summary>
        public void DeleteRecord( ThermometryRecordVM record )
        {
            var thermometryCopy = MakeCopy();
            RecordsColl.Remove( record );
            _model.RemoveRecord( record.RecordModel );
            RaiseChanged( thermometryCopy );
        }

        /// <summary>
        /// Handlers are detached from the old rows and from the collection before clearing, so
        /// Clear neither runs Records_OnCollectionChanged nor leaves old subscriptions behind. The
        /// collection handler is attached again after the rebuild, a single RefreshPlot follows,
        /// and no Changed event is raised.
        /// </summary>
        public void Refresh( Thermometry thermometry )
        {
            _model = thermometry;

            foreach( var thermometryRecordVm in RecordsColl )
            {
                thermometryRecordVm.Changed -= RaiseChanged;
            }

            RecordsColl.CollectionChanged -= Records_OnCollectionChanged;

            RecordsColl.Clear();
            _measurements.Clear();

            foreach( var measurement in _model.Measurements )
            {
                _measurements.Add( new ThermometryMeasurementVM( measurement, this ) );
            }

            var recordVMs = _model.Records.Select( record => new ThermometryRecordVM
            {
                RecordModel = record,
                Parent = this,
            } );

            foreach( var recordVM in recordVMs )
            {
                recordVM.Changed += RaiseChanged;
                RecordsColl.Add( recordVM );
            }

            RecordsColl.CollectionChanged += Records_OnCollectionChanged;
            RaiseRefreshPlot();
        }
    }
}
