/*
 * Drives the data layer through GeoModelHolder against local .sdf files and servers kept as
 * folders under one shared temp folder, and checks the exceptions it raises and how a save
 * conflict ends. The class is also the holder's message receiver and conflict resolver: it agrees
 * to add a local project to a server, throws if told a project is missing, and in Solve records
 * every version conflict and marks each to be written. xUnit makes a new instance for each test,
 * so each test has its own temp folder and server name, and Dispose deletes both.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using CommonModel;
using Dal;
using Dal.Database;
using Dal.DbConnectionBuilders;
using Dal.Exceptions;
using Dal.Helpers;
using Dal.ObjectMappers;
using Dal.SavingConflicts;
using GeoDal;
using GeoDal.Helpers;
using Sybedor.Holes;
using Sybedor.Projects;
using Xunit;

namespace Geolog.Tests.DataAccess
{
    /// <summary>
    /// The Dal's refusals and the resolver's overwrite, on GeoDal's model as the program joins it;
    /// saving, loading and exchange with a server are in GeoDalTests.
    /// </summary>
    public class DalTests : IDisposable, IProjectMessagesReceiver, ISaveConflictsResolver
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("dal").FullName;
        /// <summary>
        /// A fresh GUID in "N" form (32 hex digits, no hyphens) gives a server name no other test
        /// uses; the third test never makes its folder, so there the name matches no server.
        /// </summary>
        private readonly string _server = "srv-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Filled only by Solve; the second test expects exactly one entry after all its saves.
        /// </summary>
        private readonly List<ObjectVersionConflict> _conflicts = new List<ObjectVersionConflict>();

        // Servers live under one folder for all tests, each test with a server of its own.
        private static readonly string ServersDir = Path.Combine(Path.GetTempPath(), "geolog-sql-tests");

        /// <summary>
        /// The variable is process-wide; every instance sets the same value, so tests running side
        /// by side agree on where servers live.
        /// </summary>
        public DalTests() => Environment.SetEnvironmentVariable("SQLSERVER_STANDIN_DIR", ServersDir);

        /// <summary>
        /// DirectoryNotFoundException derives from IOException, so a server folder that was never
        /// made, as in the third test, is skipped as well; any other exception type still fails the
        /// test.
        /// </summary>
        public void Dispose()
        {
            // Best effort: a file still open (the Dal keeps server connections) stays behind.
            foreach (var dir in new[] { _dir, Path.Combine(ServersDir, _server) })
                try { Directory.Delete(dir, true); } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { }
        }

        /// <summary>
        /// Answering true agrees to add a local project to a server when asked; the two throwing
        /// answers make a test fail if the Dal reports a missing project.
        /// </summary>
        bool IProjectMessagesReceiver.AddNewLocalProjectToServer() => true;
        void IProjectMessagesReceiver.ProjectDoesntExistOnServer() => throw new InvalidOperationException();
        void IProjectMessagesReceiver.LinkedProjectDoesntExistOnServer() => throw new InvalidOperationException();

        /// <summary>
        /// Deleted-object and other conflicts are ignored; setting SaveToDataBase on each version
        /// conflict and returning true lets the local version win, as the second test checks by
        /// reading the hole back from the server.
        /// </summary>
        bool ISaveConflictsResolver.Solve(IReadOnlyCollection<ObjectVersionConflict> versionConflicts,
            IReadOnlyCollection<ObjectDeletedConflict> deletedConflicts, IReadOnlyCollection<Tuple<SyncObject, SavingConflictsTypes>> others)
        {
            _conflicts.AddRange(versionConflicts);
            foreach (var conflict in versionConflicts)
                conflict.SaveToDataBase = true;
            return true;
        }

        private string FilePath(string name) => Path.Combine(_dir, name);

        /// <summary>
        /// Single() throws unless the project holds exactly one hole; the hole is marked Modified
        /// before the save, whose success is asserted.
        /// </summary>
        private static void RenameHole(GeoModelHolder holder, string name)
        {
            var hole = holder.Model.ProjectData.HoleCol.Single();
            hole.Name = name;
            hole.Modify(SyncObjectState.Modified);
            Assert.True(holder.SaveModel());
        }

        /// <summary>
        /// A new connection is opened for each statement; database picks the catalog it runs in, as
        /// the CREATE TABLE in Other below needs.
        /// </summary>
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
        public void MissingForeignAndOtherVersionFilesAreRefused()
        {
            // A file with the right extension but text inside must be refused like a missing one,
            // both when opening and when only testing the connection.
            File.WriteAllText(FilePath("text.sdf"), "not a database");
            Assert.Throws<InvalidConnectionException>(() => new GeoModelHolder(this).OpenLocalDb(FilePath("missing.sdf")));
            Assert.Throws<InvalidConnectionException>(() => new GeoModelHolder(this).OpenLocalDb(FilePath("text.sdf")));
            Assert.Throws<InvalidConnectionException>(() => DbConnectivityTester.TestSqlCe(FilePath("missing.sdf")));
            Assert.Throws<InvalidConnectionException>(() => DbConnectivityTester.TestSqlCe(FilePath("text.sdf")));

            // A valid local database is made with the program's mappers, its stored version set to
            // 2 and its connection closed, so the holder meets a readable file whose version it
            // refuses.
            var database = SqlDatabase.LocalDbInstance(ObjectMapperList.Create<GeoObjectMapperList>());
            database.CreateLocalDb(FilePath("v2.sdf"));
            var info = database.GetDbInfo();
            info.DbVersion = 2;
            database.SaveObject(info, false);
            database.CloseConnection();
            Assert.Throws<DifferentDbVersionException>(() => new GeoModelHolder(this).OpenLocalDb(FilePath("v2.sdf")));
        }

        [Fact]
        public void ServerRefusesNoSnapshotsAndLockedRowsListsOnlyProjectDatabasesAndResolverOverwrites()
        {
            // A server is its folder; a database is made on it by CREATE DATABASE.
            Directory.CreateDirectory(Path.Combine(ServersDir, _server));
            var server = new ServerDbConnectionBuilder(_server, "Geo", null, null, true);
            // Geo starts without snapshot isolation, so opening it must fail; the ALTER after that
            // check turns it on for the rest of the test.
            ServerSql("CREATE DATABASE [Geo]");
            Assert.Throws<InvalidSnapshotOptionException>(() => new GeoModelHolder(this).OpenServerDb(server, this));
            ServerSql("ALTER DATABASE [Geo] SET ALLOW_SNAPSHOT_ISOLATION ON");
            // Other holds a table but no project, and the listing below must leave it out and name
            // only Geo.
            ServerSql("CREATE DATABASE [Other]");
            ServerSql("CREATE TABLE T (A INT)", "Other");

            var local = new GeoModelHolder(this);
            local.CreateLocalDb(FilePath("p.sdf"), new Project { Guid = Guid.NewGuid(), Name = "P" });
            local.Model.ProjectData.HoleCol.Create().Name = "H1";
            Assert.True(local.SaveModel());
            Assert.True(local.SaveLocalProjectToDb(server, this, out _));
            Assert.Contains(_server, SqlDataSourceHelper.GetSqlServersList());
            Assert.Equal(new[] { "Geo" }, SqlDataSourceHelper.GetDataBasesNames(_server));
            // A second holder with a different GUID opens the same project from the server, as
            // another client would.
            var remote = new GeoModelHolder(this, Guid.NewGuid());
            remote.OpenServerDb(server, this);
            remote.OpenServerProject(local.Model.Project.Guid);

            // While another save holds the server's rows, sending fails with the Dal's lock error.
            RenameHole(local, "local");
            var remoteDb = remote.ModelDataPortal.Database;
            // Locking the remote's holes inside an open save transaction holds the server rows, so
            // the local send in between must throw; the rollback and EndLockingObjects free them
            // for the next step.
            remoteDb.BeginSaveTransaction();
            remoteDb.LockSyncObjects(remote.Model.ProjectData.HoleCol.ToArray(), null, remote.Model.Project.Guid, typeof(Hole));
            Assert.Throws<UnableToLockObjectsException>(() => local.SaveLocalProjectToDb(server, this, out _));
            remoteDb.RollbackTransaction();
            remoteDb.EndLockingObjects();

            // Both sides changed the hole and the resolver lets the local one overwrite the server's.
            RenameHole(remote, "server");
            Assert.True(local.SaveLocalProjectToDb(server, this, out _));
            Assert.Single(_conflicts);
            // Refreshing rereads the server, where the local name must now stand.
            remote.RefreshModel();
            Assert.Equal("local", remote.Model.ProjectData.HoleCol.Single().Name);
        }

        [Fact]
        public void MistypedServerIsRefusedAndNotListedAfterwards()
        {
            // Same arguments as the second test, but here no server folder or database was made,
            // so the name matches no server.
            var mistyped = new ServerDbConnectionBuilder(_server, "Geo", null, null, true);
            Assert.Throws<InvalidConnectionException>(() => new GeoModelHolder(this).OpenServerDb(mistyped, this));
            Assert.Throws<InvalidConnectionException>(() => DbConnectivityTester.TestSql(mistyped));
            Assert.Throws<InvalidConnectionException>(() => SqlDataSourceHelper.GetDataBasesNames(_server));
            // The failed attempts must not leave the name in the server list.
            Assert.DoesNotContain(_server, SqlDataSourceHelper.GetSqlServersList());
        }
    }
}
