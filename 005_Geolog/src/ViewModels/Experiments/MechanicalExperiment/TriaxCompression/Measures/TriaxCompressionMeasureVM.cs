/*
 * View model for one measurement series of a triaxial compression test, wrapping a
 * TriaxCompressionMeasure held in Data. It mirrors Data.MeasureTableDataRecords as a Measures
 * collection of row view models and keeps both lists in the same order on load, insert, delete and
 * rewrite. Each editable property setter follows one sequence: skip if unchanged, call
 * Parent.CopyObjStateBeforeEdit, write to Data, raise notifications, then call OnChangeMeasure.
 * OnChangeMeasure notifies the parent, refreshes computed results, fires MeasureChanged and
 * refreshes the caption. Commands toggle manual marks on the single selected row, with limits on
 * how many rows may carry each mark.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments.PhysicalExperiment.WBase;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using Geolog.ViewModels.LabDevices.TriaxCompress;
using Common.Data;
using Common.Utils;
using Sybedor.Experiments.Physical.W;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures
{
     public sealed class TriaxCompressionMeasureVM : BaseValidationVM
     {
        /// <summary>
        /// Subscriber store behind the MeasureChanged event; OnChangeMeasure invokes it after every
        /// change to this series.
        /// </summary>
        private readonly WeakEventImplAction _measureChanged = new WeakEventImplAction();

        /// <summary>
        /// The order matters here: Data and Parent are assigned and Measures is created before
        /// LoadData runs, because LoadData clears Measures and reads Data.MeasureTableDataRecords.
        /// Data.Parent is set to the grandparent, Parent.Parent, not to the experiment view model
        /// itself.
        /// </summary>
        public TriaxCompressionMeasureVM(TriaxCompressionMeasure data, ITriaxCompressionExperimentVM parent)
        {
            // The lambda reads data.WExp each time it runs rather than once here. OnChangeMeasure
            // is passed as the change callback, so edits in the moisture sub-view propagate like
            // edits here, and the last delegate makes bindings re-read W.
            Wexperiment = new WExperimentAfterTestProps<ITriaxCompressionExperimentVM>(parent,
                () => data.WExp,
                null, null, OnChangeMeasure, SoilProbeParams.Depth, delegate
                {
                    RaisePropertyChanged(() => W);
                });
            // Selection state of the table rows; every CanExecute method and every toggle command
            // reads it.
            SelectionData = new SelectionTrackData<TriaxCompressionMeasureTableRecordVM>(null);
            Data = data;
            Parent = parent;
            Data.Parent = Parent.Parent;
            Measures = new ObservableCollection<TriaxCompressionMeasureTableRecordVM>();
            LoadData();

            InsertRowTableCmd = new RelayCommand(InsertRow_Execute, InsertRow_CanExecute);
            DeleteRowsTableCmd = new RelayCommand(DeleteRows_Execute, DeleteRows_CanExecute);
            DestroyOnMaxLoadCmd = new RelayCommand(DestroyOnMaxLoad_Execute, DestroyOnMaxLoad_CanExecute);
            DestroyLoadCmd = new RelayCommand(DestroyLoad_Execute, DestroyLoad_CanExecute);
            ConsolidateReconsolidateCmd = new RelayCommand(ConsolidateReconsolidate_Execute, ConsolidateReconsolidate_CanExecute);
            ModuleOfDeformCmd = new RelayCommand(ModuleOfDeform_Execute, ModuleOfDeform_CanExecute);
            KoefCrossCmd = new RelayCommand(KoefCross_Execute, KoefCross_CanExecute);
        }

        public SelectionTrackData<TriaxCompressionMeasureTableRecordVM> SelectionData { get; private set; }

        /// <summary>
        /// Row insertion is always allowed, even with nothing selected.
        /// </summary>
        private bool InsertRow_CanExecute()
        {
            return true;
        }

        /// <summary>
        /// With exactly one row selected, the new record goes right after it; otherwise it goes to
        /// the top. Example: selected row at index 2 gives index 3. With none or several selected,
        /// index stays 0. If the selected row is not found, IndexOf gives -1, which also becomes 0.
        /// The same index is used for both lists, which relies on them being in the same order.
        /// </summary>
        private void InsertRow_Execute()
        {
            int index = 0;
            TriaxCompressionMeasureTableDataRecord tata;
            if (SelectionData.HasSingleSelection)
            {
                var record = SelectionData.SingleSelected;

                index = Measures.IndexOf(record);
                index++;
            }
            tata = new TriaxCompressionMeasureTableDataRecord();
            Data.MeasureTableDataRecords.Insert(index, tata);
            Measures.Insert(index, new TriaxCompressionMeasureTableRecordVM(this, tata));

            OnChangeMeasure();
        }

        /// <summary>
        /// Asks for confirmation first and does nothing if the user declines.
        /// </summary>
        private void DeleteRows_Execute()
        {
            var ask = MsgSender.Question(Properties.Resources.DeleteSelectedMeasurements_Question);
            if (!ask) return;

            var tata_list = Data.MeasureTableDataRecords;
            // A copy of the selection is taken so the loop does not depend on the live selection
            // while rows leave Measures.
            var records = SelectionData.Selected.ToArray();
            foreach (var record in records)
            {
                Measures.Remove(record);
                // The underlying record is reached through the row's Data, so both lists lose the
                // same entry.
                tata_list.Remove(record.Data);
            }

            OnChangeMeasure();
        }

        public ITriaxCompressionExperimentVM Parent { get; }

        public ObservableCollection<TriaxCompressionMeasureTableRecordVM> Measures { get; }

        /// <summary>
        /// Rebuilds the row view models from Data, one per record in the same order. It does not
        /// call OnChangeMeasure, so nothing is notified.
        /// </summary>
        private void LoadData()
        {
            Measures.Clear();
            foreach (var record in Data.MeasureTableDataRecords)
            {
                Measures.Add(new TriaxCompressionMeasureTableRecordVM(this, record));
            }
        }

        /// <summary>
        /// Replaces the whole table with the given sequence, filling Data and Measures together so
        /// they stay aligned, then notifies once at the end rather than per row. An empty sequence
        /// leaves both lists empty.
        /// </summary>
        public void RewriteData(System.Collections.Generic.IEnumerable<TriaxCompressionMeasureTableDataRecord> measures)
        {
            var tata_list_target = Data.MeasureTableDataRecords;
            tata_list_target.Clear();
            Measures.Clear();
            foreach (var record in measures)
            {
                tata_list_target.Add(record);
                Measures.Add(new TriaxCompressionMeasureTableRecordVM(this, record));
            }

            OnChangeMeasure();
        }

        public TriaxCompressionMeasure Data { get; }

        /// <summary>
        /// Series number shown in Caption. The setter's OnChangeMeasure call is what refreshes the
        /// caption text.
        /// </summary>
        public int Number
        {
            get => Data.SeriesNumber;
            set
            {
                if (Data.SeriesNumber == value)
                    return;
                Parent.CopyObjStateBeforeEdit();
                Data.SeriesNumber = value;
                RaisePropertyChanged(() => Number);

                OnChangeMeasure();
            }
        }

        /// <summary>
        /// Row count shown in Caption. It is not raised on its own when rows are inserted or
        /// deleted; Caption is refreshed through OnChangeMeasure instead.
        /// </summary>
        public int MeasureCount => Measures.Count;

        public string DeviceName 
        {
            get => Data.DeviceName;
        }

        /// <summary>
        /// The getter always returns null, so this only acts as a write target for a device picker.
        /// Choosing a device copies its height, diameter, stock square and name into Data. A null
        /// value clears all four to null. Square and VolumeCm are raised as well because they are
        /// read from Data and follow the new dimensions.
        /// </summary>
        public TriaxCompressVM SelectedDevice
        {
            get => null;
            [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedMember.Global")]
            [JetBrains.Annotations.UsedImplicitly]
            set
            {
                Parent.CopyObjStateBeforeEdit();
                Data.Height = value?.Height;
                Data.Diameter = value?.Diameter;
                Data.StockSquare = value?.StockSquare;
                Data.DeviceName = value?.Name;
                RaisePropertyChanged(() => Height);
                RaisePropertyChanged(() => Diameter);
                RaisePropertyChanged(() => StockSquare);
                RaisePropertyChanged(() => Square);
                RaisePropertyChanged(() => VolumeCm);
                RaisePropertyChanged(() => DeviceName);
                OnChangeMeasure();
                RaiseMeasureResultsChanged();
            }
        }

        /// <summary>
        /// MathUtils.Equals compares the nullable values, so an unchanged entry causes no snapshot
        /// call and no notifications. VolumeCm is raised too because it is read from Data after the
        /// height changes.
        /// </summary>
        public double? Height
        {
            get => Data.Height;
            set
            {
                if (MathUtils.Equals(Data.Height, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.Height = value;
                RaisePropertyChanged(() => Height);
                RaisePropertyChanged(() => VolumeCm);
                RaiseMeasureResultsChanged();
                OnChangeMeasure();
            }
        }

        /// <summary>
        /// Same pattern as Height. A diameter change also raises Square and VolumeCm so bindings
        /// re-read both from Data.
        /// </summary>
        public double? Diameter
        {
            get => Data.Diameter;
            set
            {
                if (MathUtils.Equals(Data.Diameter, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.Diameter = value;
                RaisePropertyChanged(() => Diameter);
                RaisePropertyChanged(() => Square);
                RaisePropertyChanged(() => VolumeCm);
                RaiseMeasureResultsChanged();
                OnChangeMeasure();
            }
        }

        public double? StockSquare
        {
            get => Data.StockSquare;
            set
            {
                if (MathUtils.Equals(Data.StockSquare, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.StockSquare = value;
                RaisePropertyChanged(() => StockSquare);
                RaiseMeasureResultsChanged();
                OnChangeMeasure();
            }
        }

        /// <summary>
        /// Same pattern as the other dimensions. It refreshes row results but no derived size
        /// property.
        /// </summary>
        public double? SectionSquareInMidPart
        {
            get => Data.SectionSquareInMidPart;
            set
            {
                if (MathUtils.Equals(Data.SectionSquareInMidPart, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.SectionSquareInMidPart = value;
                RaisePropertyChanged(() => SectionSquareInMidPart);
                RaiseMeasureResultsChanged();
                OnChangeMeasure();
            }
        }

        public double? PressAllRound
        {
            get => Data.PressAllRound;
            set
            {
                if (MathUtils.Equals(Data.PressAllRound, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.PressAllRound = value;
                RaisePropertyChanged(() => PressAllRound);
                RaiseMeasureResultsChanged();
                OnChangeMeasure();
            }
        }

        /// <summary>
        /// Each Manual flag is paired with a value property. Changing the flag also raises the
        /// value, so bindings re-read it from Data under the new flag state.
        /// </summary>
        public bool ManualKoefOfIrregularity
        {
            get => Data.ManualKoefOfIrregularity;
            set
            {
                if (Data.ManualKoefOfIrregularity == value) return;
                Parent.CopyObjStateBeforeEdit();
                Data.ManualKoefOfIrregularity = value;
                RaisePropertyChanged(() => ManualKoefOfIrregularity);
                RaisePropertyChanged(() => KoefOfIrregularity);
                OnChangeMeasure();
            }
        }

        /// <summary>
        /// Writes the value straight into Data. Unlike the dimension setters, it refreshes only
        /// itself before OnChangeMeasure.
        /// </summary>
        public double? KoefOfIrregularity
        {
            get => Data.KoefOfIrregularity;
            set
            {
                if (MathUtils.Equals(Data.KoefOfIrregularity, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.KoefOfIrregularity = value;
                RaisePropertyChanged(() => KoefOfIrregularity);
                OnChangeMeasure();
            }
        }

        /// <summary>
        /// Same flag-and-value pattern as ManualKoefOfIrregularity, here for E. ManualEShift,
        /// ManualKoefCross, ManualEv and ManualNotDrainShiftResistance below follow it too.
        /// </summary>
        public bool ManualE
        {
            get => Data.ManualE;
            set
            {
                if (Data.ManualE == value) return;
                Parent.CopyObjStateBeforeEdit();
                Data.ManualE = value;
                RaisePropertyChanged(() => ManualE);
                RaisePropertyChanged(() => E);
                OnChangeMeasure();
            }
        }

        public double? E
        {
            get => Data.E;
            set
            {
                if (MathUtils.Equals(Data.E, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.E = value;
                RaisePropertyChanged(() => E);
                OnChangeMeasure();
            }
        }

        public bool ManualEShift
        {
            get => Data.ManualEShift;
            set
            {
                if (Data.ManualEShift == value) return;
                Parent.CopyObjStateBeforeEdit();
                Data.ManualEShift = value;
                RaisePropertyChanged(() => ManualEShift);
                RaisePropertyChanged(() => EShift);
                OnChangeMeasure();
            }
        }

        public double? EShift
        {
            get => Data.EShift;
            set
            {
                if (MathUtils.Equals(Data.EShift, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.EShift = value;
                RaisePropertyChanged(() => EShift);
                OnChangeMeasure();
            }
        }

        public bool ManualKoefCross
        {
            get => Data.ManualKoefCross;
            set
            {
                if (Data.ManualKoefCross == value) return;
                Parent.CopyObjStateBeforeEdit();
                Data.ManualKoefCross = value;
                RaisePropertyChanged(() => ManualKoefCross);
                RaisePropertyChanged(() => KoefCross);
                OnChangeMeasure();
            }
        }

        public double? KoefCross
        {
            get => Data.KoefCross;
            set
            {
                if (MathUtils.Equals(Data.KoefCross, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.KoefCross = value;
                RaisePropertyChanged(() => KoefCross);
                OnChangeMeasure();
            }
        }

        public bool ManualEv
        {
            get => Data.ManualEv;
            set
            {
                if (Data.ManualEv == value) return;
                Parent.CopyObjStateBeforeEdit();
                Data.ManualEv = value;
                RaisePropertyChanged(() => ManualEv);
                RaisePropertyChanged(() => Ev);
                OnChangeMeasure();
            }
        }

        public double? Ev
        {
            get => Data.Ev;
            set
            {
                if (MathUtils.Equals(Data.Ev, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.Ev = value;
                RaisePropertyChanged(() => Ev);
                OnChangeMeasure();
            }
        }

        /// <summary>
        /// Value half of the ManualNotDrainShiftResistance pair, which is declared after it.
        /// </summary>
        public double? NotDrainShiftResistance
        {
            get => Data.NotDrainShiftResistance;
            set
            {
                if (MathUtils.Equals(Data.NotDrainShiftResistance, value)) return;
                Parent.CopyObjStateBeforeEdit();
                Data.NotDrainShiftResistance = value;
                RaisePropertyChanged(() => NotDrainShiftResistance);
                OnChangeMeasure();
            }
        }

        public bool ManualNotDrainShiftResistance
        {
            get => Data.ManualNotDrainShiftResistance;
            set
            {
                if (Data.ManualNotDrainShiftResistance == value) return;
                Parent.CopyObjStateBeforeEdit();
                Data.ManualNotDrainShiftResistance = value;
                RaisePropertyChanged(() => ManualNotDrainShiftResistance);
                RaisePropertyChanged(() => NotDrainShiftResistance);
                OnChangeMeasure();
            }
        }

        public double? Square => Data.Square;

        public double? VolumeCm => Data.VolumeCm;

        /// <summary>
        /// Example: Number 3 with 12 rows gives "Замер 3 [12]".
        /// </summary>
        public override string Caption => "Замер " + Number + " [" + MeasureCount + "]";

        public double? DestroyLoadFlagSigma1 => Data.DestroyLoadFlagSigma1;

        /// <summary>
        /// Moisture sub-view built in the constructor. Its W is read back through the W property.
        /// </summary>
        public WExperimentAfterTestProps<ITriaxCompressionExperimentVM> Wexperiment { get; set; }

        public double? W => Data.W;

        /// <summary>
        /// Returns Data's list itself, so callers see the same list that Data holds.
        /// </summary>
        public System.Collections.Generic.List<Point2D> CircleMoraPoints => Data.CircleMoraPoints;

        public System.Collections.Generic.List<Point2D> CircleMoraPointsStrain => Data.CircleMoraPointsStrain;


        public ICommand InsertRowTableCmd { get; private set; }

        public ICommand DeleteRowsTableCmd { get; private set; }

        public ICommand DestroyOnMaxLoadCmd { get; private set; }

        public ICommand DestroyLoadCmd { get; private set; }

        public ICommand ConsolidateReconsolidateCmd { get; private set; }

        public ICommand ModuleOfDeformCmd { get; private set; }

        public ICommand KoefCrossCmd { get; private set; }

        /// <summary>
        /// Deletion needs at least one selected row. Any number of rows may be selected.
        /// </summary>
        private bool DeleteRows_CanExecute()
        {
            return SelectionData.HasSelection;
        }

        /// <summary>
        /// Enabled only for a single selection, and only if no row is marked yet or the selected
        /// row is the marked one. So at most one row carries the mark, and the marked row can
        /// always be unmarked. Example: row A marked, selecting B disables the command, selecting A
        /// enables it.
        /// </summary>
        private bool DestroyLoad_CanExecute()
        {
            if (SelectionData.HasSingleSelection)
            {
                var selected_record = SelectionData.SingleSelected;
                if (Measures.Count(record => record.ManualDestroyLoad) < 1 || selected_record.ManualDestroyLoad)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule as DestroyLoad_CanExecute, but with a limit of two marked rows. Example: A and
        /// B marked, selecting C disables the command, while selecting A or B enables it for
        /// unmarking.
        /// </summary>
        private bool KoefCross_CanExecute()
        {
            if (SelectionData.HasSingleSelection)
            {
                var selected_record = SelectionData.SingleSelected;
                if (Measures.Count(record => record.ManualKoefCross) < 2 || selected_record.ManualKoefCross)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Limit of two rows marked for the modulus of deformation, checked the same way as
        /// KoefCross_CanExecute.
        /// </summary>
        private bool ModuleOfDeform_CanExecute()
        {
            if (SelectionData.HasSingleSelection)
            {
                var selected_record = SelectionData.SingleSelected;
                if (Measures.Count(record => record.ManualE) < 2 || selected_record.ManualE)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// At most one row may carry the consolidation mark, checked the same way as
        /// DestroyLoad_CanExecute.
        /// </summary>
        private bool ConsolidateReconsolidate_CanExecute()
        {
            if (SelectionData.HasSingleSelection)
            {
                var selected_record = SelectionData.SingleSelected;
                if (Measures.Count(record => record.ManualConsolidateReconsolidate) < 1 || selected_record.ManualConsolidateReconsolidate)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Toggles the mark on the selected row and refreshes computed results only. It does not
        /// call OnChangeMeasure, so the parent is not notified and MeasureChanged does not fire.
        /// The next three toggles behave the same way.
        /// </summary>
        private void KoefCross_Execute()
        {
            var rec = SelectionData.SingleSelected;
            rec.ManualKoefCross = !rec.ManualKoefCross;
            RaiseMeasureResultsChanged();
        }

        private void ModuleOfDeform_Execute()
        {
            var rec = SelectionData.SingleSelected;
            rec.ManualE = !rec.ManualE;
            RaiseMeasureResultsChanged();
        }

        private void ConsolidateReconsolidate_Execute()
        {
            var rec = SelectionData.SingleSelected;
            rec.ManualConsolidateReconsolidate = !rec.ManualConsolidateReconsolidate;
            RaiseMeasureResultsChanged();
        }

        private void DestroyLoad_Execute()
        {
            var rec = SelectionData.SingleSelected;
            rec.ManualDestroyLoad = !rec.ManualDestroyLoad;
            RaiseMeasureResultsChanged();
        }

        /// <summary>
        /// Toggles the same ManualDestroyLoad flag as DestroyLoad_Execute, and its CanExecute
        /// applies the same single-selection and one-mark rule.
        /// </summary>
        private void DestroyOnMaxLoad_Execute()
        {
            var rec = SelectionData.SingleSelected;
            rec.ManualDestroyLoad = !rec.ManualDestroyLoad;
            RaiseMeasureResultsChanged();
        }

        private bool DestroyOnMaxLoad_CanExecute()
        {
            return DestroyLoad_CanExecute();
        }

        /// <summary>
        /// Asks every row to refresh its results, then raises each computed value of this series,
        /// including W, so bindings re-read them from Data.
        /// </summary>
        private void RaiseMeasureResultsChanged()
        {
            foreach (var record in Measures)
                record.RaiseResultsChanged();
            RaisePropertyChanged(() => NotDrainShiftResistance);
            RaisePropertyChanged(() => E);
            RaisePropertyChanged(() => Ev);
            RaisePropertyChanged(() => KoefCross);
            RaisePropertyChanged(() => KoefOfIrregularity);
            RaisePropertyChanged(() => EShift);
            RaisePropertyChanged(() => W);
        }

        /// <summary>
        /// Notifies the parent before refreshing local results, then informs MeasureChanged
        /// subscribers. Caption is raised last, so it reflects the current Number and row count.
        /// </summary>
        public void OnChangeMeasure(IExpUndoProps ex = null)
        {
            Parent.OnChangeMeasure();
            RaiseMeasureResultsChanged();
            _measureChanged.Invoke();
            RaisePropertyChanged(() => Caption);
        }

        /// <summary>
        /// Subscriptions go through _measureChanged instead of a plain delegate field.
        /// </summary>
        public event Action MeasureChanged
        {
            add => _measureChanged.AddSubscriber(value);
            remove => _measureChanged.RemoveSubscriber(value);
        }
    }
}
