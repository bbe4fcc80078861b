/*
 * Edits one water-content parallel: wet and dry soil weights plus tare data, with the result read
 * from the parallel's CalcResult. Weight setters skip unchanged values, snapshot through Parent
 * when one is present, announce the weight and the result, and raise ChangeMeasure for the owning
 * collection. Tare edits arrive through the TareDataVm callback and take the same path.
 */
using System;
using Common.Utils;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments.Swelling.Data.Base;
using Geolog.ViewModels.LabDevices;
using Geolog.ViewModels.LabDevices.Buksa;
using Sybedor.Experiments.Physical.WBase;
using Sybedor.LabDevices.Buksa;
using Geolog.ViewModels.Experiments.WaterContentInterfaces;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Experiments.Swelling.Data.W
{
    public sealed class WMeasureViewModel : BaseValidationVM, IMeasureViewModel<WParallel>, IWaterContentRecordVm
    {
        private WParallel _measurement;

        private void OnChangeMeasure()
        {
            var handler = ChangeMeasure;
            if (handler != null) handler();
        }

        private void TareDataChanged()
        {
            RaisePropertyChanged(PropertyNames.WaterContentResult);
            OnChangeMeasure();
        }

        [UsedImplicitly]
        public WMeasureViewModel() : this(new WParallel(), null) //for constructor without parameters
        { }

        IExpUndoProps Parent { get; set; }

        public WMeasureViewModel(WParallel measurement, IExpUndoProps parent)
        {
            Parent = parent;
            _measurement = measurement;
            // The tare model reads the parallel through a lambda, so it sees _measurement as
            // currently assigned, including after the Measurement setter replaces it.
            TareData = new TareDataVm<BuksaViewModel, BuksaTare, BuksaTare.BuksaData, WParallel>(() => _measurement, TareDataChanged, Parent);
        }

        public WParallel Measurement
        {
            get
            {
                return _measurement;
            }
            // Replacing the parallel raises no notifications.
            set { _measurement = value; }
        }

        public event Action ChangeMeasure;

        public ITareDataWithWeightVm<BuksaViewModel> TareData { get; private set; }

        #region water content
        public double? WetGroundWeight
        {
            get
            {
                return _measurement.WetGroundWeight;
            }

            set
            {
                if (MathUtils.Equals(_measurement.WetGroundWeight, value)) return;
                // Parent is null for instances from the parameterless constructor, so the snapshot
                // is skipped there.
                Parent?.CopyObjStateBeforeEdit();
                _measurement.WetGroundWeight = value;
                RaisePropertyChanged(PropertyNames.WetGroundWeight);
                RaisePropertyChanged(PropertyNames.WaterContentResult);
                OnChangeMeasure();
            }
        }

        public double? DryGroundWeight
        {
            get
            {
                return _measurement.DryGroundWeight;
            }

            set
            {
                if (MathUtils.Equals(_measurement.DryGroundWeight, value)) return;
                Parent?.CopyObjStateBeforeEdit();
                _measurement.DryGroundWeight = value;
                RaisePropertyChanged(PropertyNames.DryGroundWeight);
                RaisePropertyChanged(PropertyNames.WaterContentResult);
                OnChangeMeasure();
            }
        }
       

        /// <summary>
        /// Read from the parallel on each access; the weight and tare paths re-announce it after
        /// any input changes.
        /// </summary>
        public double? WaterContentResult => _measurement.CalcResult;
        #endregion

        static class PropertyNames
        {
            static PropertyNames()
            {
                WetGroundWeight = CommonHelpers.GetTypePropertyName<WMeasureViewModel>(i => i.WetGroundWeight);
                DryGroundWeight = CommonHelpers.GetTypePropertyName<WMeasureViewModel>(i => i.DryGroundWeight);
                WaterContentResult = CommonHelpers.GetTypePropertyName<WMeasureViewModel>(i => i.WaterContentResult);              
            }
            public static string WetGroundWeight { get; private set; }
            public static string DryGroundWeight { get; private set; }
            public static string WaterContentResult { get; private set; }
        }     
    }
}
