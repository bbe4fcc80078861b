/*
 * Adds change logging to the database gateway: after a successful save, and after every removal,
 * the change is also passed to a change-log manager. This only happens while the supplied
 * predicate allows it. The predicate is called on each operation, so its answer can change between
 * calls.
 */
using System;
using CommonModel;
using Dal.ChangeLog;
using Dal.Database;
using Dal.ObjectMappers;

namespace Dal.DataPortal
{
    sealed class ChangeLogDbGateWay : DbGateWay
    {
        private readonly ChangeLogManager _changeLog;
        private readonly Func<bool> _canFillChangeLog;

        public ChangeLogDbGateWay(SqlDatabase database, IObjectMapperList objectsInfoList, Func<bool> canFillChangeLog)
            :base(database)
        {
            _canFillChangeLog = canFillChangeLog;
            _changeLog = new ChangeLogManager(database, objectsInfoList);
        }

        protected override bool SaveObject(SyncObject syncObject)
        {
            // A failed save returns false and is not logged.
            if (!base.SaveObject(syncObject))
                return false;

            if (!_canFillChangeLog())
                return true;
            _changeLog.OnObjectSaved(syncObject);
            return true;
        }

        protected override bool RemoveObject(Type syncObjectType, Guid objectKey)
        {
            base.RemoveObject(syncObjectType, objectKey);

            if (!_canFillChangeLog())
                return true;
            _changeLog.OnObjectDeleted(syncObjectType, objectKey);
            return true;
        }
    }
}
