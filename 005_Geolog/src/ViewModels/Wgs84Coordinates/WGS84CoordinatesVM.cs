/*
 * View model that edits a WGS84 position as latitude and longitude, each in decimal form and in
 * degrees, minutes and seconds. Every setter follows the same sequence: a value equal to the
 * current one is ignored, otherwise it is passed to the model's TrySet method. Changed is raised
 * only when the model accepts the value, and then all eight properties are re-announced. Readers
 * therefore always see what the model holds, and rejected input is replaced by the stored value.
 * Refresh swaps in another model object and re-announces all properties without raising Changed.
 */
using System;
using GalaSoft.MvvmLight;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Sybedor.Common;
using Common.Utils;

namespace Geolog.ViewModels.Wgs84Coordinates
{
    public sealed class WGS84CoordinatesVM : ObservableObject
    {
        /// <summary>
        /// Not readonly because Refresh replaces it with another model instance.
        /// </summary>
        private Sybedor.Common.WGS84Coordinates _model;

        /// <summary>
        /// Changed reports only accepted edits; property change notifications are raised separately
        /// by UpdateBindings.
        /// </summary>
        private readonly WeakEventImplAction _changedHandler = new WeakEventImplAction();

        public event Action Changed
        {
            add => _changedHandler.AddSubscriber(value);
            remove => _changedHandler.RemoveSubscriber(value);
        }

        private void RaiseChanged()
        {
            _changedHandler.Invoke();
        }

        public WGS84CoordinatesVM(Sybedor.Common.WGS84Coordinates model)
        {
            _model = model;
        }

        public double? LatitudeDegrees
        {
            get => _model.LatitudeDegrees;
            set
            {
                // MathUtils.Equals compares the nullable values; when they are equal, the setter
                // returns before touching the model or raising any notification.
                if (MathUtils.Equals(_model.LatitudeDegrees, value))
                {
                    return;
                }

                // Changed is raised only for an accepted value, but UpdateBindings below runs even
                // when the model rejects it, so the field shows the model's value again.
                if (_model.TrySetLatitudeDegrees(value))
                {
                    RaiseChanged();
                }
                UpdateBindings();
            }
        }
        public double? LatitudeMinutes
        {
            get => _model.LatitudeMinutes;
            set
            {
                if (MathUtils.Equals(_model.LatitudeMinutes, value))
                {
                    return;
                }

                if (_model.TrySetLatitudeMinutes(value))
                {
                    RaiseChanged();
                }
                UpdateBindings();
            }
        }

        public double? LatitudeSeconds
        {
            get => _model.LatitudeSeconds;
            set
            {
                if (MathUtils.Equals(_model.LatitudeSeconds, value))
                {
                    return;
                }

                if (_model.TrySetLatitudeSeconds(value))
                {
                    RaiseChanged();
                }
                UpdateBindings();
            }
        }

        public double? LatitudeDecimal
        {
            get => _model.LatitudeDecimals;
            set
            {
                if (MathUtils.Equals(_model.LatitudeDecimals, value))
                {
                    return;
                }

                if (_model.TrySetLatitudeDecimals(value))
                {
                    RaiseChanged();
                }
                UpdateBindings();
            }
        }

        public double? LongitudeDecimal
        {
            get => _model.LongitudeDecimal;
            set
            {
                if (MathUtils.Equals(_model.LongitudeDecimal, value))
                {
                    return;
                }

                // Example: with LongitudeDecimal at 30.5, setting 30.5 again does nothing. Setting
                // a value the model refuses leaves Changed silent, and the bindings are re-raised
                // so the field shows 30.5 again.
                if (_model.TrySetLongitudeDecimals(value))
                {
                    RaiseChanged();
                }
                UpdateBindings();
            }
        }

        public double? LongitudeDegrees
        {
            get => _model.LongitudeDegrees;
            set
            {
                if (MathUtils.Equals(_model.LongitudeDegrees, value))
                {
                    return;
                }

                if (_model.TrySetLongitudeDegrees(value))
                {
                    RaiseChanged();
                }
                UpdateBindings();
            }
        }

        public double? LongitudeMinutes
        {
            get => _model.LongitudeMinutes;
            set
            {
                if (MathUtils.Equals(_model.LongitudeMinutes, value))
                {
                    return;
                }

                if (_model.TrySetLongitudeMinutes(value))
                {
                    RaiseChanged();
                }
                UpdateBindings();
            }
        }

        public double? LongitudeSeconds
        {
            get => _model.LongitudeSeconds;
            set
            {
                if (MathUtils.Equals(_model.LongitudeSeconds, value))
                {
                    return;
                }

                if (_model.TrySetLongitudeSeconds(value))
                {
                    RaiseChanged();
                }
                UpdateBindings();
            }
        }

        private void UpdateBindings()
        {
            // должны быть у пользователя только обновлены все поля. Чтобы не было только что введённых значений.

            RaisePropertyChanged(() => LongitudeDecimal);
            // All eight properties are raised, longitude first and then latitude, whichever one
            // was set.
            RaisePropertyChanged(() => LongitudeDegrees);
            RaisePropertyChanged(() => LongitudeMinutes);
            RaisePropertyChanged(() => LongitudeSeconds);

            RaisePropertyChanged(() => LatitudeDecimal);
            RaisePropertyChanged(() => LatitudeDegrees);
            RaisePropertyChanged(() => LatitudeMinutes);
            RaisePropertyChanged(() => LatitudeSeconds);
        }

        public void Refresh(Sybedor.Common.WGS84Coordinates wgs84Coordinates)
        {
            // Changed is not raised here; bindings are only told to read from the new model.
            _model = wgs84Coordinates;
            UpdateBindings();
        }
    }
}
