/*
 * Keeps a soil sample's consolidation test model in step with its screen: the readings table, the
 * compression device and ring tare, the tangent and line points, and four results computed by the
 * square-root-of-time and log-of-time methods. Each edit first calls CopyObjStateBeforeEdit,
 * writes into the model that GetFunc returns, and then runs a fixed chain: refresh the readings
 * table, raise the plot events, re-raise the computed values and recompute the results. Every
 * setter and handler ends with RaiseExperimentChanged, which calls ModifyExperiment only while a
 * model exists. The four results are recomputed from the model's values unless IsManual is set.
 */
using Common.Data;
using CommonModel;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels.ImportHelpers;
using Geolog.ViewModels.LabDevices.Compress;
using Geolog.ViewModels.LabDevices.Ring;
using Geolog.ViewModels.Probes;
using Sybedor.Experiments.Mechanical.Consolidation;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.LabDevices.DeformationCorrection;
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Experiments;
using XmlInteroperation;
using XmlInteroperation.ImportErrors;

// ReSharper disable ExplicitCallerInfoArgument

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation
{
    public sealed class ConsolidationExperimentVM : BaseExperimentProps<ConsolidationExperiment>
    {
        #region prop/set
       
        /// <summary>
        /// Null when GetFunc is null or returns no experiment.
        /// </summary>
        public ConsolidationExperiment DataObject => GetFunc?.Invoke();

        #region ExpandImage
        /// <summary>
        /// These starting sizes are the same collapsed size that the two expand commands return to.
        /// </summary>
        public double PlotWidth { get; set; } = 365;
        public double PlotHeight { get; set; } = 300;
        #endregion

        /// <summary>
        /// The four result properties are built before LoadData, because LoadData calls
        /// UpdateResultTable and that writes to their Result values.
        /// </summary>
        public ConsolidationExperimentVM(Func<ConsolidationExperiment> getFunc, Action<ConsolidationExperiment> setFunc, Action<Guid, Type> restoreExpFunc,
            Action<IExpUndoProps> modifyExpVmFunc,
            SoilProbeVM parentProbe) : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            ImportXmlCmd = new RelayCommand<object>(ImportXmlCmd_Execute);

            FirstPlotExpandCmd = new RelayCommand(FirstPlotExpandCmd_Execute);
            SecondPlotExpandCmd = new RelayCommand(SecondPlotExpandCmd_Execute);

            // The result lambdas below read ParentProbe only when they run, so assigning it after
            // the commands still comes before any read.
            ParentProbe = parentProbe;
            InsertRow = new RelayCommand(InsertRow_Execute, InsertRow_CanExecute);
            DeleteRows = new RelayCommand(DeleteRows_Execute, DeleteRows_CanExecute);

            Action<SoilProbeParams> paramChangedAction = ConsolidationParamChanged;

            // Each result wrapper reads its value from the parent probe's consolidation data and
            // calls ConsolidationParamChanged with its own SoilProbeParams value when that value
            // changes.
            ConsolSqrtTimeCnu = new SoilExpResVmProp<ConsolidationExperiment>(getFunc, modifyExpVmFunc,
                () => ParentProbe.DataObject.Consolidation.ConsolSqrtTimeCnu,
                this, SoilProbeParams.ConsolSqrtTimeCnu, paramChangedAction);

            ConsolSqrtTimeKf = new SoilExpResVmProp<ConsolidationExperiment>(getFunc, modifyExpVmFunc,
                () => ParentProbe.DataObject.Consolidation.ConsolSqrtTimeKf,
                this, SoilProbeParams.ConsolSqrtTimeKf, paramChangedAction);

            ConsolLgCnu = new SoilExpResVmProp<ConsolidationExperiment>(getFunc, modifyExpVmFunc,
                () => ParentProbe.DataObject.Consolidation.ConsolLgCnu,
                this, SoilProbeParams.ConsolLgCnu, paramChangedAction);

            ConsolLgCalpha = new SoilExpResVmProp<ConsolidationExperiment>(getFunc, modifyExpVmFunc,
                () => ParentProbe.DataObject.Consolidation.ConsolLgCalpha,
                this, SoilProbeParams.ConsolLgCalpha, paramChangedAction);

            LoadData();

            // When the experiment exists, LoadData's UpdateResultTable has already run these four
            // updates; calling them again here still leaves the results set after construction.
            if (IsExist)
            {
                UpdateSqrtTimeCnuResults();
                UpdateSqrtTimeKfResults();
                UpdateLgCnuResults();
                UpdateLgCalphaResults();
            }
        }

        /// <summary>
        /// Refreshes one result wrapper's bindings and then recomputes that result. Any other
        /// value, ConsolSqrtTimeKf included, falls through and does nothing.
        /// </summary>
        private void ConsolidationParamChanged(SoilProbeParams param)
        {
            switch (param)
            {
                case SoilProbeParams.ConsolSqrtTimeCnu:
                    ConsolSqrtTimeCnu.UpdateBindings();
                    UpdateSqrtTimeCnuResults();
                    break;
                case SoilProbeParams.ConsolLgCnu:
                    ConsolLgCnu.UpdateBindings();
                    UpdateLgCnuResults();
                    break;
                case SoilProbeParams.ConsolLgCalpha:
                    ConsolLgCalpha.UpdateBindings();
                    UpdateLgCalphaResults();
                    break;
            }
        }

        /// <summary>
        /// Only the ConsolTable value has an effect; every other AdditionalSoilParams value is
        /// ignored.
        /// </summary>
        public void UpdateParams(AdditionalSoilParams param)
        {
            if (param == AdditionalSoilParams.ConsolTable)
                UpdateTable();
        }

        public IExpBaseResVmProps ConsolSqrtTimeCnu { get; set; }

        public IExpBaseResVmProps ConsolSqrtTimeKf { get; set; }
        public IExpBaseResVmProps ConsolLgCnu { get; set; }

        public IExpBaseResVmProps ConsolLgCalpha { get; set; }

        public SoilProbeVM ParentProbe { get; } 

        public ConsolidationExperimentTableVM ConsolidationExperimentTable { get; private set; }

        /// <summary>
        /// Builds a new sequence on each read that pairs every enum value with its GetDescription
        /// text, in the order Enum.GetValues returns them.
        /// </summary>
        public IEnumerable<Tuple<ProbeStartingStateNames, string>> ProbeStartingStateTypes
        {
            get
            {
                return from ProbeStartingStateNames state in Enum.GetValues(typeof(ProbeStartingStateNames))
                    select new Tuple<ProbeStartingStateNames, string>(state, state.GetDescription());
            }
        }

        /// <summary>
        /// Write-only. The model gets a clone of the chosen device's data, not the device object
        /// itself. A null device or a device with no data changes nothing.
        /// </summary>
        public CompressViewModel CompressDevice
        {
            set
            {
                var expProps = GetFunc.Invoke();
                if (expProps == null || value?.DataObject == null) return;
                CopyObjStateBeforeEdit();
                expProps.CompressDevice = value.DataObject.CloneData();
                UpdateTable();
                OnConsolidationExpChanged();
                OnConsolidationFirstTangentChanged();
                OnConsolidationSecondTangentChanged();
                OnConsolidationSecondLineChanged();
                OnConsolidationSecondIntersectChanged();
                UpdateResultTable();
                RaiseExperimentChanged();
            }
        }

        /// <summary>
        /// On an empty string the device's correction table is cleared and the whole recompute
        /// chain runs. The name is then set to the empty string as well. A null value returns
        /// before any change.
        /// </summary>
        public string CompressDeviceName
        {
            get { return GetFunc.Invoke()?.CompressDevice.Name; }
            set
            {
                var expProps = GetFunc.Invoke();
                if (expProps == null || value == null) return;
                if (value == "")
                {
                    CopyObjStateBeforeEdit();
                    expProps.CompressDevice.DeformationCorrectionTable.Clear();
                    UpdateTable();
                    OnConsolidationExpChanged();
                    OnConsolidationFirstTangentChanged();
                    OnConsolidationSecondTangentChanged();
                    OnConsolidationSecondLineChanged();
                    OnConsolidationSecondIntersectChanged();
                    UpdateResultTable();
                    RaiseExperimentChanged();
                }
                expProps.CompressDevice.Name = value;
            }
        }

        /// <summary>
        /// Equals with the 0.0000001 argument serves as the no-change check, so writing an equal
        /// value skips the snapshot and the recompute.
        /// </summary>
        public double? Load
        {
            get { return GetFunc.Invoke()?.Load; }
            set
            {
                if (GetFunc.Invoke().Load.Equals(value, 0.0000001)) return;
                CopyObjStateBeforeEdit();
                // The load feeds the readings table, so UpdateTable runs before the plot events
                // and the result table read the new values.
                DataObject.Load = value;
                UpdateTable();
                OnConsolidationExpChanged();
                OnConsolidationFirstTangentChanged();
                OnConsolidationSecondTangentChanged();
                OnConsolidationSecondLineChanged();
                OnConsolidationSecondIntersectChanged();
                UpdateResultTable();
                RaisePropertyChanged(() => Load);
                RaiseExperimentChanged();
            }
        }

        /// <summary>
        /// Besides the usual chain, the three Cnu and Kf updates run directly. ConsolSqrtTimeft is
        /// raised next to T because this setter is where T changes.
        /// </summary>
        public double? T
        {
            get { return GetFunc.Invoke()?.T; }
            set
            {
                if (GetFunc.Invoke().T.Equals(value, 0.0000001)) return;
                CopyObjStateBeforeEdit();
                DataObject.T = value;
                OnConsolidationExpChanged();
                RaisePropertyChanged(() => T);
                RaisePropertyChanged(() => ConsolSqrtTimeft);
                OnConsolidationFirstTangentChanged();
                OnConsolidationSecondTangentChanged();
                OnConsolidationSecondLineChanged();
                OnConsolidationSecondIntersectChanged();
                UpdateResultTable();
                UpdateSqrtTimeCnuResults();
                UpdateSqrtTimeKfResults();
                UpdateLgCnuResults();
                RaiseExperimentChanged();
            }
        }

        /// <summary>
        /// The filtration mode changes ConsolLgh and ConsolSqrtTimeh, the heights that the Cnu
        /// formulas square, so both are raised before the results are recomputed.
        /// </summary>
        public bool IsTwoWayFiltration
        {
            get { return GetFunc.Invoke()?.IsTwoWayFiltration ?? false; }
            set
            {
                if (Equals(GetFunc.Invoke().IsTwoWayFiltration, value)) return;
                CopyObjStateBeforeEdit();
                DataObject.IsTwoWayFiltration = value;
                OnConsolidationExpChanged();
                RaisePropertyChanged(() => IsTwoWayFiltration);
                RaisePropertyChanged(() => ConsolLgh);
                RaisePropertyChanged(() => ConsolSqrtTimeh);
                OnConsolidationFirstTangentChanged();
                OnConsolidationSecondTangentChanged();
                OnConsolidationSecondLineChanged();
                OnConsolidationSecondIntersectChanged();
                UpdateSqrtTimeCnuResults();
                UpdateSqrtTimeKfResults();
                UpdateLgCnuResults();
                RaiseExperimentChanged();
            }
        }

        /// <summary>
        /// Returns the model's list itself, not a copy, so edits made through the binding change
        /// the device stored in the model.
        /// </summary>
        public List<DeformationCorrectionItem> DeviceCorrections
        {
            get { return GetFunc.Invoke()?.CompressDevice.DeformationCorrectionTable; }
        }

        /// <summary>
        /// Write-only. Stores a clone of the ring's data; a null ring or one with no data is
        /// ignored. The readings table is not refreshed here, unlike Ring1Height.
        /// </summary>
        public RingViewModel RingTare1
        {
            set
            {
                var expProps = GetFunc.Invoke();
                if (expProps == null || value?.DataObject == null) return;
                expProps.RingTare = value.DataObject.CloneData();
                OnConsolidationExpChanged();
                OnConsolidationFirstTangentChanged();
                OnConsolidationSecondTangentChanged();
                OnConsolidationSecondLineChanged();
                OnConsolidationSecondIntersectChanged();
                UpdateResultTable();
                RaisePropertyChanged(() => Ring1Height);
                RaiseExperimentChanged();
            }
        }

        public string Ring1Name
        {
            get { return GetFunc.Invoke()?.RingTare.Name; }
            set
            {
                var expProps = GetFunc.Invoke();
                if (expProps == null || value == null) return;
                CopyObjStateBeforeEdit();
                // This branch is reached only on an empty string, because null has already
                // returned. It drops the whole ring tare; the model's RingTare getter then makes
                // a new, empty ring, so later reads of RingTare.Name or RingTare.Height give null.
                if (string.IsNullOrEmpty(value))
                {
                    expProps.RingTare = null;
                    OnConsolidationExpChanged();
                    OnConsolidationFirstTangentChanged();
                    OnConsolidationSecondTangentChanged();
                    OnConsolidationSecondLineChanged();
                    OnConsolidationSecondIntersectChanged();
                    UpdateResultTable();
                    RaisePropertyChanged(() => Ring1Height);
                    RaiseExperimentChanged();
                    return;
                }
                expProps.RingTare.Name = value;
            }
        }

        public double? Ring1Height
        {
            // Returns null when there is no experiment, and also when the ring has no height.
            get { return GetFunc.Invoke()?.RingTare.Height; }
            set
            {
                var expProps = GetFunc.Invoke();
                if (expProps == null) return;
                // RingTare needs no null check: the model's getter makes an empty ring when
                // there is none.
                if (expProps.RingTare.Height.Equals(value, 0.0000001)) return;
                CopyObjStateBeforeEdit();
                // The ring height is used by the readings table and by the Cnu and Kf results, so
                // the table refresh comes before the plot events and the result updates.
                expProps.RingTare.Height = value;
                OnConsolidationExpChanged();
                UpdateTable();
                OnConsolidationFirstTangentChanged();
                OnConsolidationSecondTangentChanged();
                OnConsolidationSecondLineChanged();
                OnConsolidationSecondIntersectChanged();
                UpdateResultTable();
                UpdateSqrtTimeCnuResults();
                UpdateSqrtTimeKfResults();
                UpdateLgCnuResults();
                RaisePropertyChanged(() => Ring1Height);
                RaiseExperimentChanged();
            }
        }
        /// <summary>
        /// Like DeviceCorrections, this is the model's live list and not a copy.
        /// </summary>
        public List<DeformationCorrectionItem> Ring1Corrections
        {
            get { return GetFunc.Invoke()?.RingTare.DeformationCorrectionTable; }
        }

        /// <summary>
        /// Each epsilon setter compares with a plain Equals, so any different value, however small,
        /// counts as a change.
        /// </summary>
        public double? EpsilonFirstTangent
        {
            get { return GetFunc.Invoke()?.EpsilonFirstTangent; }
            set
            {
                if (Equals(GetFunc.Invoke().EpsilonFirstTangent, value)) return;
                CopyObjStateBeforeEdit();
                DataObject.EpsilonFirstTangent = value;
                // Only the first tangent's plot event fires; the second tangent and the
                // intersection are left alone.
                OnConsolidationFirstTangentChanged();
                RaisePropertyChanged(() => EpsilonFirstTangent);
                UpdateResultTable();
                RaiseExperimentChanged();
            }
        }

        public double? EpsilonSecondTangent
        {
            get { return GetFunc.Invoke()?.EpsilonSecondTangent; }
            set
            {
                if (Equals(GetFunc.Invoke().EpsilonSecondTangent, value)) return;
                CopyObjStateBeforeEdit();
                DataObject.EpsilonSecondTangent = value;
                // The intersection is raised together with the second tangent because it depends
                // on that tangent.
                OnConsolidationSecondTangentChanged();
                OnConsolidationSecondIntersectChanged();
                RaisePropertyChanged(() => EpsilonSecondTangent);
                UpdateResultTable();
                RaiseExperimentChanged();
            }
        }

        public double? EpsilonSecondConsolStart
        {
            get { return GetFunc.Invoke()?.EpsilonSecondConsolStart; }
            set
            {
                if (Equals(GetFunc.Invoke().EpsilonSecondConsolStart, value)) return;
                CopyObjStateBeforeEdit();
                DataObject.EpsilonSecondConsolStart = value;
                // The start and end points feed both the second line event and the intersection
                // event, so both fire.
                OnConsolidationSecondLineChanged();
                OnConsolidationSecondIntersectChanged();
                RaisePropertyChanged(() => EpsilonSecondConsolStart);
                UpdateResultTable();
                RaiseExperimentChanged();
            }
        }

        public double? EpsilonSecondConsolEnd
        {
            get { return GetFunc.Invoke()?.EpsilonSecondConsolEnd; }
            set
            {
                if (Equals(GetFunc.Invoke().EpsilonSecondConsolEnd, value)) return;
                CopyObjStateBeforeEdit();
                DataObject.EpsilonSecondConsolEnd = value;
                OnConsolidationSecondLineChanged();
                OnConsolidationSecondIntersectChanged();
                RaisePropertyChanged(() => EpsilonSecondConsolEnd);
                UpdateResultTable();
                RaiseExperimentChanged();
            }
        }

        #region SqrtTimeTable

        /// <summary>
        /// These getters only read values that the model computes. Callers learn of changes through
        /// UpdateResultTable's notifications.
        /// </summary>
        public double? ConsolSqrtTimeEpsilon90
        {
            get { return GetFunc.Invoke()?.ConsolSqrtTimeEpsilon90; }
        }

        public double? ConsolSqrtTimeEpsilon100
        {
            get { return GetFunc.Invoke()?.ConsolSqrtTimeEpsilon100; }
        }

        public double? ConsolSqrtTimet90
        {
            get { return GetFunc.Invoke()?.ConsolSqrtTimet90; }
        }

        public double? ConsolSqrtTimet100
        {
            get { return GetFunc.Invoke()?.ConsolSqrtTimet100; }
        }

        public double? ConsolSqrtTimeT90
        {
            get { return GetFunc.Invoke()?.ConsolSqrtTimeT90; }
        }

        public double? ConsolSqrtTimeft
        {
            get { return GetFunc.Invoke()?.ConsolSqrtTimeft; }
        }

        public double? ConsolSqrtTimeh
        {
            get { return GetFunc.Invoke()?.ConsolSqrtTimeh; }
        }

        public double? ConsolSqrtTimed
        {
            get { return GetFunc.Invoke()?.ConsolSqrtTimed; }
        }

        public double? SqrtTangentStartX
        {
            get { return GetFunc.Invoke()?.SqrtTangentStartX; }
        }

        #endregion

        #region LgTimeTable

        /// <summary>
        /// Like the square-root table, these values come from the model and are re-announced by
        /// UpdateResultTable.
        /// </summary>
        public double? ConsolLgT50
        {
            get { return GetFunc.Invoke()?.ConsolLgT50; }
        }

        public double? ConsolLgh
        {
            get { return GetFunc.Invoke()?.ConsolLgh; }
        }

        public double? ConsolLgt50
        {
            get { return GetFunc.Invoke()?.ConsolLgt50; }
        }

        public double? ConsolLgt100
        {
            get { return GetFunc.Invoke()?.ConsolLgt100; }
        }

        public double? ConsolLgD0
        {
            get { return GetFunc.Invoke()?.ConsolLgD0; }
        }

        public double? ConsolLgEpsilon50
        {
            get { return GetFunc.Invoke()?.ConsolLgEpsilon50; }
        }

        public double? ConsolLgEpsilon100
        {
            get { return GetFunc.Invoke()?.ConsolLgEpsilon100; }
        }

        public double? ConsolLgEpsilont1
        {
            get { return GetFunc.Invoke()?.ConsolLgEpsilont1; }
        }

        public double? ConsolLgEpsilont2
        {
            get { return GetFunc.Invoke()?.ConsolLgEpsilont2; }
        }

        /// <summary>
        /// Raised at the end of UpdateLgCalphaResults, so the view reads it after Calpha is
        /// recomputed.
        /// </summary>
        public double? ConsolLgAlpha
        {
            get { return GetFunc.Invoke()?.ConsolLgAlpha; }
        }

        public double? ConsolLgt1
        {
            get { return GetFunc.Invoke()?.ConsolLgt1; }
        }

        public double? ConsolLgt2
        {
            get { return GetFunc.Invoke()?.ConsolLgt2; }
        }

        #endregion

        #endregion

        #region commands

        public RelayCommand InsertRow { get; }

        /// <summary>
        /// Insertion needs exactly one selected row as the anchor.
        /// </summary>
        private bool InsertRow_CanExecute()
        {
            return ConsolidationExperimentTable.SelectionData.HasSingleSelection;
        }

        private void InsertRow_Execute()
        {
            var currentSelection = ConsolidationExperimentTable.SelectionData.SingleSelected;
            var index = ConsolidationExperimentTable.DataCollection.IndexOf(currentSelection);
            var newItem = new ConsolidationExperimentTableItem();
            // The new item goes into both the model list and the view list at the same index, one
            // place after the selected row.
            ConsolidationExperimentTable.CollectionModel.Insert(index + 1, newItem);
            ConsolidationExperimentTable.DataCollection.Insert(index + 1, 
                new ConsolidationExperimentTableItemVM(newItem, ConsolidationExperimentTable));
            // The inserted model is looked up again by reference, so the time is set on the row's
            // own object.
            var newModelIndex = ConsolidationExperimentTable.CollectionModel.IndexOf(newItem);
            var model = ConsolidationExperimentTable.CollectionModel[newModelIndex];
            // With both neighbours present the new time is their midpoint: 100 and 300 give 200.
            // With only a previous row it is that row's time plus 600000000; with only a next row
            // it is that row's time minus 600000000. With neither neighbour the time is left as it
            // is.
            if (model.PrevItem != null && model.NextItem != null)
                model.Time = (model.PrevItem.Time + model.NextItem.Time) / 2;
            else if (model.PrevItem != null)
                model.Time = model.PrevItem.Time + 600000000;
            else if (model.NextItem != null)
                model.Time = model.NextItem.Time - 600000000;
        }

        public RelayCommand DeleteRows { get; }

        /// <summary>
        /// Asks the user first; a negative answer leaves every row in place.
        /// </summary>
        private void DeleteRows_Execute()
        {
            if (!MsgSender.Question(Properties.Resources.DeleteSelectedMeasurements_Question)) return;
            // The selection is copied to an array first, because removing rows can change the live
            // selection while the loop runs.
            var rows = ConsolidationExperimentTable.SelectionData.Selected.ToArray();
            foreach (var vm in rows)
            {
                ConsolidationExperimentTable.DataCollection.Remove(vm);
            }
        }

        private bool DeleteRows_CanExecute()
        {
            return ConsolidationExperimentTable.SelectionData.HasSelection;
        }

        #endregion

        #region methods

        /// <summary>
        /// Does nothing before the experiment exists or before LoadData has created the table.
        /// </summary>
        private void UpdateTable()
        {
            if (IsExist)
                ConsolidationExperimentTable?.UpdateTable();
        }

        /// <summary>
        /// пересчет расчетной таблицы
        /// </summary>
        private void UpdateResultTable()
        {
            // Both Cnu updates run before the Kf update, because Kf reads
            // ConsolSqrtTimeCnu.Result. Calpha is then recomputed and ConsolLgAlpha is raised.
            if (IsExist)
            {
                RaisePropertyChanged(() => ConsolSqrtTimeft);
                RaisePropertyChanged(() => ConsolSqrtTimeEpsilon90);
                RaisePropertyChanged(() => ConsolSqrtTimeEpsilon100);
                RaisePropertyChanged(() => ConsolSqrtTimeT90);
                RaisePropertyChanged(() => ConsolSqrtTimet90);
                RaisePropertyChanged(() => ConsolSqrtTimet100);
                RaisePropertyChanged(() => ConsolSqrtTimeh);
                UpdateSqrtTimeCnuResults();
                UpdateSqrtTimeKfResults();
                RaisePropertyChanged(() => ConsolLgD0);
                RaisePropertyChanged(() => ConsolLgEpsilon50);
                RaisePropertyChanged(() => ConsolLgEpsilon100);
                RaisePropertyChanged(() => ConsolLgt1);
                RaisePropertyChanged(() => ConsolLgt2);
                RaisePropertyChanged(() => ConsolLgEpsilont1);
                RaisePropertyChanged(() => ConsolLgEpsilont2);
                RaisePropertyChanged(() => ConsolLgt50);
                RaisePropertyChanged(() => ConsolLgt100);
                RaisePropertyChanged(() => ConsolLgh);
                RaisePropertyChanged(() => ConsolLgT50);
                UpdateLgCalphaResults();
                UpdateLgCnuResults();
            }
        }

        /// <summary>
        /// Runs all four updates when the mode flips. Turning manual mode on stops these updates
        /// from writing, so the existing values stay as they are.
        /// </summary>
        protected override void OnIsManualChanged()
        {
            UpdateSqrtTimeCnuResults();
            UpdateSqrtTimeKfResults();
            UpdateLgCnuResults();
            UpdateLgCalphaResults();
        }

        /// <summary>
        /// The result is T90 × h² / t90 × ft. For example T90 = 0.848, h = 10, t90 = 4 and ft = 1
        /// give 0.848 × 100 / 4 = 21.2. Any null input makes the lifted nullable arithmetic return
        /// null.
        /// </summary>
        private void UpdateSqrtTimeCnuResults()
        {
            if (IsManual) return;
            ConsolSqrtTimeCnu.Result = (((ConsolSqrtTimeT90 * (ConsolSqrtTimeh * ConsolSqrtTimeh)) / ConsolSqrtTimet90) * ConsolSqrtTimeft);
        }

        /// <summary>
        /// Uses the Cnu result that is already stored, so it must run after
        /// UpdateSqrtTimeCnuResults.
        /// </summary>
        private void UpdateSqrtTimeKfResults()
        {
            if (IsManual) return;

            const double kKpa = 60;
            // For example, Cnu = 20 and d = 0.5 give 20 × 60 × 0.001 × 0.5 = 0.6 on top. With a
            // start X of 0.1 and ε90 = 0.3 the divisor is 1 + 0.4 / 2 = 1.2, so the result is 0.5.
            ConsolSqrtTimeKf.Result = (ConsolSqrtTimeCnu.Result * kKpa * 0.001 * ConsolSqrtTimed) /
                                         (1 + (SqrtTangentStartX + ConsolSqrtTimeEpsilon90)/ 2);

        }

        private void UpdateLgCnuResults()
        {
            if (IsManual) return;

            // The result is T50 × h² / t50. For example T50 = 0.197, h = 10 and t50 = 2 give 9.85.
            // A null input gives null, and a t50 of zero follows double division.
            ConsolLgCnu.Result = (ConsolLgT50 * (ConsolLgh * ConsolLgh)) / ConsolLgt50;
        }

        private void UpdateLgCalphaResults()
        {
            if (IsManual) return;

            // The result is the slope of strain over log10 of time. For example t1 = 10, t2 = 100,
            // ε1 = 0.02 and ε2 = 0.03 give 0.01 / 1 = 0.01. Without both times the result is null.
            // If either strain is null, the lifted subtraction also makes it null.
            ConsolLgCalpha.Result = ConsolLgt1 != null && ConsolLgt2 != null
                ? (ConsolLgEpsilont2 - ConsolLgEpsilont1) / (Math.Log10(ConsolLgt2.Value) - Math.Log10(ConsolLgt1.Value))
                : null;
            RaisePropertyChanged(() => ConsolLgAlpha);
        }

        /// <summary>
        /// Called by the table when its rows change. CalcTangents runs before the tangent events,
        /// so listeners read the new tangent values.
        /// </summary>
        private void OnConsolidationExperimentTableChanged(object sender, EventArgs eventArgs)
        {
            OnConsolidationExpChanged();

            DataObject.CalcTangents();
            OnConsolidationFirstTangentChanged();
            OnConsolidationSecondTangentChanged();
            OnConsolidationSecondLineChanged();
            OnConsolidationSecondIntersectChanged();

            UpdateResultTable();
            RaiseExperimentChanged();
        }

        private void RaiseExperimentChanged()
        {
            if (GetFunc.Invoke() == null) return;
            ModifyExperiment();
        }

        /// <summary>
        /// Rebuilds the table view model from the model and then re-raises the device, ring and
        /// table properties and the plot events.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            LoadData();
            UpdateData();
        }

        private void LoadData()
        {
            var expProps = GetFunc.Invoke();
            if (expProps == null) return;

            // A new table view model is made on each call. Its event is subscribed further down,
            // so this view model receives change events from this new table.
            ConsolidationExperimentTable = new ConsolidationExperimentTableVM(this);
           
            // A missing item list is replaced with an empty one, so RefreshTable gets a list and
            // not null.
            if (expProps.ConsolidationExperimentTable.ConsolidationExperimentTableItems == null)
                expProps.ConsolidationExperimentTable.ConsolidationExperimentTableItems =
                    new List<ConsolidationExperimentTableItem>();

            // The model is linked to the parent probe's data before the table is filled.
            expProps.SetProbeLink(ParentProbe.DataObject);

            ConsolidationExperimentTable.RefreshTable(expProps.ConsolidationExperimentTable.ConsolidationExperimentTableItems);

            ConsolidationExperimentTable.ConsolidationExperimentTableChanged += OnConsolidationExperimentTableChanged;

            UpdateResultTable();
        }

        private void UpdateData()
        {
            RaisePropertyChanged(() => CompressDeviceName);
            RaisePropertyChanged(() => Ring1Name);
            RaisePropertyChanged(() => Ring1Height);
            RaisePropertyChanged(() => ConsolidationExperimentTable);

            OnConsolidationExpChanged();
            OnConsolidationFirstTangentChanged();
            OnConsolidationSecondTangentChanged();
            OnConsolidationSecondLineChanged();
            OnConsolidationSecondIntersectChanged();
            UpdateResultTable();
        }

        /// <summary>
        /// Adding is ignored when the experiment already exists; otherwise the base adds it and the
        /// table starts with one empty row.
        /// </summary>
        protected override void OnAddExperiment()
        {
            if (IsExist) return;
            base.OnAddExperiment();
            AddDefault();
        }

        protected override void OnDeleteExperiment()
        {
            if (!IsExist) return;
            CopyObjStateBeforeEdit();
            var expProps = GetFunc.Invoke();

            // Setting a name to null returns at the setter's null check, while Ring1Height = 0
            // goes through the height setter and its recompute chain.
            CompressDeviceName = null;
            Ring1Name = null;
            Ring1Height = 0;
            // The model's table is dropped only after the height setter has run, and
            // base.OnDeleteExperiment runs last.
            expProps.ConsolidationExperimentTable = null;
            RaisePropertyChanged(() => ConsolidationExperimentTable);
            OnConsolidationExpChanged();
            RaiseExperimentChanged();
            base.OnDeleteExperiment();
        }

        /// <summary>
        /// All five events are raised only when a subscriber exists and
        /// ConsolidationExperimentTable is not null. Each is raised with the current model values.
        /// </summary>
        public event Action<ConsolidationExperimentTableVM> ConsolidationExperimentChanged;

        public event Action<double?> ConsolidationFirstTangentChanged;

        public event Action<double?> ConsolidationSecondTangentChanged;

        public event Action<double?, double?> ConsolidationSecondLineChanged;

        public event Action ConsolidationSecondIntersectChanged;

        private void OnConsolidationExpChanged()
        {
            // ReSharper disable once UseNullPropagation
            if (ConsolidationExperimentChanged != null && ConsolidationExperimentTable != null)
                ConsolidationExperimentChanged(ConsolidationExperimentTable);
        }

        private void OnConsolidationFirstTangentChanged()
        {
            // The handler is copied to a local first, so it cannot change between the null check
            // and the call.
            Action<double?> handler = ConsolidationFirstTangentChanged;
            // ReSharper disable once UseNullPropagation
            if (handler != null && ConsolidationExperimentTable != null)
                handler(EpsilonFirstTangent);
        }

        private void OnConsolidationSecondTangentChanged()
        {
            var handler = ConsolidationSecondTangentChanged;
            // ReSharper disable once UseNullPropagation
            if (handler != null && ConsolidationExperimentTable != null)
                handler(EpsilonSecondTangent);
        }

        private void OnConsolidationSecondLineChanged()
        {
            var handler = ConsolidationSecondLineChanged;
            // ReSharper disable once UseNullPropagation
            if (handler != null && ConsolidationExperimentTable != null)
                handler(EpsilonSecondConsolStart, EpsilonSecondConsolEnd);
        }

        private void OnConsolidationSecondIntersectChanged()
        {
            var handler = ConsolidationSecondIntersectChanged;
            // ReSharper disable once UseNullPropagation
            if (handler != null && ConsolidationExperimentTable != null)
                handler();
        }

        /// <summary>
        /// Seeds a new experiment with exactly one empty readings row.
        /// </summary>
        private void AddDefault()
        {
            var newItems = new List<ConsolidationExperimentTableItem>
            {
                new ConsolidationExperimentTableItem()
            };
            ConsolidationExperimentTable.LoadConsolidationExperimentTable(newItems);
        }

        public RelayCommand<object> ImportXmlCmd { get; }
        private void ImportXmlCmd_Execute(object invocator)
        {
            // The callback fills this in while the dialog message is handled. If no path comes
            // back, or it is empty, the import stops before anything changes.
            var filePath = (string)null;

            var msg = new OpenFileDialogMessage
            {
                Title = Resources.ImportConsolidation_DialogTitle,
                Filter = Resources.ImportConsolidation_FileFilter,
                Callback = result =>
                {
                    filePath = result;
                }
            };
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(msg);
            if (string.IsNullOrEmpty(filePath)) return;

            try
            {
                // Makes sure the probe's consolidation experiment exists before its table is
                // overwritten.
                if (ParentProbe.Consolidation.IsNotExist)
                    ParentProbe.Consolidation.AddExperiment();
                ModelXmlInteroperation.LoadConsolidationExpDataFromXml(filePath,
                    out List<ConsolidationExperimentTableItem> consolModels, out var totalNotDummy, new XmlImportErrorsResolver());
                // The imported rows replace the existing table. A positive totalNotDummy count
                // still leads to a warning after the rows are loaded.
                ConsolidationExperimentTable.RewriteConsolidationExperimentTable(consolModels);
                if (totalNotDummy > 0)
                    MsgSender.Warning(Properties.Resources.ConsolidationLoadXmlNotLoad_Info);
            }
            catch (XmlInteroperation.Exceptions.XmlValidationException ex)
            {
                using (new BusyStateHelper())
                {
                    MsgSender.Error(ex.Message, Resources.ImportErrors);
                }
            }
        }


        #region ExpandImage
        public bool ExpandPlot { get; set; }

        public bool ExpandFirstPlot { get; set; }

        public RelayCommand FirstPlotExpandCmd { get; }

        /// <summary>
        /// Toggles the first plot and copies that state into ExpandPlot. Expanded size is 1320 ×
        /// 750; collapsed it goes back to 365 × 300. These are plain auto-properties, so each
        /// change is raised by hand.
        /// </summary>
        private void FirstPlotExpandCmd_Execute()
        {
            ExpandFirstPlot = !ExpandFirstPlot;
            ExpandPlot = ExpandFirstPlot;
            if (ExpandFirstPlot)
            {
                PlotWidth = 1320;
                PlotHeight = 750;
            }
            else
            {
                PlotWidth = 365;
                PlotHeight = 300;
            }
            RaisePropertyChanged(() => ExpandPlot);
            RaisePropertyChanged(() => ExpandFirstPlot);
            RaisePropertyChanged(() => PlotWidth);
            RaisePropertyChanged(() => PlotHeight);
        }

        public bool ExpandSecondPlot { get; set; }

        public RelayCommand SecondPlotExpandCmd { get; }

        /// <summary>
        /// Works like the first plot's command, but the expanded height is 670, and ExpandPlot
        /// follows the second plot's flag.
        /// </summary>
        private void SecondPlotExpandCmd_Execute()
        {
            ExpandSecondPlot = !ExpandSecondPlot;
            ExpandPlot = ExpandSecondPlot;
            if (ExpandSecondPlot)
            {
                PlotWidth = 1320;
                PlotHeight = 670;
            }
            else
            {
                PlotWidth = 365;
                PlotHeight = 300;
            }
            RaisePropertyChanged(() => ExpandPlot);
            RaisePropertyChanged(() => ExpandSecondPlot);
            RaisePropertyChanged(() => PlotWidth);
            RaisePropertyChanged(() => PlotHeight);
        }
        #endregion

        #endregion
    }
}
