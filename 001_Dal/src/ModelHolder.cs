using System;
using System.Linq;
using CommonModel;
using Dal.Database;
using Dal.DataPortal;
using Dal.DbConnectionBuilders;
using Dal.Helpers;
using Dal.ObjectMappers;
using Dal.Properties;
using Dal.SavingConflicts;
using Dal.ServerProjectLinkInfo;

namespace Dal
{
    /// <summary>
    /// One open source of the model: a local project file (one project) or a server database (a
    /// project list, one project opened at a time). Loads and saves the model through its portal
    /// and exchanges a local file with a server.
    /// </summary>
    public class ModelHolder<TModel> where TModel : class, IModel, new()
    {
        private readonly IProjectMessagesReceiver _messagesReceiver;
        private ModelKeysChanger _keysChanger;

        public ModelHolder(IProjectMessagesReceiver messagesReceiver, IObjectMapperList objectsInfoList)
        {
            _messagesReceiver = messagesReceiver;
            ObjectsInfoList = objectsInfoList;
            Model = new TModel();
        }

        public TModel Model { get; private set; }

        public IObjectMapperList ObjectsInfoList { get; private set; }

        public GeoModelDataPortal ModelDataPortal { get; private set; }

        public LocalGeoModelDataPortal PortalAsLocal => ModelDataPortal as LocalGeoModelDataPortal;

        public bool IsOpened => ModelDataPortal != null;

        public bool IsLocalProject => PortalAsLocal != null;

        public bool IsServerDb => ModelDataPortal is ServerGeoModelDataPortal;

        public ModelKeysChanger GetModelKeysChanger() => _keysChanger ?? (_keysChanger = new ModelKeysChanger(CreateDependentKeysChanger()));

        protected virtual ObjectsWithDependeciesKeysChanger CreateDependentKeysChanger() => new ObjectsWithDependeciesKeysChanger(() => Model);

        /// <summary>Creates the project file (an existing one is replaced) with the project in it and opens it.</summary>
        public void CreateLocalDb(string filePath, SyncObject project)
        {
            var database = SqlDatabase.LocalDbInstance(ObjectsInfoList);
            try
            {
                database.CreateLocalDb(filePath);
                database.SaveObject(project, true);
            }
            finally
            {
                database.CloseConnection();
            }
            OpenLocalDb(filePath);
        }

        public void OpenLocalDb(string filePath)
        {
            var database = SqlDatabase.LocalDbInstance(ObjectsInfoList);
            database.OpenDb(new LocalDbConnectionBuilder(filePath));
            ModelDataPortal = new LocalGeoModelDataPortal(database, Model, ObjectsInfoList);
            Released(() => LoadModel(Guid.Empty));
        }

        /// <summary>Opens the server database with its project list and shared data; no project is open yet.</summary>
        public void OpenServerDb(DbConnectionBuilder builder, ISaveConflictsResolver saveConflictsResolver)
        {
            var database = SqlDatabase.ServerDbInstance(ObjectsInfoList);
            database.OpenDb(builder);
            ModelDataPortal = new ServerGeoModelDataPortal(database, saveConflictsResolver, () => Model.Project = null, Model, GetModelKeysChanger());
            LoadModel(Guid.Empty);
        }

        public bool IfServerProjectExists(Guid projectKey) => ((ServerGeoModelDataPortal)CheckedPortal).IsProjectExists(projectKey);

        public void OpenServerProject(Guid projectKey)
        {
            if (projectKey == Guid.Empty)
                throw new ArgumentException(Resources.ProjectKeyIsNull, nameof(projectKey));
            OpenProject(projectKey);
        }

        /// <summary>Saves the changes; without an open project only the project list and shared data.</summary>
        public bool SaveModel() =>
            Released(() => CheckedPortal.SaveModel(Model.Project == null ? ModelParts.ProjectCollection | ModelParts.SharedModel : ModelParts.All));

        /// <summary>Reloads the model in place, keeping the open project when it still exists.</summary>
        public void RefreshModel() => Released(() => LoadModel(Model.Project?.Guid ?? Guid.Empty));

        public void CloseDb()
        {
            ModelDataPortal?.CloseConnection();
            ModelDataPortal = null;
        }

        public void SaveProjectToFile(string filePath) =>
            Released(() => new ProjectExporter(ObjectsInfoList).SaveProjectToFile(CheckedPortal, IsLocalProject, filePath));

        public void SaveDeletedProjectToFile(string filePath) => new ProjectExporter(ObjectsInfoList).SaveDeletedProjectToFile(CheckedPortal, filePath);

        /// <summary>Replaces the shared data with the one of another project file.</summary>
        public void ImportSharedData(string filePath) => Released(() => ImporterSharedData.Import(CheckedPortal, filePath, ObjectsInfoList));

        /// <summary>Sends the local file's changes (or the whole project) to the server.</summary>
        public bool SaveLocalProjectToDb(DbConnectionBuilder serverConnection, ISaveConflictsResolver saveConflictsResolver,
            out ServerProjectLinkInfoRecord linkInfo)
        {
            try
            {
                return new LocalToServerModelSaver(LocalPortal, ObjectsInfoList, GetModelKeysChanger(), _messagesReceiver)
                    .SaveModelToServer(serverConnection, saveConflictsResolver, out linkInfo);
            }
            finally
            {
                ReleaseLocalFile();
            }
        }

        /// <summary>Replaces the local file's project data with the server's.</summary>
        public bool LoadLocalProjectFromDb(DbConnectionBuilder serverConnection, out ServerProjectLinkInfoRecord linkInfo)
        {
            try
            {
                return new LocalFromServerModelRefresher(LocalPortal, ObjectsInfoList, GetModelKeysChanger())
                    .RefreshModelFromServer(serverConnection, _messagesReceiver, out linkInfo);
            }
            finally
            {
                ReleaseLocalFile();
            }
        }

        private GeoModelDataPortal CheckedPortal => ModelDataPortal ?? throw new InvalidOperationException(Resources.GeoModelDataPortalNotSpecified);

        private LocalGeoModelDataPortal LocalPortal => PortalAsLocal ?? throw new InvalidOperationException(Resources.GeoModelDataPortalNotSpecified);

        /// <summary>
        /// A local file is let go after each operation (the database reconnects on demand), so
        /// it can be moved or deleted while the project is open.
        /// </summary>
        private void ReleaseLocalFile()
        {
            if (IsLocalProject)
                ModelDataPortal.Database.Disconnect();
        }

        private void Released(Action operation) => Released(() =>
        {
            operation();
            return true;
        });

        private T Released<T>(Func<T> operation)
        {
            try
            {
                return operation();
            }
            finally
            {
                ReleaseLocalFile();
            }
        }

        /// <summary>
        /// The project list comes first: project data is loaded by the key of the project chosen
        /// from it (a local file holds just one).
        /// </summary>
        private void LoadModel(Guid projectKey)
        {
            Model.Project = null;
            CheckedPortal.RefreshModel(ModelParts.ProjectCollection | ModelParts.SharedModel);
            OpenProject(projectKey);
        }

        private void OpenProject(Guid projectKey)
        {
            Model.Project = Model.Projects.Elements.FirstOrDefault(project => IsLocalProject || project.Guid == projectKey);
            if (Model.Project != null)
                CheckedPortal.RefreshModel(ModelParts.ProjectModel);
        }
    }
}
