/*
 * Exposes one SeriesData record for editing as a row. The Time and Indicator setters ignore
 * unchanged values and let the parent IExpUndoProps copy its state before the model changes. They
 * then raise PropertyChanged and ChangeMeasure, and the owning collection uses ChangeMeasure to
 * recalculate.
 */
using System;

using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments.Mechanical.BallStamps.SeriesData;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps.Data
{
    public sealed class SeriesDataVM : BaseValidationVM
    {
        public SeriesDataVM(IExpUndoProps parent) : this(new SeriesData())
        {
            Parent = parent;
        }

        private IExpUndoProps Parent { get; set; }

        public SeriesDataVM(SeriesData seriesData)
        {
            SeriesData = seriesData;
        }

        public SeriesData SeriesData { get; set; }
        
        public event Action ChangeMeasure;
        private void NotifyParent()
        {
            ChangeMeasure?.Invoke();
        }

        public string Time
        {
            get => SeriesData.Time;
            set
            {
                if (SeriesData.Time == value)
                    return;
                Parent.CopyObjStateBeforeEdit();
                SeriesData.Time = value;
                RaisePropertyChanged(() => Time);
                NotifyParent();
            }
        }

        public double? Indicator
        {
            get => SeriesData.Indicator;
            set
            {
                // Nullable values that are equal within 1e-07 count as unchanged, so tiny input
                // noise triggers no state copy and no notification.
                if (global::Common.Utils.MathUtils.Equals(SeriesData.Indicator, value, 1e-07))
                    return;
                
                Parent.CopyObjStateBeforeEdit();
                SeriesData.Indicator = value;
                RaisePropertyChanged(() => Indicator);
                NotifyParent();
            }
        }

        /// <summary>
        /// Depth and Ceq are read-only here. After recalculating, the owning collection calls
        /// UpdateBindings on each row.
        /// </summary>
        public double? Depth => SeriesData.Depth;

        public double? Ceq => SeriesData.Ceq;
    }
}
