using System;
using System.Linq.Expressions;
using Common.Utils;
using GalaSoft.MvvmLight;
using Sybedor.Experiments.Mechanical.Thaw;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Thaw
{
    /// <summary>
    /// Edits one load step of a thaw compressibility test. Each setter ignores a change within
    /// 1e-07 of the current value, takes an undo snapshot through Parent, writes to the
    /// measurement, raises notifications and calls OnModify. The two indications and relative
    /// compression are exclusive inputs: entering an indication clears the stored compression, and
    /// entering a compression clears both indications. Parent, Data and Parameter must be assigned
    /// before the view model is used, as ListViewModel does after it creates the item with the
    /// parameterless constructor.
    /// </summary>
    public sealed class MeasurementViewModel : ViewModelBase, IListItemViewModel<Measurement, ThawExperiment>
    {
        public MeasurementViewModel(IExpUndoProps parent)
        {
            Parent = parent;
        }

        public MeasurementViewModel()
        {
            // Leaves Parent null, so any setter would fail until a Parent is assigned.
            Parent = null;
        }

        public IExpUndoProps Parent { get; set; }

        public double Load
        {
            get { return Measurement.Load; }
            set
            {
                if (MathUtils.Equals(Measurement.Load, value, 1e-07)) return;
                Parent.CopyObjStateBeforeEdit();
                Measurement.Load = value;
                Modify(() => Load);
            }
        }

        public double? Indication1
        {
            get { return Measurement.Indication1; }
            set
            {
                if (MathUtils.Equals(Measurement.Indication1, value, 1e-07)) return;
                Parent.CopyObjStateBeforeEdit();
                Measurement.Indication1 = value;
                // Drops a directly entered compression so that only indications remain as the
                // input; the getter then reports what GetRelativeCompression returns for the
                // parameter.
                Measurement.RelativeCompression = null;
                RaisePropertyChanged(() => IndicationAverage);
                Modify(() => RelativeCompression);
            }
        }

        public double? Indication2
        {
            get { return Measurement.Indication2; }
            set
            {
                if (MathUtils.Equals(Measurement.Indication2, value, 1e-07)) return;
                Parent.CopyObjStateBeforeEdit();
                Measurement.Indication2 = value;
                Measurement.RelativeCompression = null;
                RaisePropertyChanged(() => IndicationAverage);
                Modify(() => RelativeCompression);
            }
        }

        public double? IndicationAverage
        {
            // Computed from the measurement and the experiment parameter; it has no setter and is
            // only re-announced when an indication or the compression changes.
            get { return Measurement.GetIndicationAverage(Parameter); }
        }

        public double? RelativeCompression
        {
            get { return Measurement.GetRelativeCompression(Parameter); }
            set
            {
                if (MathUtils.Equals(Measurement.RelativeCompression, value, 1e-07)) return;
                Parent.CopyObjStateBeforeEdit();
                Measurement.RelativeCompression = value;
                // Both indications are cleared so that a typed compression is not mixed with older
                // readings; the UI is told about both.
                Measurement.Indication1 = null;
                Measurement.Indication2 = null;
                RaisePropertyChanged(() => Indication1);
                RaisePropertyChanged(() => Indication2);
                Modify(() => IndicationAverage);
            }
        }

        public Measurement Data { get; set; }

        /// <summary>
        /// Write-only from outside; the value is only read when the averages and the compression
        /// are computed.
        /// </summary>
        public ThawExperiment Parameter { private get; set; }
        public Action OnModify { private get; set; }

        private Measurement Measurement
        {
            get
            {
                // Fails loudly when the view model was never bound to a measurement, for example
                // after a failed insert.
                if (Data == null)
                    throw new InvalidOperationException("Результат замера для опыта по определению коэффициента сжимаемости при оттаивании не связан с данными. Удалите замер из таблицы и обратитесь к разработчикам.");
                return Data;
            }
        }

        private void Modify<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(propertyExpression);
            if (OnModify != null) OnModify();
        }
    }
}
