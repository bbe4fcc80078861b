/*
 * Drives the dialog that imports shear tests from an ASIS database folder. The main window
 * (ShiftType.Normal) picks the base measures, and two commands open child dialogs of the same
 * class for the prepared and the prepared-wetted surface. Each child is created once per type and
 * kept in a field. Its first opening fills it with copies of the parent's measures, and later
 * openings go through ReInitialize. Confirming a child replaces the parent's measures with the
 * child's list, while cancelling leaves the parent as it was because the child edited copied
 * measure objects.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Linq;
using System.Windows.Input;
using Common.Data;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Common.ImportAsis;
using Sybedor.Experiments.Mechanical.Shift;
using ImportASIS.ShiftExperiment;
using ImportASIS.Database;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis
{
    public sealed class ImportAsisShiftDbVM : BaseImportAsisDbVM<ShiftData
        , AsisProjectShiftValueVM, ImportAsisShiftResults>
    {
        private ImportAsisShiftDbVM? _preparedSurfaceDialogVm;
        private ImportAsisShiftDbVM? _preparedAndWettedSurfaceDialogVm;

        /// <summary>
        /// After confirmation the parent holds the child's own measure objects, and the next
        /// ReInitialize gives the child fresh copies again.
        /// </summary>
        private void DialogCallback(bool confirmed, ImportAsisShiftDbVM dialogVm)
        {
            if (!confirmed)
                return;

            Results.RewriteMeasures(dialogVm.Results);
        }

        /// <summary>
        /// The ref parameter lets one method fill whichever cached child field is passed, so each
        /// surface type keeps its dialog and row selection between openings.
        /// </summary>
        private void AddAdditionalValues(ref ImportAsisShiftDbVM? importAsisShiftDbVM, ShiftType shiftType,
            object invocator)
        {
            if (importAsisShiftDbVM == null)
            {
                importAsisShiftDbVM = new ImportAsisShiftDbVM(shiftType);
                importAsisShiftDbVM.Initialize(this);
            }
            else
            {
                importAsisShiftDbVM.ReInitialize(this);
            }

            // The dialog is shown by whatever handles ModalDialogMessage, and DialogCallback
            // receives the user's answer together with the child view model.
            Messenger.Default.Send(new ModalDialogMessage<ImportAsisShiftDbVM>(importAsisShiftDbVM
                , (confirmed, dialog) => DialogCallback(confirmed, dialog)
                , invocator));
        }

        private void AddPreparedSurfaceValues(object invocator)
        {
            AddAdditionalValues(ref _preparedSurfaceDialogVm, ShiftType.PreparedSurface, invocator);
        }

        private void AddPreparedAndWettedSurfaceValues(object invocator)
        {
            AddAdditionalValues(ref _preparedAndWettedSurfaceDialogVm
                , ShiftType.PreparedSurfaceWithWet, invocator);
        }

        protected override void ContentRendered()
        {
            // Child dialogs skip the base behaviour and only refresh ProjectValues.
            if (Results.IsMainWindow)
            {
                base.ContentRendered();
                return;
            }

            ProjectValues.Refresh();
        }

        protected override void Initialize(BaseImportAsisDbVM<ShiftData, AsisProjectShiftValueVM, ImportAsisShiftResults> viewModel)
        {
            base.Initialize(viewModel);
            // Copies are taken so that edits in a child stay local until confirmed. The copied
            // measures still refer to the same ShiftData objects.
            Results.RewriteMeasures(viewModel.Results.CreateCopy());
        }

        private void ReInitialize(ImportAsisShiftDbVM viewModel)
        {
            // With rows already checked the selection is kept. The results are refreshed from the
            // parent, and only rows whose file no longer sits in this window's slot of any measure
            // are unchecked, for example when the parent dropped the measure with that P.
            // UncheckModel is used because the results have already been rewritten.
            if (ProjectValues.Any(item => item.IsChecked))
            {
                Results.RewriteMeasures(viewModel.Results.CreateCopy());
                switch (Results.ShiftType)
                {
                    case ShiftType.PreparedSurface:
                    {
                        foreach (var itemVm in ProjectValues.Where(item => item.IsChecked
                            && Results.All(measure => measure.ShearTests2 != item.FileData)))
                        {
                            itemVm.UncheckModel();
                        }

                        break;
                    }
                    case ShiftType.PreparedSurfaceWithWet:
                    {
                        foreach (var itemVm in ProjectValues.Where(item => item.IsChecked
                            && Results.All(measure => measure.ShearTests3 != item.FileData)))
                        {
                            itemVm.UncheckModel();
                        }

                        break;
                    }
                }

                return;
            }

            // Nothing is checked yet, so a full Initialize runs, as on the first opening.
            Initialize(viewModel);
        }

        protected override AsisProjectValue<ShiftData>[] ReadProjectValuesInternal(string selectFolder)
        {
            var reader = new AsisDatabaseProjectReader<ShiftData, ShiftAsisV32Reader>();
            return reader.Read(selectFolder).ToArray();
        }

        protected override AsisProjectShiftValueVM CreateValueVM(AsisProjectValue<ShiftData> model)
        {
            return new AsisProjectShiftValueVM(model, this);
        }

        private ImportAsisShiftDbVM(ShiftType shiftType)
        {
            // Results must carry the type before any check runs, since it selects the main-window
            // or child-window rules in ImportAsisShiftResults.
            Results.ShiftType = shiftType;

            AddPreparedSurfaceValuesCmd = new RelayCommand<object>(AddPreparedSurfaceValues);
            AddPreparedAndWettedSurfaceValuesCmd = new RelayCommand<object>(AddPreparedAndWettedSurfaceValues);
        }

        /// <summary>
        /// The public constructor creates the main window.
        /// </summary>
        public ImportAsisShiftDbVM() : this(ShiftType.Normal)
        {
        }

        public ICommand AddPreparedSurfaceValuesCmd { get; private set; }
        public ICommand AddPreparedAndWettedSurfaceValuesCmd { get; private set; }
        public bool IsMainWindow => Results.ShiftType == ShiftType.Normal;
    }
}
