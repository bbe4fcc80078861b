using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;
using Dal;
using Dal.ChangeLog;
using Dal.Database;
using Dal.DbConnectionBuilders;
using Dal.Exceptions;
using Dal.Helpers;
using Dal.ObjectMappers;
using Dal.SavingConflicts;
using Xunit;

namespace Geolog.Tests.DataAccess
{
    public abstract class NamedItem : SyncObject, INamedObject
    {
        public string Name { get; set; }
        public override string DataString { get => Name; set => Name = value; }
    }

    public sealed class TestProject : NamedItem { }

    public sealed class TestNote : NamedItem { }

    public sealed class TestModel : IModel
    {
        public readonly SyncCollection<TestProject> Projects = new SyncCollection<TestProject>();
        public readonly SyncCollection<TestNote> Notes = new SyncCollection<TestNote>();
        private readonly ListSyncCollections _projectData = new ListSyncCollections();

        public TestModel() => _projectData.Add(Notes);

        ISyncCollection IModel.Projects => Projects;
        public IReadOnlyCollection<ISyncCollection> SharedData { get; } = new ListSyncCollections();
        public SyncObject Project { get; set; }
        public IReadOnlyCollection<ISyncCollection> ProjectData => _projectData;
    }

    public sealed class TestMappers : ObjectMapperList
    {
        protected override IObjectMapper CreateProjectMapper(MapperCreator creator) => creator.Create<TestProject>("Projects");

        protected override IEnumerable<IObjectMapper> CreateProjectDataMappers(MapperCreator creator)
        {
            yield return creator.Create<TestNote>("Notes");
        }
    }

    public class DalTests : IDisposable, IProjectMessagesReceiver, ISaveConflictsResolver
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("dal").FullName;
        private readonly string _server = "srv-" + Guid.NewGuid().ToString("N");
        private readonly List<ObjectVersionConflict> _conflicts = new List<ObjectVersionConflict>();
        private bool _overwrite;

        // Servers live under one folder for all tests, each test with a server of its own.
        private static readonly string ServersDir = Path.Combine(Path.GetTempPath(), "geolog-sql-tests");

        public DalTests() => Environment.SetEnvironmentVariable("SQLSERVER_STANDIN_DIR", ServersDir);

        public void Dispose()
        {
            // Best effort: a file still open (the Dal keeps server connections) stays behind.
            foreach (var dir in new[] { _dir, Path.Combine(ServersDir, _server) })
                try { Directory.Delete(dir, true); } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { }
        }

        bool IProjectMessagesReceiver.AddNewLocalProjectToServer() => true;
        void IProjectMessagesReceiver.ProjectDoesntExistOnServer() => throw new InvalidOperationException();
        void IProjectMessagesReceiver.LinkedProjectDoesntExistOnServer() => throw new InvalidOperationException();

        bool ISaveConflictsResolver.Solve(IReadOnlyCollection<ObjectVersionConflict> versionConflicts,
            IReadOnlyCollection<ObjectDeletedConflict> deletedConflicts, IReadOnlyCollection<Tuple<SyncObject, SavingConflictsTypes>> others)
        {
            _conflicts.AddRange(versionConflicts);
            foreach (var conflict in versionConflicts)
                conflict.SaveToDataBase = _overwrite;
            return _overwrite;
        }

        private ModelHolder<TestModel> Holder() => new ModelHolder<TestModel>(this, ObjectMapperList.Create<TestMappers>());

        private string FilePath(string name) => Path.Combine(_dir, name);

        private ModelHolder<TestModel> CreateLocal(string path, params string[] notes)
        {
            var holder = Holder();
            holder.CreateLocalDb(path, new TestProject { Guid = Guid.NewGuid(), Name = "P" });
            foreach (var name in notes)
                holder.Model.Notes.Create().Name = name;
            holder.SaveModel();
            return holder;
        }

        private static string[] Names(ModelHolder<TestModel> holder) => holder.Model.Notes.Select(n => n.Name).OrderBy(n => n).ToArray();

        private static void Rename(ModelHolder<TestModel> holder, string from, string to)
        {
            var note = holder.Model.Notes.Single(n => n.Name == from);
            note.Name = to;
            note.Modify(SyncObjectState.Modified);
            holder.SaveModel();
        }

        private static Dictionary<Guid, ObjectState> ChangeLog(ModelHolder<TestModel> holder) =>
            holder.ModelDataPortal.Database.LoadObjects(typeof(ChangeLogRecord)).Cast<ChangeLogRecord>().ToDictionary(r => r.ObjectGuid, r => r.State);

