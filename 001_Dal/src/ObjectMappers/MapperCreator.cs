using System;
using Dal.Database.DataAdapters;
using Dal.Database.TableQueries;

namespace Dal.ObjectMappers
{
    /// <summary>
    /// Makes mappers whose tables share one table creator and one data adapter.
    /// </summary>
    public sealed class MapperCreator
    {
        public MapperCreator(TableCreator tableCreator, DataAdapter dataAdapter)
        {
            TableCreator = tableCreator;
            DataAdapter = dataAdapter;
        }

        public TableCreator TableCreator { get; private set; }

        public DataAdapter DataAdapter { get; private set; }

        /// <summary>A mapper of the sync object type T stored in the table tableName.</summary>
        public IObjectMapper Create<T>(string tableName) where T : new() =>
            new ObjectMapper(typeof(T), tableName, TableCreator, DataAdapter, () => new T());
    }

    internal sealed class ObjectMapper : IObjectMapper
    {
        private readonly DataAdapter _dataAdapter;
        private readonly Func<object> _create;

        /// <param name="syncObjectType">The model type, or null for the database's own records.</param>
        public ObjectMapper(Type syncObjectType, string tableName, TableCreator tableCreator, DataAdapter dataAdapter, Func<object> create)
        {
            SyncObjectType = syncObjectType;
            TableName = tableName;
            TableCreator = tableCreator;
            _dataAdapter = dataAdapter;
            _create = create;
        }

        public Type SyncObjectType { get; private set; }
        public string TableName { get; private set; }
        public TableCreator TableCreator { get; private set; }

        public Type GetSyncObjectType() => SyncObjectType;
        public DataAdapter GetDataAdapter() => _dataAdapter;
        public object CreateObject() => _create();
    }
}
