/*
 * Edits a maximum-density-by-wetting experiment. A list of MeasureVM rows mirrors the model's
 * Measurements. Each row edit, insert or delete ends in OnChangeCollecton, which recalculates
 * results, rebuilds the null-air curve points and marks the experiment modified. Edits call
 * CopyObjStateBeforeEdit before changing the model so the previous state can be restored. The main
 * results are recalculated only outside manual mode. The large-particle results are also
 * recomputed whenever ContentParticles or DestinyParticles changes. The model is always fetched
 * through GetFunc, and most operations return early when it is null.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Properties;
using Geolog.ViewModels.Helpers;
using Sybedor.Experiments.MaxDensityWet;
using Sybedor.Experiments.MaxDensityWet.Data;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.Experiments.MaxDensityWet
{
    public sealed class MaxDensityWetExperimentVM : BaseExperimentProps<MaxDensityWetExperiment>, IAddRemoveCommands
    {
        /// <summary>
        /// Supplies the value passed to CreateNullAirMeasures. It is called on every null-air
        /// refresh, so a changed value is picked up on the next recalculation.
        /// </summary>
        private readonly Func<double?> _ps;

        public MaxDensityWetExperimentVM(Func<double?> getPs, Func<MaxDensityWetExperiment> getFunc, Action<MaxDensityWetExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            Measures = new ObservableCollection<MeasureVM>();
            NullAirResults = new ObservableCollection<NullAirResultVM>();
            _ps = getPs;
            // The lambdas call GetFunc each time they are read, so these result properties always
            // show the current experiment object rather than the one present at construction.
            MaxDensityDrySoil = new ExpResVmProp<MaxDensityWetExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().MaxDensityDrySoil, this, false);
            OptimalWet = new ExpResVmProp<MaxDensityWetExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().OptimalWet, this, false);
            MaxDensityDrySoilWithLargeParticles = new ExpResVmProp<MaxDensityWetExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().MaxDensityDrySoilWithLargeParticles, this, false);
            OptimalWetWithLargeParticles = new ExpResVmProp<MaxDensityWetExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().OptimalWetWithLargeParticles, this, false);
            InsertItemCmd = new RelayCommand(InsertNewItem);
            // The delete command stays disabled until CanDeleteItem allows it.
            DeleteItemCmd = new RelayCommand(DeleteItem, CanDeleteItem);
            // LoadExp runs last because UpdateResults touches the four result properties,
            // NullAirResults and _ps, all of which must already be assigned.
            LoadExp();
        }

        public IExpBaseResVmProps MaxDensityDrySoil { get; private set; }
        public IExpBaseResVmProps OptimalWet { get; private set; }
        public IExpBaseResVmProps MaxDensityDrySoilWithLargeParticles { get; private set; }
        public IExpBaseResVmProps OptimalWetWithLargeParticles { get; private set; }

        public double? ContentParticles
        {
            get { return GetFunc()?.ContentParticles; }
            set
            {
                var model = GetFunc();
                if (model == null)
                    return;
                // A value within 1e-07 of the stored one returns before the undo snapshot, so
                // re-entering 2.5 over 2.50000001 records no edit and does not mark the experiment
                // modified.
                if (MathUtils.Equals(model.ContentParticles, value, 1e-07)) return;
                CopyObjStateBeforeEdit();
                model.ContentParticles = value;
                // Only the large-particle pair depends on this input, so the main results are not
                // recomputed here.
                RecalcLargeParticlesResult();
                ModifyExperiment();
                RaisePropertyChanged(() => ContentParticles);
            }
        }

        public double? DestinyParticles
        {
            get { return GetFunc()?.DestinyParticles; }
            set
            {
                var model = GetFunc();
                if (model == null)
                    return;
                if (MathUtils.Equals(model.DestinyParticles, value, 1e-07)) return;
                CopyObjStateBeforeEdit();
                model.DestinyParticles = value;
                RecalcLargeParticlesResult();
                ModifyExperiment();
                RaisePropertyChanged(() => DestinyParticles);
            }
        }

        public ObservableCollection<MeasureVM> Measures { get; private set; }

        /// <summary>
        /// Drops the existing MeasureVM rows and recreates them from the current model, then
        /// recalculates.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            LoadExp();
        }

        /// <summary>
        /// Recomputes the large-particle results in the model and refreshes the two bound
        /// properties that show them.
        /// </summary>
        private void RecalcLargeParticlesResult()
        {
            var exp = GetFunc();
            if (exp == null)
                return;
            exp.CalcLargeParticlesResults();
            MaxDensityDrySoilWithLargeParticles.UpdateBindings();
            OptimalWetWithLargeParticles.UpdateBindings();
        }

        /// <summary>
        /// Common sink for row edits and for inserts and deletes: results first, then the modified
        /// flag.
        /// </summary>
        private void OnChangeCollecton()
        {
            UpdateResults();
            ModifyExperiment();
        }

        private ListCollectionView _collectionView;

        public ICollectionView CollectionView
        {
            get
            {
                // Created lazily over Measures. Its current item is the selection that insert and
                // delete act on.
                return _collectionView ?? (_collectionView = new ListCollectionView(Measures));
            }
        }

        public ObservableCollection<NullAirResultVM> NullAirResults { get; private set; }

        public ICommand InsertItemCmd { get; private set; }

        public ICommand DeleteItemCmd { get; private set; }

        private Measures ModelMeasures
        {
            get
            {
                var exp = GetFunc();
                return exp?.CollectionData;
            }
        }

        /// <summary>
        /// The new row goes into both the view list and the model list, using the current row and
        /// its model as anchors. Both lists therefore receive the item at corresponding places.
        /// </summary>
        private void InsertNewItem()
        {
            var collectionData = ModelMeasures;
            if (collectionData == null)
                return;
            CopyObjStateBeforeEdit();
            var newModel = new MeasureVM(this);
            newModel.ChangeMeasure += OnChangeCollecton;
            var currItem = CollectionView.CurrentItem as MeasureVM;
            
            AddItemToCollectionHelper.AddItem(newModel, Measures, currItem);
            AddItemToCollectionHelper.AddItem(newModel.ModelData, collectionData.Measurements, currItem?.ModelData);

            // Moves the selection forward by one position after the insert.
            CollectionView.MoveCurrentToNext();
            OnChangeCollecton();
        }

        private bool CanDeleteItem()
        {
            // At least one row must remain and a row must be selected: with a single row, delete
            // stays disabled.
            return Measures.Count > 1 && CollectionView.CurrentPosition != -1;
        }

        private void DeleteItem()
        {
            // The user is asked for confirmation before any snapshot or change is made.
            if (!MsgSender.Question(Resources.DeleteSelectedRecords, null))
                return;
            var currItem = CollectionView.CurrentItem as MeasureVM;
            if (currItem == null)
                return;
            CopyObjStateBeforeEdit();
            // The removed row is unsubscribed so later edits to it no longer trigger
            // recalculation.
            currItem.ChangeMeasure -= OnChangeCollecton;
            Measures.Remove(currItem);
            ModelMeasures?.Remove(currItem.ModelData);
            OnChangeCollecton();
        }

        private void UpdateNullAirMeasures()
        {
            // The null-air points are rebuilt from scratch each time, and left empty when the
            // experiment has no measures.
            NullAirResults.Clear();
            var measures = ModelMeasures;
            if (measures == null)
                return;
            // The value from _ps is passed as is, including null.
            foreach (var nullAirResultVm in measures.CreateNullAirMeasures(_ps()).Select(item => new NullAirResultVM { Model = item }))
            {
                NullAirResults.Add(nullAirResultVm);
            }
        }

        private void RecalcResults()
        {
            // Manual mode skips the whole recalculation, including the large-particle results that
            // this path would otherwise refresh.
            if (IsManual) return;
            var exp = GetFunc();
            if (exp == null)
                return;
            exp.CalcResults();
            MaxDensityDrySoil.UpdateBindings();
            OptimalWet.UpdateBindings();
            RecalcLargeParticlesResult();
        }

        private void LoadExp()
        {
            Measures.Clear();
            var measures = ModelMeasures;
            if (measures == null)
                return;
            foreach (var measureVm in measures.Measurements.Select(item => new MeasureVM(item, this)))
            {
                measureVm.ChangeMeasure += OnChangeCollecton;
                Measures.Add(measureVm);
            }
            UpdateResults();
        }

        private void UpdateResults()
        {
            // Results are recalculated before Measures is announced and before the null-air points
            // are rebuilt from the model.
            RecalcResults();
            RaisePropertyChanged(() => Measures);
            UpdateNullAirMeasures();
        }
    }
}
