using CommonModel;

namespace Dal.SavingConflicts
{
    /// <summary>
    /// A local object that could not be saved as it is; the resolver sets SaveToDataBase when the
    /// local object is to be written anyway.
    /// </summary>
    public abstract class BaseObjectConflict
    {
        protected BaseObjectConflict(SyncObject modelObject)
        {
            ModelObject = modelObject;
        }

        public SyncObject ModelObject { get; private set; }

        public bool SaveToDataBase { get; set; }
    }
}
