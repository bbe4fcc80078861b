/*
 * Pairs a model object with the server copy whose Version differed from it.
 */
using CommonModel;

namespace Dal.SavingConflicts
{
	public sealed class ObjectVersionConflict : BaseObjectConflict
	{
		public ObjectVersionConflict(SyncObject databaseObject, SyncObject modelObject)
			: base(modelObject)
		{ 
		    DatabaseObject = databaseObject;
		}

        public SyncObject DatabaseObject { get; private set; }
	}
}
