/*
 * Binds one cell of the thermometry table: the temperature of one record for one measurement,
 * identified by MeasurementGuid. A real change copies the whole thermometry through the record's
 * Parent before writing. It then hands the copy to the record, which fires its Changed event and
 * refreshes Average.
 */
using System;
using Common.Utils;
using GalaSoft.MvvmLight;
using Sybedor.Holes.Thermometries;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Holes.Thermometries
{
    [UsedImplicitly( ImplicitUseTargetFlags.WithMembers )]
    public sealed class ThermometryTemperatureHolderVM : ObservableObject
    {
        private ThermometryRecordVM _parentVM;
        private readonly ThermometryTemperature _measurementModel;

        public ThermometryTemperatureHolderVM( ThermometryTemperature measurementModel, ThermometryRecordVM parentVM )
        {
            _parentVM = parentVM;
            _measurementModel = measurementModel;
        }

        public Guid MeasurementGuid
        {
            get { return _measurementModel.MeasurementId; }
        }

        public double? Temperature
        {
            get { return _measurementModel.Temperature; }
            [UsedImplicitly]
            set
            {
                // Differences below 0.0000001 count as no change. In that case no copy is made and
                // nothing is reported, and the record's Parent must be set for any larger change.
                if( MathUtils.Equals( _measurementModel.Temperature, value, 0.0000001 ) )
                    return;

                var thermometryCopy = _parentVM.Parent.MakeCopy();
                _measurementModel.Temperature = value;
                RaisePropertyChanged( () => Temperature );

                _parentVM.OnTemperatureChanged( thermometryCopy );
            }
        }
    }
}
