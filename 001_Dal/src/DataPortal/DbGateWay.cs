/*
 * Sends load, save and delete operations for sync collections on one SQL database through a
 * replaceable filter strategy. Until SetFilterStrategy supplies one, the strategy is an unfiltered
 * default created on first use. Subclasses hook into the virtual save and remove steps. Saving a
 * collection first removes its deleted keys, then saves the changed elements. The static helpers
 * skip the strategy and write whole collections directly.
 */
using System;
using System.Data;
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;
using Dal.Database.DataAdapters;
using Dal.DataPortal.FilterStrategies;
using Dal.Database;

namespace Dal.DataPortal
{
    public class DbGateWay
    {
        private IFilterStrategy _filterStrategy;
        private readonly SqlDatabase _database;
        
        private IFilterStrategy FilterStrategy
        {
            // Setting a null strategy later falls back to a new unfiltered default on the next
            // access.
            get { return _filterStrategy ?? (_filterStrategy = new NoFilterStrategy()); }
        }

        protected virtual bool SaveObject(SyncObject syncObject)
        {
            return FilterStrategy.SaveObject(_database, syncObject);
        }
        
        protected virtual bool RemoveObject(Type syncObjectType, Guid objectKey)
        {
            return FilterStrategy.RemoveObject(_database, syncObjectType, objectKey);
        }

        public DbGateWay(SqlDatabase database)
        {
            if(database == null)
                throw new ArgumentNullException("database");

            _database = database;
        }

        public void SetFilterStrategy(IFilterStrategy filterStrategy)
        {
            _filterStrategy = filterStrategy;
        }

        public void SaveCollection(ISimpleSyncCollection collection)
        {
            // The per-object results of RemoveObject and SaveObject are not used by this method.
            foreach (var item in collection.DeletedElementsKeys)
                RemoveObject(collection.ElementType, item);

            // Unchanged elements and elements marked with a saving conflict are not written.
            var elements = collection.Elements.Where(item => item.IsAddedOrModified && !item.HasSavingConflict);
            foreach (var obj in elements)
                SaveObject(obj);
        }
        public void LoadCollection(ISyncCollection collection)
        {
            collection.LoadItems(LoadObjects(collection.ElementType).Cast<SyncObject>());
        }

        public object[] LoadObjects(Type objectsType)
        {
            return FilterStrategy.LoadSyncObjects(_database, objectsType);
        }

        public void InsertCollection(ISyncCollection collection)
        {
            InsertCollection(_database, collection);
        }

        public static void InsertCollection(SqlDatabase database, ISimpleSyncCollection collection)
        {
            // Passing true with AllColumns writes every column of each element, whereas
            // UpdateCollectionShortData passes false with only the short-data columns.
            database.SaveObjects(collection.Elements, collection.ElementType, true, ProcessedColumns.AllColumns);
        }

        public static void UpdateCollectionShortData(SqlDatabase database, ISimpleSyncCollection collection)
        {
            database.SaveObjects(collection.Elements, collection.ElementType, false, ProcessedColumns.ShortDataColumns);
        }
    }
}
