/*
 * Wraps one thermometry measurement for binding: Guid and Date come straight from the model. A
 * Date edit takes a copy of the whole thermometry through the parent's MakeCopy before writing,
 * then hands that copy to the parent so it can report the old state with the new one.
 */
using System;
using GalaSoft.MvvmLight;
using Sybedor.Holes.Thermometries;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Holes.Thermometries
{
    [UsedImplicitly( ImplicitUseTargetFlags.WithMembers )]
    public sealed class ThermometryMeasurementVM : ObservableObject
    {
        private readonly ThermometryVM _parentVM;
        private readonly ThermometryMeasurement _model;

        public ThermometryMeasurementVM( ThermometryMeasurement model, ThermometryVM parentVM )
        {
            _model = model;
            _parentVM = parentVM;
        }

        public Guid Guid
        {
            get { return _model.Id; }
        }

        public DateTime Date
        {
            get { return _model.Date; }
            set
            {
                var thermometryCopy = _parentVM.MakeCopy();
                // Only the calendar day counts. A value on the same day with a different time is
                // ignored, and the stored date keeps no time part.
                if( _model.Date.Date == value.Date )
                    return;

                _model.Date = value.Date;
                RaisePropertyChanged( () => Date );
                _parentVM.RaiseChanged( thermometryCopy );
            }
        }
    }
}
