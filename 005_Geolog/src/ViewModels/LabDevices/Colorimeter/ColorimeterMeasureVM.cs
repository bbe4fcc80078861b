/*
 * Wraps one colorimeter measure, exposing concentration C and density D. Both write straight into
 * the model object and raise DataChanged on every set, even when the value is the same. No
 * PropertyChanged is raised, so views only see values that are re-read.
 */
namespace Geolog.ViewModels.LabDevices.Colorimeter
{
    using System;
    using JetBrains.Annotations;
    using Sybedor.LabDevices.Colorimeter;

    /// <summary>
    /// ViewModel Для хранения показаний измерений колориметра
    /// </summary>
    public sealed class ColorimeterMeasureVM
    {
        private readonly BaseColorimeterTare.Measure _measure;

        public event Action DataChanged;

        /// <summary>
        /// Конструктор используется для коллекции проб измерений
        /// </summary>
        [UsedImplicitly]
        public ColorimeterMeasureVM()
        {
            // Used when a row is created without a model, for example a new grid row; the
            // collection then inserts this fresh measure into its model list.
            _measure = new BaseColorimeterTare.Measure();
        }

        public ColorimeterMeasureVM(BaseColorimeterTare.Measure measure)
        {
            _measure = measure;
        }

        #region Public Properties

        /// <summary>
        /// измеренная концентрация
        /// </summary>
        public double C
        {
            get { return _measure.C; }
            set
            {
                _measure.C = value;
                DataChanged?.Invoke();
            }
        }

        /// <summary>
        /// дельта плотности, полученной при измерении
        /// </summary>
        public double D
        {
            get { return _measure.D; }
            set
            {
                _measure.D = value;
                DataChanged?.Invoke();
            }
        }

        #endregion Public Properties

        /// <summary>
        /// The wrapped measure instance itself, which the collection inserts into its model list at
        /// the row's index.
        /// </summary>
        public BaseColorimeterTare.Measure DataObject
        {
            get { return _measure; }
        }
    }
}
