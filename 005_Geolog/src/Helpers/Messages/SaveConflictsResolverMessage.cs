/*
 * Bundles conflicts for a resolver: object version conflicts, deleted-object conflicts, and pairs
 * that link a SyncObject to a SavingConflictsTypes value. It also holds a callback that takes a
 * bool. All four are set once by the constructor.
 */
using System;
using System.Collections.Generic;
using CommonModel;
using Dal.SavingConflicts;

namespace Geolog.Helpers.Messages
{
    internal sealed class SaveConflictsResolverMessage
    {
        /// <summary>
        /// No argument is checked, so a null collection or callback is stored as null.
        /// </summary>
        public SaveConflictsResolverMessage(IReadOnlyCollection<ObjectVersionConflict> objectVersionConflicts, 
            IReadOnlyCollection<ObjectDeletedConflict> deletedObjectsConflicts,
            IReadOnlyCollection<Tuple<SyncObject, SavingConflictsTypes>> savingObjectsConflicts, Action<bool> callback)
        {
            ObjectVersionConflicts = objectVersionConflicts;
            DeletedObjectsConflicts = deletedObjectsConflicts;
            SavingObjectsConflicts = savingObjectsConflicts;
            Callback = callback;
        }

        public IReadOnlyCollection<ObjectVersionConflict> ObjectVersionConflicts { get; private set; }
        public IReadOnlyCollection<ObjectDeletedConflict> DeletedObjectsConflicts { get; private set; }
        public IReadOnlyCollection<Tuple<SyncObject, SavingConflictsTypes>> SavingObjectsConflicts { get; private set; }
        public Action<bool> Callback { get; private set; }
    }
}
