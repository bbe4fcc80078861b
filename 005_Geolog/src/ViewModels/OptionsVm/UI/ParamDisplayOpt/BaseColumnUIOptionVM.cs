/*
 * Base view-model for one display column, wrapping a pair of parameter id and ColumnUI settings.
 * Id comes from the key, Color and Precision read and write the ColumnUI value directly, and
 * derived classes supply Description.
 */
using System.Collections.Generic;
using System.Windows.Media;
using GalaSoft.MvvmLight;
using Options.UI.ParamDisplayOpt;

namespace Geolog.ViewModels.OptionsVm.UI.ParamDisplayOpt
{
    public abstract class BaseColumnUIOptionVM<T> : ViewModelBase, IColumnUIOption
    {
        private readonly KeyValuePair<T, ColumnUI> _model;

        protected ColumnUI ColumnUI => _model.Value;
            
        protected BaseColumnUIOptionVM(KeyValuePair<T, ColumnUI> model)
        {
            _model = model;
        }

        public T Id => _model.Key;

        public abstract string Description { get; }

        public Color Color
        {
            get => _model.Value.Color;
            set
            {
                if (_model.Value.Color == value)
                    return;

                _model.Value.Color = value;
                RaisePropertyChanged(() => Color);
            }
        }

        /// <summary>
        /// Valid precision is 0 to 15 inclusive. For example, -1 and 16 are rejected.
        /// </summary>
        protected bool IsSetPrecision(int precision)
        {
            return precision >= 0 && precision <= 15;
        }

        public virtual int Precision
        {
            get => _model.Value.Precision;
            set
            {
                if (_model.Value.Precision != value && IsSetPrecision(value))
                    _model.Value.Precision = value;

                // Raised even when the value was rejected or unchanged, so bindings reread the
                // stored precision after an invalid entry such as 20.
                RaisePropertyChanged(() => Precision);
            }
        }
    }
}
