/*
 * Passes loads, saves and deletes straight to the database with no project restriction. It serves
 * as the gateway's default strategy.
 */
using System;
using CommonModel;
using Dal.Database;

namespace Dal.DataPortal.FilterStrategies
{
    sealed class NoFilterStrategy : IFilterStrategy
    {
        public object[] LoadSyncObjects(SqlDatabase db, Type syncObjectType)
        {
            return db.LoadObjects(syncObjectType);
        }

        public bool SaveObject(SqlDatabase db, SyncObject syncObject)
        {
            return db.SaveObject(syncObject);
        }

        public bool RemoveObject(SqlDatabase db, Type syncObjectType, Guid objectKey)
        {
            return db.DeleteObject(syncObjectType, objectKey);
        }
    }
}
