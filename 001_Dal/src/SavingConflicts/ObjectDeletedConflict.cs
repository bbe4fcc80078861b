using CommonModel;

namespace Dal.SavingConflicts
{
    /// <summary>
    /// A local object whose server row (or the row of its parent) is gone; Parent is the local
    /// parent when the conflict concerns it.
    /// </summary>
    public sealed class ObjectDeletedConflict : BaseObjectConflict
    {
        public ObjectDeletedConflict(SyncObject modelObject, SavingConflictsTypes conflictType, SyncObject parent)
            : base(modelObject)
        {
            ConflictType = conflictType;
            Parent = parent;
        }

        public SavingConflictsTypes ConflictType { get; private set; }

        public SyncObject Parent { get; private set; }
    }
}
