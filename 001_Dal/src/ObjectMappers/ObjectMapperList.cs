/*
 * Builds the mapper registry of one database, keeping every mapper both in creation order and
 * under its type. Mappers of the database's own records are filed under the record type, since
 * they are built with a null sync object type; model mappers are filed under the type they report.
 * Create<T> is the only way the list gets filled, because Init is private.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dal.ChangeLog;
using Dal.Database;
using Dal.Database.DataAdapters;
using Dal.Database.TableQueries;
using Dal.Properties;
using Dal.ServerProjectLinkInfo;

namespace Dal.ObjectMappers
{
    /// <summary>
    /// The mappers of one database in the order its tables are created: the database's own tables,
    /// the project table, shared data, then project data (whose tables refer to the project table).
    /// A model names its tables by overriding the Create... methods.
    /// </summary>
    public abstract class ObjectMapperList : IObjectMapperList
    {
        private readonly List<IObjectMapper> _mappers = new List<IObjectMapper>();
        private readonly Dictionary<Type, IObjectMapper> _byType = new Dictionary<Type, IObjectMapper>();

        /// <summary>
        /// A list made with new T() alone stays empty; Init runs here, once, after the derived list
        /// is constructed.
        /// </summary>
        public static T Create<T>() where T : ObjectMapperList, new()
        {
            var list = new T();
            list.Init();
            return list;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a type no mapper was registered
        /// under.
        /// </summary>
        public IObjectMapper GetObjectInfo(Type syncObjectType) => _byType[syncObjectType];

        public ICollection<IObjectMapper> GetObjectsInfo() => _mappers;

        protected abstract IObjectMapper CreateProjectMapper(MapperCreator creator);

        protected virtual IEnumerable<IObjectMapper> CreateSharedMappers(MapperCreator creator) => Enumerable.Empty<IObjectMapper>();

        protected virtual IEnumerable<IObjectMapper> CreateProjectDataMappers(MapperCreator creator) => Enumerable.Empty<IObjectMapper>();

        private void Init()
        {
            Add(typeof(DataBaseInfo), new ObjectMapper(null, "DbInfo", new DbInfoTableCreator(), new DataBaseInfoDataAdapter(), () => new DataBaseInfo()));
            Add(typeof(ChangeLogRecord), new ObjectMapper(null, "ChangeLog", new ChangeLogTableCreator(), new ChangeLogDataAdapter(), () => new ChangeLogRecord()));
            Add(typeof(ServerProjectLinkInfoRecord), new ObjectMapper(null, "ServerProjectLinkInfo", new ServerProjectLinkInfoTableCreator(),
                new ServerProjectLinkInfoDataAdapter(), () => new ServerProjectLinkInfoRecord()));

            var syncObjectCreator = new MapperCreator(new SyncObjectTableCreator(), new SyncObjectDataAdapter());
            // The project mapper must exist before the project data creator, which needs its
            // TableName.
            var projectMapper = CreateProjectMapper(syncObjectCreator);
            Add(projectMapper);
            foreach (var mapper in CreateSharedMappers(syncObjectCreator))
                Add(mapper);
            // Project data tables get their own creator and adapter, built around the project
            // table's name.
            var projectDataCreator = new MapperCreator(new ProjectSyncObjectTableCreator(projectMapper.TableName), new ProjectSyncObjectDataAdapter());
            foreach (var mapper in CreateProjectDataMappers(projectDataCreator))
                Add(mapper);
        }

        private void Add(IObjectMapper mapper) => Add(mapper.GetSyncObjectType(), mapper);

        /// <summary>
        /// Checking before either add keeps the list and the dictionary in step: a duplicate type
        /// throws and neither collection changes.
        /// </summary>
        private void Add(Type type, IObjectMapper mapper)
        {
            if (_byType.ContainsKey(type))
                throw new ArgumentException(Resources.ObjectIsExistInObjectMapperList + ": " + type.Name);
            _byType.Add(type, mapper);
            _mappers.Add(mapper);
        }
    }
}