        private void ServerSql(string sql, string database = null)
        {
            var builder = new SqlConnectionStringBuilder { DataSource = _server, InitialCatalog = database };
            using (var connection = new SqlConnection(builder.ConnectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void LocalProjectIsSavedAndOpenedAgainWithoutChangeLogBeforeServer()
        {
            var local = CreateLocal(FilePath("p.sdf"), "b", "a");
            var keys = local.Model.Notes.Select(n => n.Guid).OrderBy(k => k);
            local.CloseDb();

            var again = Holder();
            again.OpenLocalDb(FilePath("p.sdf"));
            Assert.True(again.IsLocalProject);
            Assert.Equal("P", ((TestProject)again.Model.Project).Name);
            Assert.Equal(new[] { "a", "b" }, Names(again));
            Assert.Equal(keys, again.Model.Notes.Select(n => n.Guid).OrderBy(k => k));
            // A project never sent to a server goes there whole, so nothing is logged.
            Assert.Empty(ChangeLog(again));

            again.SaveProjectToFile(FilePath("copy.sdf"));
            var copy = Holder();
            copy.OpenLocalDb(FilePath("copy.sdf"));
            Assert.Equal(new[] { "a", "b" }, Names(copy));
            Assert.Null(copy.PortalAsLocal.LinkInfoHelper.LinkInfo);
        }

        [Fact]
        public void MissingForeignAndOtherVersionFilesAreRefused()
        {
            File.WriteAllText(FilePath("text.sdf"), "not a database");
            Assert.Throws<InvalidConnectionException>(() => Holder().OpenLocalDb(FilePath("missing.sdf")));
            Assert.Throws<InvalidConnectionException>(() => Holder().OpenLocalDb(FilePath("text.sdf")));
            Assert.Throws<InvalidConnectionException>(() => DbConnectivityTester.TestSqlCe(FilePath("missing.sdf")));
            Assert.Throws<InvalidConnectionException>(() => DbConnectivityTester.TestSqlCe(FilePath("text.sdf")));

            var database = SqlDatabase.LocalDbInstance(ObjectMapperList.Create<TestMappers>());
            database.CreateLocalDb(FilePath("v2.sdf"));
            var info = database.GetDbInfo();
            info.DbVersion = 2;
            database.SaveObject(info, false);
            database.CloseConnection();
            Assert.Throws<DifferentDbVersionException>(() => Holder().OpenLocalDb(FilePath("v2.sdf")));
        }

        [Fact]
        public void LocalProjectIsExchangedWithServerAndConflictsGoToResolver()
        {
            var server = new ServerDbConnectionBuilder(_server, "Geo", null, null, true);
            ServerSql("CREATE DATABASE [Geo]");
            Assert.Throws<InvalidSnapshotOptionException>(() => Holder().OpenServerDb(server, this));
            ServerSql("ALTER DATABASE [Geo] SET ALLOW_SNAPSHOT_ISOLATION ON");
            ServerSql("CREATE DATABASE [Other]");
            ServerSql("CREATE TABLE T (A INT)", "Other");

            var local = CreateLocal(FilePath("p.sdf"), "n1", "n2");
            Assert.True(local.SaveLocalProjectToDb(server, this, out var link));
            Assert.Equal("Geo", link.DbName);
            var remote = Holder();
            remote.OpenServerDb(server, this);
            remote.OpenServerProject(local.Model.Project.Guid);
            Assert.Equal(new[] { "n1", "n2" }, Names(remote));
            Assert.Contains(_server, SqlDataSourceHelper.GetSqlServersList());
            Assert.Equal(new[] { "Geo" }, SqlDataSourceHelper.GetDataBasesNames(_server));

            // Local edits and deletes are logged, sent, and the log is emptied.
            Rename(local, "n1", "n1 local");
            var deleted = local.Model.Notes.Single(n => n.Name == "n2");
            local.Model.Notes.Remove(deleted);
            local.SaveModel();
            var log = ChangeLog(local);
            Assert.Equal(ObjectState.Modified, log[local.Model.Notes.Single().Guid]);
            Assert.Equal(ObjectState.Deleted, log[deleted.Guid]);
            // While another save holds the server's rows, sending fails with the Dal's lock error.
            var remoteDb = remote.ModelDataPortal.Database;
            remoteDb.BeginSaveTransaction();
            remoteDb.LockSyncObjects(remote.Model.Notes.ToArray(), null, remote.Model.Project.Guid, typeof(TestNote));
            Assert.Throws<UnableToLockObjectsException>(() => local.SaveLocalProjectToDb(server, this, out link));
            remoteDb.RollbackTransaction();
            remoteDb.EndLockingObjects();
            Assert.True(local.SaveLocalProjectToDb(server, this, out link));
            Assert.Empty(ChangeLog(local));
            remote.RefreshModel();
            Assert.Equal(new[] { "n1 local" }, Names(remote));

            // The server's change comes back into the local file.
            Rename(remote, "n1 local", "n1 server");
            Assert.True(local.LoadLocalProjectFromDb(server, out link));
            var again = Holder();
            again.OpenLocalDb(FilePath("p.sdf"));
            Assert.Equal(new[] { "n1 server" }, Names(again));

            // Both sides change the same note: the resolver decides.
            Rename(remote, "n1 server", "server");
            Rename(local, "n1 server", "local");
            Assert.False(local.SaveLocalProjectToDb(server, this, out link));
            var conflict = Assert.Single(_conflicts);
            Assert.True(conflict.DatabaseObject.Version > conflict.ModelObject.Version);
            remote.RefreshModel();
            Assert.Equal(new[] { "server" }, Names(remote));
            _overwrite = true;
            Assert.True(local.SaveLocalProjectToDb(server, this, out link));
            remote.RefreshModel();
            Assert.Equal(new[] { "local" }, Names(remote));
        }
    }
}
