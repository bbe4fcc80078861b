/*
 * Wraps one shift-test file read from an ASIS project as a checkable row of the import dialog that
 * owns it. Checking and unchecking go through the owner's shared ImportAsisShiftResults, which
 * first decides whether the file may be added and then records the change. After each change every
 * other row re-raises CanChecked, because whether they can be checked depends on that shared list.
 */
using GalaSoft.MvvmLight.Command;
using System;
using System.Linq;
using Geolog.Helpers;
using ImportASIS.ShiftExperiment;
using ImportASIS.Database;
using Geolog.ViewModels.Common.ImportAsis;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis
{
    public sealed class AsisProjectShiftValueVM : AsisProjectValueVM
    {
        private readonly ShiftData _shiftData;
        private readonly ImportAsisShiftDbVM _importAsisShiftDbVM;
        /// <summary>
        /// Read through the owner on every access, so results the owner replaces with
        /// RewriteMeasures are seen here at once.
        /// </summary>
        private ImportAsisShiftResults Results => _importAsisShiftDbVM.Results;

        private bool _isChecked;

        private readonly AsisProjectValue<ShiftData> _model;

        private void UpdateCanChecked()
        {
            RaisePropertyChanged(() => CanChecked);
        }

        public AsisProjectShiftValueVM(AsisProjectValue<ShiftData> model, ImportAsisShiftDbVM importAsisShiftDbVM)
            : base(model.SampleDatabaseInfo)
        {
            _model = model;
            _shiftData = model.FileData;
            _importAsisShiftDbVM = importAsisShiftDbVM;
        }

        public double? P => _shiftData.P;

        public string TaskName => _shiftData.TaskName;

        public DateTime DateTimeStart => _shiftData.DateTimeStart;

        public DateTime DateTimeEnd => _shiftData.DateTimeEnd;

        /// <summary>
        /// A checked row stays enabled so it can be unchecked. An unchecked row is enabled only if
        /// adding its file would pass CanChangeMeasures, whose message is discarded here.
        /// </summary>
        public bool CanChecked
        {
            get
            {
                if (IsChecked)
                    return true;

                string? errorMsg = null;
                return Results.CanChangeMeasures(_shiftData, ref errorMsg);
            }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value) return;

                // Only checking is validated, and unchecking always goes through. On refusal the
                // warning is shown and the flag, Results and notifications stay as they were.
                if (value)
                {
                    string? errorMsg = null;
                    if (!Results.CanChangeMeasures(_shiftData, ref errorMsg))
                    {
                        MsgSender.Warning((string) errorMsg!);
                        return;
                    }
                }

                _isChecked = value;
                RaisePropertyChanged(() => IsChecked);

                Results.ChangeMeasures(value, _shiftData);
                // Other rows depend on the shared list (count limit, P values already taken,
                // filled slots), so each one refreshes CanChecked. This row's own CanChecked
                // already follows from IsChecked.
                foreach (var itemVm in _importAsisShiftDbVM.ProjectValues.Where(vm => vm != this))
                {
                    itemVm.UpdateCanChecked();
                }
            }
        }

        public override object Model => _model;

        public ShiftData FileData => _model.FileData;

        /// <summary>
        /// Goes through the setter, so the measure is also removed from Results and the other rows
        /// refresh.
        /// </summary>
        public override void UncheckAll()
        {
            IsChecked = false;
        }

        /// <summary>
        /// Sets the field only: no PropertyChanged, no change to Results and no refresh of other
        /// rows.
        /// </summary>
        internal void UncheckModel()
        {
            _isChecked = false;
        }
    }
}
