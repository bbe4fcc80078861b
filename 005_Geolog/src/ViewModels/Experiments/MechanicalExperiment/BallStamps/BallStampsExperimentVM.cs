/*
 * Presents a ball-stamp experiment for editing. Load, diameter and temperature are read from and
 * written to the experiment returned by GetFunc. Its long and short series lists are wrapped in
 * two SeriesCollectionVM instances, and this object is their undo parent. A change of load or
 * diameter is pushed into both collections, which recalculate their series. Measure edits,
 * additions and deletions arrive as events at OnChangeMeasure, which rebuilds the result table and
 * Ceq and marks the experiment modified. UpdateBindings reruns LoadExp with CanModify cleared, so
 * the reload is not reported as a modification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps.Data;
using Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps.Result;
using Sybedor.Experiments.Mechanical.BallStamps;
using Sybedor.Experiments.Mechanical.BallStamps.SeriesData;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps
{
    public sealed class BallStampsExperimentVM : BaseExperimentProps<BallStampsExperiment>
    {
        public BallStampsExperimentVM( Func<BallStampsExperiment> getFunc, Action<BallStampsExperiment> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc )
            : base( getFunc, setFunc, restoreExpFunc, modifyExpVmFunc )
        {
            // Ceq is created before LoadExp and SetResults because SetResults writes the
            // experiment result into it.
            Ceq = new ExpResVmProp<BallStampsExperiment>( getFunc, modifyExpVmFunc, () => GetFunc().Ceq, this );
            // While CanModify is false, events raised as the series are built only refresh results
            // and do not call ModifyExperiment.
            CanModify = false;
            LoadExp();
            CanModify = true;

            AddLongSeries = new RelayCommand( OnAddLongSeries );
            AddShortSeries = new RelayCommand( OnAddShortSeries );

            if(IsExist)
                SetResults();
        }

        private void OnAddShortSeries()
        {
            // The long and short models are passed together, not just those of the collection
            // being extended.
            ShortSeries.AddNewSeries( MathUtils.GetSeriesNumber( AllSeriesModels ) );
        }

        private void OnAddLongSeries()
        {
            LongSeries.AddNewSeries( MathUtils.GetSeriesNumber( AllSeriesModels ) );
        }

        private List<SeriesDataCollection> AllSeriesModels => LongSeries.CollectionDataModel.Concat( ShortSeries.CollectionDataModel ).ToList();

        /// <summary>
        /// Rows of the result table come from both collections merged and sorted by SeriesNumber,
        /// so long and short series interleave by number.
        /// </summary>
        private IOrderedEnumerable<SeriesDataCollectionVM> AllSeries => LongSeries.CollectionData.Concat( ShortSeries.CollectionData ).OrderBy( m => m.SeriesNumber );

        public SeriesCollectionVM LongSeries { get; set; }
        public SeriesCollectionVM ShortSeries { get; set; }

        public ResultViewModel[] ResultCollection { get; private set; }

        private bool CanModify { get; set; }

        public IExpBaseResVmProps Ceq { get; private set; }

        public double Temperature
        {
            get => GetFunc()?.Temperature ?? default;
            set
            {
                var exp = GetFunc();
                CopyObjStateBeforeEdit();
                if (exp == null || MathUtils.Equals( exp.Temperature, value ))
                    return;

                // Temperature is not pushed into the series, so unlike Load and Diameter it does
                // not call RefreshSeriesData.
                exp.Temperature = value;
                ModifyExperiment();
            }
        }

        public double Load
        {
            get => GetFunc()?.Load ?? default;
            set
            {
                var exp = GetFunc();
                if (exp == null || MathUtils.Equals( exp.Load, value ))
                    return;
                CopyObjStateBeforeEdit();

                exp.Load = value;
                // The new load reaches every series before ModifyExperiment, so recalculated
                // series results are in place when the change is reported.
                RefreshSeriesData();
                ModifyExperiment();
            }
        }

        private void RefreshSeriesData()
        {
            // Each of the four assignments triggers that collection's UpdateSeries, so every
            // series is recalculated twice on each call.
            LongSeries.D = Diameter;
            LongSeries.F = Load;
            ShortSeries.D = Diameter;
            ShortSeries.F = Load;
        }

        public double Diameter
        {
            get => GetFunc()?.Diameter ?? default;
            set
            {
                var exp = GetFunc();
                if (exp == null || MathUtils.Equals( exp.Diameter, value ))
                    return;
                CopyObjStateBeforeEdit();

                exp.Diameter = value;
                RefreshSeriesData();
                ModifyExperiment();
            }
        }

        public RelayCommand AddShortSeries { get; private set; }
        public RelayCommand AddLongSeries { get; private set; }

        private void LoadExp()
        {
            LongSeries = new SeriesCollectionVM
            {
                SeriesType = SeriesType.Long,
                F = Load,
                D = Diameter,
                Parent = this
            };
            LongSeries.ChangeMeasure += OnChangeMeasure;
            LongSeries.AddSeries += OnAddSeries;
            LongSeries.DelSeries += OnDelSeries;

            ShortSeries = new SeriesCollectionVM
            {
                SeriesType = SeriesType.Short,
                F = Load,
                D = Diameter,
                Parent = this
            };
            ShortSeries.ChangeMeasure += OnChangeMeasure;
            ShortSeries.AddSeries += OnAddSeries;
            ShortSeries.DelSeries += OnDelSeries;

            var exp = GetFunc();

            // Without an experiment the collections stay empty and CollectionDataModel stays
            // unset, so AddNewSeries needs an experiment to have been loaded.
            if (exp == null)
                return;

            // The collections keep the experiment's own lists, so series added or removed through
            // them change the experiment directly.
            LongSeries.LoadSeries( exp.LongSeries );
            ShortSeries.LoadSeries( exp.ShortSeries );
            LoadResults();
            RaisePropertyChanged( () => LongSeries );
            RaisePropertyChanged( () => ShortSeries );
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            CanModify = false;
            LoadExp();
            CanModify = true;
            SetResults();
        }

        private void OnAddSeries()
        {
            OnChangeMeasure();
        }

        private void OnDelSeries()
        {
            OnChangeMeasure();
        }

        private void OnChangeMeasure()
        {
            SetResults();
            if (CanModify)
                ModifyExperiment();
        }

        private void SetResults()
        {
            // In manual mode both the result table and Ceq are left as they are.
            if (IsManual)
                return;

            LoadResults();
            var exp = GetFunc();
            if (exp == null)
                return;

            Ceq.Result = exp.Result;
        }


        private void LoadResults()
        {
            // Long series take CeqInfinity straight from Result and have no Ceq8; short series
            // take Ceq8 from Result and CeqInfinity as Result times K, e.g. Result 2.0 and K 1.5
            // give 3.0.
            ResultCollection = AllSeries
               .Select( item => new ResultViewModel
               {
                   SeriesNum = item.SeriesNumber, K = item.K,
                   Ceq8 = !item.IsShort ? (double?) null : item.Result,
                   CeqInfinity = !item.IsShort ? item.Result : item.Result * item.K
               } ).ToArray();

            // ResultViewModel properties raise no notifications, so the whole array is replaced
            // and announced at once.
            RaisePropertyChanged( () => ResultCollection );
        }
    }
}
