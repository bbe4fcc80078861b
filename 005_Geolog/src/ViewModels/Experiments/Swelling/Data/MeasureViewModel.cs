/*
 * Presents one swelling measurement, taken at one pressure P, for editing: ring data, dry and wet
 * indicator readings, Eswo, soil weights and the water content Wsw. Each setter follows the same
 * sequence: skip an unchanged value, take an undo snapshot through Parent, write to the Measure,
 * announce the property and those derived from it, then raise ChangeMeasure so the owning
 * collection revalidates. Some inputs replace one another: a directly entered Eswo clears both
 * indicator readings and vice versa, and a manual Wsw clears both soil weights and vice versa. A
 * nested WMeasuresViewModel over the measure's wet parallels supplies the ByBuksa water content,
 * and its commands and view are re-exposed here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments.Swelling.Data.Base;
using Geolog.ViewModels.Experiments.Swelling.Data.W;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.LabDevices.Ring;
using Geolog.ViewModels.Experiments.WaterContentInterfaces;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.Calculates;
using Sybedor.Experiments.Swelling.Base;
using Sybedor.Experiments.Swelling.Data;

namespace Geolog.ViewModels.Experiments.Swelling.Data
{
    public sealed class MeasureViewModel : BaseValidationVM, IMeasureViewModel<Measure>, IExperimentWithParallelsVM, IParallelCollectionVM, IAddRemoveCommands
    {
        private Measure _measure;
        private SwellWetType _waterContentCalcType;
        
        /// <summary>
        /// Called after a whole ring's data is copied in; every property that reads DeviceData,
        /// plus Eswo and Wsw, is re-announced together, then ChangeMeasure fires once.
        /// </summary>
        private void RiseRingTareChanged()
        {
            RaisePropertyChanged(PropertyNames.RingName);
            RaisePropertyChanged(PropertyNames.RingHeight);
            RaisePropertyChanged(PropertyNames.Eswo);
            RaisePropertyChanged(PropertyNames.RingWeight);
            RaisePropertyChanged(PropertyNames.Wsw);
            OnChangeMeauserment();
        }

        public MeasureViewModel(IExpUndoProps parent) : this(new Measure(), parent) { }

        IExpUndoProps Parent { get; set; }


        
        public MeasureViewModel(Measure measure, IExpUndoProps parent)
        {
            Parent = parent;
            Measurement = measure;
        }

        public MeasureViewModel() : this(new Measure(), null) //for constructor without parameters
        {
        }

        #region IMeasureRecordViewModel

        private void OnChangeWetCollection()
        {
            RaisePropertyChanged(PropertyNames.Wsw);
            RaisePropertyChanged(PropertyNames.ManualResult);
            OnChangeMeauserment();
        }

        public Measure Measurement
        {
            get
            {
                return _measure;
            }
            // The wet-parallels collection is rebuilt before UpdateBindings runs, so anything read
            // there already sees the new measure's wet data.
            set
            {
                _measure = value;
                LoadWetMeasurement();
                UpdateBindings();
            }
        }

        /// <summary>
        /// The getter is private; the ByRing branch of Wsw invokes it without a null check, so it
        /// must be assigned before Wsw is read with that method. MeasuresViewModel assigns it when
        /// it creates each record.
        /// </summary>
        public Func<double?> GetNaturalWaterContent { private get; set; }
#endregion

        #region helpers
        private void LoadWetMeasurement()
        {
            // A new collection is built for each measure and subscribed before Load, so a default
            // parallel that Load adds to an empty list already reaches OnChangeWetCollection.
            WetMeasurementCollection = new WMeasuresViewModel(_measure.WetCollection, Parent);
            WetMeasurementCollection.ChangeCollection += OnChangeWetCollection;
            WetMeasurementCollection.Load();
        }

        public event Action ChangeMeasure;

        private void OnChangeMeauserment()
        {
            var handler = ChangeMeasure;
            if (handler != null) handler();
        }
        #endregion

        #region public properties

        public WMeasuresViewModel WetMeasurementCollection { get; private set; }
       

        #region ring argement
        /// <summary>
        /// Works only as a picker: the getter always returns null, and a chosen ring's DataObject
        /// is passed to DeviceData.CopyData after a snapshot; null is ignored.
        /// </summary>
        public RingViewModel SelectedRingVm
        {
            get
            {
                return null;
            }
            set
            {
                if (value == null)
                    return;
                Parent.CopyObjStateBeforeEdit();
                _measure.DeviceData.CopyData(value.DataObject);
                RiseRingTareChanged();
            }
        }

        public string RingName
        {
            get
            {
                return _measure.DeviceData.Name;
            }
            set
            {
                // Plain string comparison; an unchanged name takes no snapshot and raises nothing.
                if (_measure.DeviceData.Name == value) return;
                Parent.CopyObjStateBeforeEdit();
                _measure.DeviceData.Name = value;                    
                RaisePropertyChanged(PropertyNames.RingName);

                OnChangeMeauserment();
            }
        }

        public double? RingHeight
        {
            get
            {
                return _measure.DeviceData.Height;
            }
            set
            {
                // MathUtils.Equals gates the snapshot, so re-entering the same number leaves undo
                // history untouched.
                if (MathUtils.Equals(_measure.DeviceData.Height, value)) return;
                Parent.CopyObjStateBeforeEdit();
                _measure.DeviceData.Height = value;
                RaisePropertyChanged(PropertyNames.RingHeight);
                RaisePropertyChanged(PropertyNames.Eswo);
                OnChangeMeauserment();
            }
        }

        public double? RingWeight
        {
            get
            {
                return _measure.DeviceData.Weight;
            }
            set
            {               
                if (MathUtils.Equals(_measure.DeviceData.Weight, value)) return;
                Parent.CopyObjStateBeforeEdit();
                _measure.DeviceData.Weight = value;
                RaisePropertyChanged(PropertyNames.RingWeight);
                // Wsw is re-announced because both ring-based methods pass RingWeight into their
                // calculation.
                RaisePropertyChanged(PropertyNames.Wsw);
                OnChangeMeauserment();
            }
        }
        #endregion

        /// <summary>
        /// Nullable ToString gives an empty string when P has no value, so the header then shows no
        /// number; a value is formatted with the current culture.
        /// </summary>
        public  string HeaderText => "Для давления " + P.ToString() + " МПа";
       

        public double? P
        {
            get
            {
                return _measure.P;
            }

            set
            {
                if (MathUtils.Equals(_measure.P, value)) return;
                Parent.CopyObjStateBeforeEdit();
                _measure.P = value;
                RaisePropertyChanged(PropertyNames.P);
                // HeaderText is built from P, so it is re-announced with it.
                RaisePropertyChanged(PropertyNames.HeaderText);
                OnChangeMeauserment();
            }
        }

        public double? DryIndicator
        {
            get
            {
                return _measure.DryIndicator;
            }

            set
            {
                if (MathUtils.Equals(_measure.DryIndicator, value)) return;
                Parent.CopyObjStateBeforeEdit();
                _measure.DryIndicator = value;
                // An indicator reading and a directly entered Eswo exclude each other: entering
                // either reading discards the stored Eswo.
                _measure.Eswo = null;
                RaisePropertyChanged(PropertyNames.DryIndicator);
                RaisePropertyChanged(PropertyNames.Eswo);
                OnChangeMeauserment();
            }
        }

        public double? WetIndicator
        {
            get
            {
                return _measure.WetIndicator;
            }

            set
            {
                if (MathUtils.Equals(_measure.WetIndicator, value)) return;
                Parent.CopyObjStateBeforeEdit();
                _measure.WetIndicator = value;
                _measure.Eswo = null;
                RaisePropertyChanged(PropertyNames.WetIndicator);
                RaisePropertyChanged(PropertyNames.Eswo);
                OnChangeMeauserment();
            }
        }

        public double? WetGroundWeight
        {
            get
            {
                return _measure.WetGroundWeight;
            }

            set
            {
                if (MathUtils.Equals(_measure.WetGroundWeight, value)) return;
                Parent.CopyObjStateBeforeEdit();
                _measure.WetGroundWeight = value;
                // Clearing the manual water content lets Wsw fall back to the method chosen by
                // WaterContentCalcType.
                _measure.WswManual = null;
                RaisePropertyChanged(PropertyNames.WetGroundWeight);
                RaisePropertyChanged(PropertyNames.Wsw); 
                OnChangeMeauserment();
            }
        }

        public double? DryGroundWeight
        {
            get
            {
                return _measure.DryGroundWeight;
            }

            set
            {
                if (MathUtils.Equals(_measure.DryGroundWeight, value)) return;
                Parent.CopyObjStateBeforeEdit();
                _measure.DryGroundWeight = value;
                _measure.WswManual = null;
                RaisePropertyChanged(PropertyNames.DryGroundWeight);
                RaisePropertyChanged(PropertyNames.Wsw);
                OnChangeMeauserment();
            }
        }

        public double? Eswo
        {
            get
            {
                return _measure.Eswo;
            }
            set
            {
                if (MathUtils.Equals(_measure.Eswo, value))
                    return;

                Parent.CopyObjStateBeforeEdit();

                _measure.Eswo = value;
                // The reverse of the indicator setters: a direct Eswo drops both readings.
                _measure.DryIndicator = null;
                _measure.WetIndicator = null;
                RaisePropertyChanged(PropertyNames.DryIndicator);
                RaisePropertyChanged(PropertyNames.WetIndicator);
                RaisePropertyChanged(PropertyNames.Eswo);
                OnChangeMeauserment();
            }
        }

        public double? Wsw
        {
            get
            {
                // A stored manual value wins whatever method is selected.
                if (_measure.WswManual.HasValue) return _measure.WswManual;
                // The ring method uses the ring weight, both soil weights and the natural water content
                // from the delegate.
                if (WaterContentCalcType == SwellWetType.ByRing) return Calc.WAfterTest(RingWeight, DryGroundWeight, WetGroundWeight, GetNaturalWaterContent());
                // ManualResult is the manual wet result or, when that is empty, the average of the
                // wet parallels.
                if (WaterContentCalcType == SwellWetType.ByBuksa) return ManualResult;
                // Note the argument order here: wet weight comes before dry weight, the reverse of
                // the ByRing call.
                if (WaterContentCalcType == SwellWetType.ByRingWithDrying) return Calc.WAfterSwellWithDrying(RingWeight, WetGroundWeight, DryGroundWeight);
                // Any other method yields no value.
                return null;
            }
            set
            {
                if (MathUtils.Equals(_measure.WswManual, value)) return;
                Parent.CopyObjStateBeforeEdit();
                _measure.WswManual = value;
                // The weights are dropped so the manual value is the only input left; editing
                // either weight later clears it again.
                _measure.DryGroundWeight = null;
                _measure.WetGroundWeight = null;
                RaisePropertyChanged(PropertyNames.Wsw);
                RaisePropertyChanged(PropertyNames.DryGroundWeight);
                RaisePropertyChanged(PropertyNames.WetGroundWeight);
                OnChangeMeauserment();
            }
        }

        /// <summary>
        /// Held only in this view model, not in the Measure; MeasuresViewModel sets it. The setter
        /// takes no snapshot and raises no ChangeMeasure, it only re-announces Wsw.
        /// </summary>
        public SwellWetType WaterContentCalcType
        {
            get { return _waterContentCalcType; }
            set
            {
                _waterContentCalcType = value;
                RaisePropertyChanged(PropertyNames.Wsw);
            }
        }
        #endregion

        /// <summary>
        /// Each rule passes only when the value is present and at least 0; e.g. an empty RingHeight
        /// fails just as -1 does, while 0 passes. Eswo, Wsw, the indicators and the ring name get
        /// no rule here.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();
            rules.Add(new DelegateRule(CommonHelpers.GetInstancePropertyName(() => RingHeight),
                                        Resources.Experiment_Swelling_Data_RingHeightRule,
                                        () => RingHeight.HasValue && MathUtils.GreaterEqual(RingHeight.Value, 0)));

            rules.Add(new DelegateRule(CommonHelpers.GetInstancePropertyName(() => RingWeight),
                           Resources.Experiment_Swelling_Data_RingWeightRule,
                           () => RingWeight.HasValue && MathUtils.GreaterEqual(RingWeight.Value, 0)));

            rules.Add(new DelegateRule(CommonHelpers.GetInstancePropertyName(() => P),
                          Resources.Experiment_Swelling_Data_PRule,
                          () => P.HasValue && MathUtils.GreaterEqual(P.Value, 0)));

            rules.Add(new DelegateRule(CommonHelpers.GetInstancePropertyName(() => WetGroundWeight),
                                        Resources.Experiment_Swelling_Data_WetSoilWeightRule,
                                        () => WetGroundWeight.HasValue && MathUtils.GreaterEqual(WetGroundWeight.Value, 0)));

            rules.Add(new DelegateRule(CommonHelpers.GetInstancePropertyName(() => DryGroundWeight),
                                        Resources.Experiment_Swelling_Data_DrySoilWeightRule,
                                        () => DryGroundWeight.HasValue && MathUtils.GreaterEqual(DryGroundWeight.Value, 0)));

            return rules;
        }

       /// <summary>
       /// These forward to whichever wet collection is present at each read, so after Measurement
       /// is replaced they return the new collection's commands and view.
       /// </summary>
       public ICommand InsertItemCmd
       {
           get { return WetMeasurementCollection.InsertItemCmd; }
       }

       public ICommand DeleteItemCmd
       {
           get { return WetMeasurementCollection.DeleteItemCmd; }
       }

       public ICollectionView CollectionView
       {
           get { return WetMeasurementCollection.CollectionView; }
       }

       public RelayCommand NextParallel => WetMeasurementCollection.Next;


       public RelayCommand PreviousParallel => WetMeasurementCollection.Previous;

       public double? ManualResult
       {
           get
           {
               // E.g. with no manual entry and parallels averaging 24.5 the result is 24.5; a
               // manual 30 overrides it.
               return Measurement.WetResultManual ?? WetMeasurementCollection.W;
           }
           // No equality check: every assignment snapshots and notifies, even with the same value;
           // assigning null returns to the parallels' average.
           set
           {
               Parent.CopyObjStateBeforeEdit();
               Measurement.WetResultManual = value;
               RaisePropertyChanged(PropertyNames.Wsw);
               RaisePropertyChanged(PropertyNames.ManualResult);
               RaisePropertyChanged(PropertyNames.IsManual);
               OnChangeMeauserment();
           }
       }

       /// <summary>
       /// True exactly when a manual wet result is stored.
       /// </summary>
       public bool IsManual => Measurement.WetResultManual.HasValue;

       /// <summary>
       /// Names are taken once from expression lambdas, so the notification strings follow property
       /// renames.
       /// </summary>
       static class PropertyNames
        {
            static PropertyNames()
            {
                RingName = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.RingName);
                RingHeight = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.RingHeight);
                RingWeight = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.RingWeight);
                DryGroundWeight = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.DryGroundWeight);
                WetGroundWeight = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.WetGroundWeight);
                Eswo = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.Eswo);
                Wsw = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.Wsw);
                WetIndicator = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.WetIndicator);
                DryIndicator = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.DryIndicator);
                P = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.P);
                HeaderText = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.HeaderText);

                ManualResult = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.ManualResult);
                IsManual = CommonHelpers.GetTypePropertyName<MeasureViewModel>(i => i.IsManual);
            }

            public static string RingName { get; private set; }
            public static string RingHeight { get; private set; }
            public static string RingWeight { get; private set; }
            public static string DryGroundWeight { get; private set; }
            public static string WetGroundWeight { get; private set; }
            public static string Eswo { get; private set; }
            public static string Wsw { get; private set; }
            public static string WetIndicator { get; private set; }
            public static string DryIndicator { get; private set; }

            public static string P { get; private set; }

            public static string HeaderText { get; private set; }

            public static string ManualResult { get; private set; }

            public static string IsManual { get; private set; }
        }     
    }
}
