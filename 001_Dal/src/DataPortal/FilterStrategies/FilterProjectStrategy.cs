/*
 * Limits loads, saves and deletes to one project. The project key is read from the supplied
 * delegate on every call, so it follows whatever project is current at that moment.
 */
using System;
using CommonModel;
using Dal.Database;
using Dal.Database.DbFilters;

namespace Dal.DataPortal.FilterStrategies
{
    sealed class FilterProjectStrategy : IFilterStrategy
    {
        private readonly Func<Guid> _getProjectGuid;
        /// <summary>
        /// A single filter instance is reused, and InitFilter sets it to the current key before
        /// each load.
        /// </summary>
        private readonly DbFilterByProject _projectFilterByKey = new DbFilterByProject();

        public FilterProjectStrategy(Func<Guid> getProjectGuid)
        {
            _getProjectGuid = getProjectGuid;
        }

        public object[] LoadSyncObjects(SqlDatabase db, Type syncObjectType)
        {
            return db.LoadObjects(syncObjectType, _projectFilterByKey.InitFilter(_getProjectGuid()));
        }

        public bool SaveObject(SqlDatabase db, SyncObject syncObject)
        {
            // The current project key is stamped onto the object before saving, replacing any key
            // it carried.
            syncObject.ProjectGuid = _getProjectGuid();
            return db.SaveObject(syncObject);
        }

        public bool RemoveObject(SqlDatabase db, Type syncObjectType, Guid objectKey)
        {
            return db.DeleteObject(syncObjectType, objectKey, _getProjectGuid());
        }
    } 
}
