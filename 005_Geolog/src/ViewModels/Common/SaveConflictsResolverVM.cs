/*
 * Holds the state of a dialog that lists save conflicts in three groups: version conflicts,
 * deleted-object conflicts and saving conflicts. The constructor wraps each non-empty input into
 * an array of item view models. It then creates selection trackers and commands for the first two
 * groups only; saving conflicts are display-only here. Each of those two groups has three
 * commands: set Overwrite on all items, clear it on all items, or toggle it on the selected items.
 */
namespace Geolog.ViewModels.Common
{
    using System.Collections.Generic;
    using System.Linq;
    using ConflictResolver;
    using CommonModel;
    using Dal.SavingConflicts;
    using Geolog.Helpers;
    using GalaSoft.MvvmLight;
    using System.Windows.Input;
    using GalaSoft.MvvmLight.CommandWpf;

    internal sealed class SaveConflictsResolverVM : ViewModelBase
    {
        /// <summary>
        /// A group whose input has no items leaves its array property null rather than empty. Only
        /// the deleted-conflicts input is checked for null; the other two inputs are enumerated
        /// directly.
        /// </summary>
        public SaveConflictsResolverVM(
			IReadOnlyCollection<ObjectVersionConflict> objectVersionConflicts,
            IReadOnlyCollection<ObjectDeletedConflict> deletedObjectsConflicts,
            IReadOnlyCollection<System.Tuple<SyncObject, SavingConflictsTypes>> savingObjectsConflicts)
        {
            if (objectVersionConflicts.Any())
            {
                ObjectVersionConflicts = objectVersionConflicts.Select(conflict => new ObjectVersionConflictVM(conflict)).ToArray();
            }
            if (deletedObjectsConflicts !=null && deletedObjectsConflicts.Any())
            {
                DeletedObjectsConflicts = deletedObjectsConflicts.Select(conflict => new DeletedObjectConflictVM(conflict)).ToArray();
            }
            if (savingObjectsConflicts.Any())
            {
                SavingObjectsConflicts = savingObjectsConflicts.Select(conflict => new ObjectSavingConflictVM(conflict)).ToArray();
            }

            // Only the version and deleted groups get selection trackers; the ChangeSelected
            // handlers read from these.
            SelectedDeletedConflicts = new SelectionTrackData<DeletedObjectConflictVM>();
            SelectedVersionConflicts = new SelectionTrackData<ObjectVersionConflictVM>();

            ObjectVersionConflictsCheckAllCmd	    = new RelayCommand(ObjectVersionConflictsCheckAll);
            ObjectVersionConflictsChangeSelectedCmd = new RelayCommand(ObjectVersionConflictsChangeSelected);
            ObjectVersionConflictsUnCheckAllCmd     = new RelayCommand(ObjectVersionConflictsUnCheckAll);

            DeletedObjectsConflictsCheckAllCmd			= new RelayCommand(DeletedObjectsConflictsCheckAll);
            DeletedObjectsConflictsChangeSelectedCmd	= new RelayCommand(DeletedObjectsConflictsChangeSelected);
            DeletedObjectsConflictsUnCheckAllCmd		= new RelayCommand(DeletedObjectsConflictsUnCheckAll);
        }

        /// <summary>
        /// Marks every version conflict for overwrite.
        /// </summary>
        private void ObjectVersionConflictsCheckAll()
        {
            // The array is null when there were no version conflicts.
            if (ObjectVersionConflicts == null) return;
            foreach (var conflict in ObjectVersionConflicts)
            {
                conflict.Overwrite = true;
            }
        }

        /// <summary>
        /// Each selected item is flipped on its own, so a selection holding one true and one false
        /// item becomes false and true, not uniform.
        /// </summary>
        private void ObjectVersionConflictsChangeSelected()
        {
            if (!SelectedVersionConflicts.HasSelection) return;
            foreach (var conflict in SelectedVersionConflicts.Selected)
            {
                conflict.Overwrite = !conflict.Overwrite;
            }
        }

        /// <summary>
        /// Counterpart of ObjectVersionConflictsCheckAll; it returns early for the same null case.
        /// </summary>
        private void ObjectVersionConflictsUnCheckAll()
        {
            if (ObjectVersionConflicts == null) return;
            foreach (var conflict in ObjectVersionConflicts)
            {
                conflict.Overwrite = false;
            }
        }

        private void DeletedObjectsConflictsCheckAll()
        {
            // The array is null when there were no deleted conflicts.
            if (DeletedObjectsConflicts == null) return;
            foreach (var conflict in DeletedObjectsConflicts)
            {
                conflict.Overwrite = true;
            }
        }

        /// <summary>
        /// This follows the same per-item toggle rule as ObjectVersionConflictsChangeSelected,
        /// applied to the deleted-conflict selection.
        /// </summary>
        private void DeletedObjectsConflictsChangeSelected()
        {
            if (!SelectedDeletedConflicts.HasSelection) return;
            foreach (var conflict in SelectedDeletedConflicts.Selected)
            {
                conflict.Overwrite = !conflict.Overwrite;
            }
        }

        /// <summary>
        /// Clears Overwrite on every deleted-object conflict; it does nothing when that group had
        /// no input.
        /// </summary>
        private void DeletedObjectsConflictsUnCheckAll()
        {
            if (DeletedObjectsConflicts == null) return;
            foreach (var conflict in DeletedObjectsConflicts)
            {
                conflict.Overwrite = false;
            }
        }

        /// <summary>
        /// These are null, not empty, when the matching constructor input had no items, so bindings
        /// and handlers must allow for null.
        /// </summary>
        public ObjectVersionConflictVM[] ObjectVersionConflicts { get; private set; }
        public DeletedObjectConflictVM[] DeletedObjectsConflicts { get; private set; }
		public ObjectSavingConflictVM[] SavingObjectsConflicts { get; private set; }


        /// <summary>
        /// Nothing in this class adds items to these trackers; the handlers only read HasSelection
        /// and Selected.
        /// </summary>
        public SelectionTrackData<ObjectVersionConflictVM> SelectedVersionConflicts { get; private set; }
        public SelectionTrackData<DeletedObjectConflictVM> SelectedDeletedConflicts { get; private set; }

        public ICommand ObjectVersionConflictsCheckAllCmd { get; private set; }
        public ICommand ObjectVersionConflictsChangeSelectedCmd { get; private set; }
        public ICommand ObjectVersionConflictsUnCheckAllCmd { get; private set; }



        public ICommand DeletedObjectsConflictsCheckAllCmd { get; private set; }
        public ICommand DeletedObjectsConflictsChangeSelectedCmd { get; private set; }
        public ICommand DeletedObjectsConflictsUnCheckAllCmd { get; private set; }
    }
}
