/*
 * Stores mapped objects in either a SQL Server Compact file or a SQL Server database, depending on
 * which factory method created the instance; each factory also picks the matching table-query
 * strategy. OpenDb sets the connection string, opens the connection, runs the snapshot check where
 * the strategy asks for it, creates any missing tables and then verifies the stored schema
 * version. All queries run through the one shared _command, so each call overwrites or inherits
 * its CommandText, Transaction and CommandTimeout. A transaction begun by BeginSaveTransaction or
 * BeginLoadTransaction covers every later command until it is committed or rolled back. Object
 * mappers supply the table names, column lists and data adapters that turn rows into objects and
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CommonModel;
using Dal.Database.DataAdapters;
using Dal.Database.DbFilters;
using Dal.Database.DbQueries;
using Dal.Database.TableQueries;
using Dal.DbConnectionBuilders;
using Dal.Exceptions;
using Dal.ObjectMappers;
using Dal.Properties;

namespace Dal.Database
{
    public sealed class SqlDatabase
    {
        /// <summary>
        /// Timeout in seconds, restored by EndLockingObjects.
        /// </summary>
        private const int DefaultCommandTimeout = 30;
        /// <summary>
        /// Short timeout in seconds used while locking rows, so that a lock held elsewhere fails
        /// quickly with a DbException instead of waiting out the default.
        /// </summary>
        private const int CommandTimeoutForLocking = 3;
        private readonly DbConnection _connection;
        /// <summary>
        /// Created once from _connection in the constructor and reused by every query, so only one
        /// reader can be open on it at a time.
        /// </summary>
        private readonly DbCommand _command;
        private readonly IDbTablesQueries _tablesQueries;
        private readonly IObjectMapperList _objectsInfoList;
        /// <summary>
        /// Set by BeginTransaction and also attached to _command so that later commands enlist in
        /// it; it is null when no transaction is open.
        /// </summary>
        private DbTransaction _currenTransaction;

        /// <summary>
        /// The connection has no connection string until OpenDb or CreateLocalDb sets one.
        /// </summary>
        public static SqlDatabase LocalDbInstance(IObjectMapperList objectsInfoList) =>
            new SqlDatabase(
                new System.Data.SqlServerCe.SqlCeConnection(),
                new SqlCeDbTablesQueries(),
                objectsInfoList);

        public static SqlDatabase ServerDbInstance(IObjectMapperList objectsInfoList) =>
            new SqlDatabase(
                new SqlConnection(),
                new SqlDbTablesQueries(),
                objectsInfoList);

        /// <summary>
        /// Set by OpenDb before the connection opens and cleared by CloseConnection; Disconnect
        /// leaves it in place.
        /// </summary>
        public DbConnectionBuilder ConnectionBuilder { get; private set; }

        /// <summary>
        /// Replaces any file at filePath with a new, empty Compact database and then opens it
        /// through OpenDb. That call creates the schema, including the info row that the version
        /// check then reads.
        /// </summary>
        public void CreateLocalDb(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            LocalDbConnectionBuilder connectionBuilder = new LocalDbConnectionBuilder(filePath);
            using (System.Data.SqlServerCe.SqlCeEngine sqlCeEngine = new System.Data.SqlServerCe.SqlCeEngine(connectionBuilder.ConnectionString))
                sqlCeEngine.CreateDatabase();

            OpenDb(connectionBuilder);
        }

        public void OpenDb(DbConnectionBuilder builder, bool createSchema = true)
        {
            if (builder == null)
                throw new ArgumentNullException(nameof(builder), Resources.ConnectionDataBaseStringNotSpecified);

            // Assigned before opening, so it stays set even when opening or the schema steps
            // throw.
            ConnectionBuilder = builder;

            OpenConnection(builder);

            if (createSchema)
                CreateDataBaseSchema();

            // With createSchema false, the info table must already exist and hold one row, or this
            // check fails.
            CheckDbVersion();
        }

        public DataBaseInfo GetDbInfo()
        {
            CheckDbConnection();
            // Single throws unless the table holds exactly one row; DbInfoTableCreator inserts
            // that row when it creates the table.
            return (DataBaseInfo)LoadObjects(typeof(DataBaseInfo)).Single();
        }

        /// <summary>
        /// Closes the connection but keeps ConnectionBuilder; the connection string stays on
        /// _connection, so Reconnect or any later query can reopen it.
        /// </summary>
        public void Disconnect()
        {
            if (_connection.State != ConnectionState.Closed)
                _connection.Close();
        }

        public void CloseConnection()
        {
            ConnectionBuilder = null;
            if (_connection.State != ConnectionState.Closed)
                _connection.Close();
        }

        /// <summary>
        /// Only shortens the shared command's timeout. It must be paired with EndLockingObjects,
        /// which LockSyncObjects also calls on any failure.
        /// </summary>
        public void BeginLockingObjects() => _command.CommandTimeout = CommandTimeoutForLocking;

        public void EndLockingObjects() => _command.CommandTimeout = DefaultCommandTimeout;

        public SyncObject[] LockSyncObjects(SyncObject[] syncObjects, IReadOnlyCollection<Guid> deletedKeys, Guid projectKey, Type objectsType)
        {
            try
            {
                // ToArray forces the lazy LockObjects iterator inside this try, so failures while
                // deleting or reading are handled here and not later by the caller. On success the
                // short timeout stays in effect until EndLockingObjects is called.
                return LockObjects(syncObjects, deletedKeys, projectKey, objectsType).ToArray();
            }
            catch (DbException)
            {
                // A lock that is not granted in time is a Dal error, so the save is rolled back.
                EndLockingObjects();
                throw new UnableToLockObjectsException(Resources.UnableLockObjects);
            }
            catch (Exception)
            {
                EndLockingObjects();
                throw;
            }
        }

        /// <summary>
        /// True when the mapped table has at least one row matching dbFilter, or at least one row
        /// of any kind when dbFilter is null.
        /// </summary>
        public bool Contains(Type objectType, IDbFilter dbFilter = null) => Contains(_objectsInfoList.GetObjectInfo(objectType), dbFilter);

        public object[] LoadObjects(Type objectsType, IDbFilter dbFilter = null)
        {
            CheckDbConnection();
            var objInfo = _objectsInfoList.GetObjectInfo(objectsType);
            return LoadObjects(
                SqlQueriesTexts.SelectColumns(
                    objInfo.TableName,
                    objInfo.GetDataAdapter().GetColumnsNames(ProcessedColumns.AllColumns),
                    dbFilter),
                objInfo, ProcessedColumns.AllColumns)
                .ToArray();
        }

        /// <summary>
        /// isNew and columns are passed unchanged to the mapper's data adapter, which builds and
        /// runs the statement on the shared command.
        /// </summary>
        public bool SaveObject(object objData, bool? isNew = null, ProcessedColumns columns = ProcessedColumns.AllColumns) =>
            SaveObject(objData, _objectsInfoList.GetObjectInfo(objData.GetType()), _command, isNew, columns);

        public void SaveObjects(IEnumerable<object> objectsData, Type objectsType, bool? isNew = null, ProcessedColumns columns = ProcessedColumns.AllColumns)
        {
            var objInfo = _objectsInfoList.GetObjectInfo(objectsType);
            foreach (var data in objectsData)
                SaveObject(data, objInfo, _command, isNew, columns);
        }

        public void SaveNonStateSyncObjects(IEnumerable<SyncObject> syncObjects, Type objectsType)
        {
            var objInfo = _objectsInfoList.GetObjectInfo(objectsType);
            foreach (var syncObject in syncObjects)
            {
                // The filter checks the key only, not the project. The shared FilterByKey instance
                // is reinitialised for each object, and the one-key InitFilter clears any project
                // key left over from an earlier call.
                var isNew = !Contains(objInfo, SyncObjectQueriesTexts.FilterByKey.InitFilter(syncObject.Guid));
                SaveObject(syncObject, objInfo, _command, isNew);
            }
        }

        public bool DeleteObject(Type objectType, Guid key)
        {
            var objInfo = _objectsInfoList.GetObjectInfo(objectType);
            // Deletes by the adapter's key column alone and returns true when at least one row was
            // removed.
            return ExecuteNonQuery(
                SqlQueriesTexts.Delete(
                    objInfo.TableName,
                    SqlQueriesTexts.DbFilter.InitFilter(objInfo.GetDataAdapter().GetKeyColumnName(), key)));
        }

        /// <summary>
        /// Matches both key and project, so a row with the same key in another project is kept.
        /// </summary>
        public bool DeleteObject(Type objectType, Guid key, Guid projectKey)
        {
            var objInfo = _objectsInfoList.GetObjectInfo(objectType);
            return DeleteObject(objInfo, key, projectKey);
        }

        /// <summary>
        /// Issues a DELETE with no WHERE clause, which removes every row of the mapped table.
        /// </summary>
        public void ClearTable(Type objectType) => ExecuteNonQuery(SqlQueriesTexts.Delete(_objectsInfoList.GetObjectInfo(objectType).TableName));

        /// <summary>
        /// Saves use ReadCommitted on both back ends; loads use Snapshot on SQL Server.
        /// </summary>
        public void BeginSaveTransaction() => BeginTransaction(_tablesQueries.GetTransactionsIsolationLevelForSave());

        public void BeginLoadTransaction() => BeginTransaction(_tablesQueries.GetTransactionsIsolationLevelForLoad());

        public void CommitTransaction()
        {
            // Does nothing when no transaction is open or when the connection is not open.
            if (_currenTransaction == null || _connection.State != ConnectionState.Open)
                return;
            
            _currenTransaction.Commit();
            _currenTransaction = null;
        }

        public void RollbackTransaction()
        {
            if (_currenTransaction == null || _connection.State != ConnectionState.Open)
                return;
        
            _currenTransaction.Rollback();
            _currenTransaction = null;
        }
        
        /// <summary>
        /// Private; instances come only from LocalDbInstance or ServerDbInstance.
        /// </summary>
        private SqlDatabase(DbConnection connection, IDbTablesQueries tablesQueries, IObjectMapperList objectsInfoList)
        {
            _connection = connection;
            _command = _connection.CreateCommand();
            _tablesQueries = tablesQueries;
            _objectsInfoList = objectsInfoList;
        }

        /// <summary>
        /// Reads the existing table names and runs create statements only for mapped tables that
        /// are missing, all inside one transaction, so a failing statement rolls back the whole
        /// batch. Existing tables are left unchanged.
        /// </summary>
        private void CreateDataBaseSchema()
        {
            CheckDbConnection();
            DbTransaction transaction = null;
            try
            {
                // INFORMATION_SCHEMA returns names without brackets, so a mapper's TableName must
                // be unbracketed to match one.
                HashSet<string> tables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                _command.CommandText = "SELECT [TABLE_NAME] FROM INFORMATION_SCHEMA.TABLES";
                using (var reader = _command.ExecuteReader())
                    while (reader.Read())
                        tables.Add(reader.GetString(0));

                var dbObjectInfos = _objectsInfoList.GetObjectsInfo().Where((dbObjectInfo) => !tables.Contains(dbObjectInfo.TableName)).ToArray();

                if (dbObjectInfos.Any())
                {
                    transaction = _connection.BeginTransaction();
                    _command.Transaction = transaction;
                    // SelectMany keeps each table's statements together and in the order its
                    // creator yields them. A creator that yields nothing adds no statement.
                    foreach (var createQuery in dbObjectInfos.SelectMany((dbObjectInfo) => dbObjectInfo.TableCreator.CreateTable(dbObjectInfo.TableName, _tablesQueries)))
                    {
                        _command.CommandText = createQuery;
                        _command.ExecuteNonQuery();
                    }

                    transaction.Commit();
                    // Detaches the committed transaction from the shared command so that later
                    // commands run outside it.
                    _command.Transaction = null;
                }
            }
            catch (DbException)
            {
                try
                {
                    // A rollback error is only traced, so the original DbException still
                    // propagates.
                    transaction?.Rollback();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }

                throw;
            }
        }

        /// <summary>
        /// Matches the DbVersion value that DbInfoTableCreator writes when it creates the info
        /// table.
        /// </summary>
        private const int RequiredDbVersion = 1;

        private void CheckDbVersion()
        {
            CheckDbConnection();
            if (GetDbInfo().DbVersion != RequiredDbVersion)
                throw new DifferentDbVersionException(Resources.DifferentDbVersion);
        }

        private void OpenConnection(DbConnectionBuilder dbConnectionBuilder)
        {
            _connection.ConnectionString = dbConnectionBuilder.ConnectionString;
            try
            {
                _connection.Open();
                CheckDbOptions(dbConnectionBuilder.DatabaseName);
            }
            catch (DbException ex)
            {
                // Driver errors during open or the snapshot check become
                // InvalidConnectionException, with the original error as the inner exception.
                throw new InvalidConnectionException(Resources.ErrorDataBaseConnection, ex);
            }
            catch (InvalidSnapshotOptionException)
            {
                // A database without snapshot isolation gets its open connection closed before the
                // exception is rethrown.
                if (_connection.State != ConnectionState.Closed)
                    _connection.Close();
                throw;
            }
        }

        private void BeginTransaction(IsolationLevel isolationLevel)
        {
            CheckDbConnection();
            _currenTransaction = _connection.BeginTransaction(isolationLevel);
            _command.Transaction = _currenTransaction;
        }

        private bool Contains(IObjectMapper objectMapper, IDbFilter dbFilter = null)
        {
            CheckDbConnection();
            _command.CommandText = SqlQueriesTexts.SelectFirstColumn(objectMapper.TableName, dbFilter);
            // Selects the constant 1, so no column values are read; ExecuteScalar gives null when
            // no row matches.
            return _command.ExecuteScalar() != null;
        }

        private bool DeleteObject(IObjectMapper objectMapper, Guid key, Guid projectKey) =>
            ExecuteNonQuery(SqlQueriesTexts.Delete(objectMapper.TableName, SyncObjectQueriesTexts.FilterByKey.InitFilter(key, projectKey)));

        private void CheckDbOptions(string dbName)
        {
            var query = _tablesQueries.CheckDbSnapshotIsolationState(dbName);
            // Only the SQL Server strategy returns a query; the Compact strategy returns null,
            // which skips this check.
            if (query == null)
                return;
            CheckDbConnection();
            _command.CommandText = query;
            // snapshot_isolation_state in sys.databases is a tinyint, hence the byte cast, and 0
            // means snapshot isolation is off.
            if ((byte)_command.ExecuteScalar() == 0)
                throw new InvalidSnapshotOptionException(Resources.InvalidSnapshotOption);
        }

        private bool SaveObject(object objData, IObjectMapper objMapper, DbCommand command, bool? isNew = null, ProcessedColumns columns = ProcessedColumns.AllColumns)
        {
            CheckDbConnection();
            return objMapper.GetDataAdapter().SaveToDb(command, objMapper, objData, _tablesQueries, isNew, columns);
        }

        private bool ExecuteNonQuery(string sqlQuery)
        {
            CheckDbConnection();
            _command.CommandText = sqlQuery;
            // True when the statement affected at least one row.
            return _command.ExecuteNonQuery() != 0;
        }

        /// <summary>
        /// Lazy iterator: the query runs only when enumeration starts, and the reader stays open
        /// until enumeration ends. Callers must finish enumerating before they reuse _command.
        /// </summary>
        private IEnumerable<object> LoadObjects(string sqlQuery, IObjectMapper objMapper, ProcessedColumns columns)
        {
            _command.CommandText = sqlQuery;
            using (DbDataReader dataReader = _command.ExecuteReader())
            {
                var dataAdapter = objMapper.GetDataAdapter();
                while (dataReader.Read())
                {
                    var obj = objMapper.CreateObject();
                    dataAdapter.LoadFromDb(dataReader, obj, columns);
                    yield return obj;
                }
            }
        }

        /// <summary>
        /// Lazy. When enumeration starts, it first deletes deletedKeys within projectKey. It then
        /// reads the remaining objects with WITH(UPDLOCK), using one query per filter from
        /// FilterByKeys and only the short data columns. Each row becomes a new SyncObject, so the
        /// results hold stored values, not the caller's objects.
        /// </summary>
        private IEnumerable<SyncObject> LockObjects(SyncObject[] syncObjects, IReadOnlyCollection<Guid> deletedKeys, Guid projectKey, Type objectsType)
        {
            var objInfo = _objectsInfoList.GetObjectInfo(objectsType);
            var objDataAdapter = objInfo.GetDataAdapter();

            if (deletedKeys != null)
            {
                foreach (var key in deletedKeys)
                    DeleteObject(objInfo, key, projectKey);
            }

            if (syncObjects.Length == 0)
                yield break;

            foreach (var dbFilter in SyncObjectQueriesTexts.FilterByKeys.InitFilters(syncObjects, projectKey))
            {
                _command.CommandText = SqlQueriesTexts.SelectColumnsWithLock(
                    objInfo.TableName, objDataAdapter.GetColumnsNames(ProcessedColumns.ShortDataColumns), dbFilter);

                using (DbDataReader reader = _command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var obj = new SyncObject();
                        objDataAdapter.LoadFromDb(reader, obj, ProcessedColumns.ShortDataColumns);
                        yield return obj;
                    }
                }
            }
        }

        /// <summary>
        /// Reopens with the connection string left on the connection, and does nothing if the
        /// connection is already open.
        /// </summary>
        public void Reconnect()
        {
            if (_connection.State == ConnectionState.Open)
                return;
            _connection.Open();
        }

        /// <summary>
        /// Opens the connection on demand, so methods called after Disconnect reconnect with the
        /// last connection string.
        /// </summary>
        private void CheckDbConnection()
        {
            if (_connection.State == ConnectionState.Open)
                return;
            _connection.Open();
        }
    }
}
