/*
 * Represents one depth row of the thermometry table. It wraps a ThermometryRecord and keeps one
 * ThermometryTemperatureHolderVM for each of its temperatures in MeasurementValues. Edits flow
 * upward: a depth edit, or a temperature edit reported by a holder, fires Changed with a copy of
 * the thermometry taken before the edit, and ThermometryVM subscribes to that event. Any change to
 * MeasurementValues, and every temperature edit, raises a property change for Average so that
 * bound cells read it again.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Common.Utils;
using Geolog.Helpers.WeakEvents;
using GalaSoft.MvvmLight;
using Sybedor.Holes.Thermometries;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Holes.Thermometries
{
    [UsedImplicitly( ImplicitUseTargetFlags.WithMembers )]
    public sealed class ThermometryRecordVM : ObservableObject
    {
        private ThermometryRecord _recordModel;
        private ThermometryVM _parentVM;
        /// <summary>
        /// Backs the Changed event; invoking it passes the copy taken before the edit to each
        /// subscriber.
        /// </summary>
        private readonly WeakEventImplAction<Thermometry> _changedHandler = new WeakEventImplAction<Thermometry>();

        [UsedImplicitly( ImplicitUseTargetFlags.WithMembers )]
        public ThermometryVM Parent
        {
            get { return _parentVM; }
            set { _parentVM = value; }
        }

        /// <summary>
        /// Setting the model rebuilds MeasurementValues from its temperatures. Each Clear and Add
        /// raises CollectionChanged and so an Average notification. The value must not be null,
        /// because its Temperatures are read at once.
        /// </summary>
        public ThermometryRecord RecordModel
        {
            get { return _recordModel; }
            set
            {
                _recordModel = value;
                MeasurementValues.Clear();
                foreach( var temperature in _recordModel.Temperatures )
                {
                    MeasurementValues.Add( new ThermometryTemperatureHolderVM( temperature, this ) );
                }
            }
        }

        public event Action<Thermometry> Changed
        {
            add { _changedHandler.AddSubscriber( value ); }
            remove { _changedHandler.RemoveSubscriber( value ); }
        }

        /// <summary>
        /// Parameterless so the row can be created empty. Parent and RecordModel stay unset until
        /// something such as ThermometryVM.InitNewrecord supplies them, and Depth must not be used
        /// before then.
        /// </summary>
        [UsedByDataGridNewRow]
        public ThermometryRecordVM()
        {
            MeasurementValues = new ObservableCollection<ThermometryTemperatureHolderVM>();
            MeasurementValues.CollectionChanged += MeasurementValuesOnCollectionChanged;
        }

        private void MeasurementValuesOnCollectionChanged( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
        {
            UpdateAverage();
        }

        public double Depth
        {
            get { return RecordModel.Depth; }
            set
            {
                // The copy is taken before TrySetDepth, so it still holds the old depth. When the
                // model rejects the value, no notification or Changed event follows.
                var thermometryCopy = _parentVM.MakeCopy();
                if( RecordModel.TrySetDepth( value ) == false )
                    return;

                RaisePropertyChanged( () => Depth );
                NotifyParentAboutChange( thermometryCopy );
            }
        }

        /// <summary>
        /// Null while no record model is attached; otherwise whatever the model's Mean returns.
        /// </summary>
        public double? Average
        {
            get
            {
                if( RecordModel == null )
                    return null;

                return RecordModel.Mean();
            }
        }

        public void OnTemperatureChanged( Thermometry oldThermometry )
        {
            NotifyParentAboutChange( oldThermometry );
            UpdateAverage();
        }

        private void NotifyParentAboutChange( Thermometry oldThermometry )
        {
            _changedHandler.Invoke( oldThermometry );
        }

        private void UpdateAverage()
        {
            RaisePropertyChanged( () => Average );
        }

        public ObservableCollection<ThermometryTemperatureHolderVM> MeasurementValues { get; private set; }
    }
}
