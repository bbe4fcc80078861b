/*
 * Exercises GeoModelHolder over local project files and over a server database. It covers saving
 * and reopening, copying to another file, resetting keys, importing from another file or through
 * the temp-project buffer, finding dependents, and syncing with a server, including the change log
 * and version conflicts. The class is its own message receiver, conflict resolver and change-log
 * handler. The resolver records version conflicts in _conflicts and declines them; the handler
 * records each object's last logged state in _log. CreateLocal builds the standard content (hole
 * H1 with soil probe S1 and its moisture test, plus water probe V1), and AssertHoleWithProbes
 * checks that same content.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;
using Dal;
using Dal.ChangeLog;
using Dal.DataPortal;
using Dal.DbConnectionBuilders;
using Dal.ObjectMappers;
using Dal.SavingConflicts;
using GeoDal;
using GeoDal.Helpers;
using GeoDal.TempProject;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical.W;
using Sybedor.Import;
using Sybedor.Projects;
using Xunit;

namespace Geolog.Tests.GeoDal
{
    /// <summary>
    /// GeoDal over the SQLite stand-ins; the model's types load through the test stand-in of WPF's
    /// Color (stubs/PresentationCore).
    /// </summary>
    public class GeoDalTests : IDisposable, IProjectMessagesReceiver, ISaveConflictsResolver, IChangeLogRecordsHandler
    {
        /// <summary>
        /// Root folder for server databases, shared by all tests; each test works in its own
        /// subfolder.
        /// </summary>
        private static readonly string ServersDir = Path.Combine(Path.GetTempPath(), "geolog-sql-tests");
        private readonly string _dir = Directory.CreateTempSubdirectory("geodal").FullName;
        /// <summary>
        /// A unique server name per test instance, so no two tests share a database.
        /// </summary>
        private readonly string _server = "srv-" + Guid.NewGuid().ToString("N");
        private readonly List<ObjectVersionConflict> _conflicts = new List<ObjectVersionConflict>();
        /// <summary>
        /// Keyed by object guid, so a later record for the same object replaces the earlier one.
        /// </summary>
        private readonly Dictionary<Guid, ObjectState> _log = new Dictionary<Guid, ObjectState>();

        /// <summary>
        /// Set in the constructor, before any connection is opened.
        /// </summary>
        public GeoDalTests() => Environment.SetEnvironmentVariable("SQLSERVER_STANDIN_DIR", ServersDir);

        public void Dispose()
        {
            // Removes both the project folder and this test's server folder, ignoring files that
            // are locked or denied.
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
            return false;
        }

        /// <summary>
        /// Deleted and new-or-modified records are stored the same way; only the state is kept.
        /// </summary>
        void IChangeLogRecordsHandler.ProcessDeletedItem(ChangeLogRecord record, IObjectMapper objectMapper) => _log[record.ObjectGuid] = record.State;
        void IChangeLogRecordsHandler.ProcessNewOrModifiedItem(ChangeLogRecord record, SyncObject modelObject) => _log[record.ObjectGuid] = record.State;
        void IChangeLogRecordsHandler.CollectionProcessed(ISimpleSyncCollection collection) { }

        private string FilePath(string name) => Path.Combine(_dir, name);

        /// <summary>A project file with a hole, a soil probe with its moisture test and a water probe in the hole.</summary>
        private GeoModelHolder CreateLocal(string name)
        {
            var holder = new GeoModelHolder(this);
            // AssertHoleWithProbes and the first test rely on the project name "P" and on depth
            // 2.5.
            holder.CreateLocalDb(FilePath(name), new Project { Guid = Guid.NewGuid(), Name = "P" });
            var data = holder.Model.ProjectData;
            var hole = data.HoleCol.Create();
            hole.Name = "H1";
            var probe = data.SoilProbeCol.Create();
            probe.Name = "S1";
            probe.ParentGuid = hole.Guid;
            probe.Depth.To = 2.5;
            probe.WExp = ExperimentsCreator.CreateExperiment<WExperiment>(true);
            var water = data.WaterProbeCol.Create();
            water.Name = "V1";
            water.ParentGuid = hole.Guid;
            // Saved at once, so Open sees the content.
            Assert.True(holder.SaveModel());
            return holder;
        }

        private GeoModelHolder Open(string name)
        {
            var holder = new GeoModelHolder(this);
            holder.OpenLocalDb(FilePath(name));
            return holder;
        }

        private static void AssertHoleWithProbes(GeoModelHolder holder, string holeName)
        {
            var data = holder.Model.ProjectData;
            var hole = data.HoleCol.Single();
            Assert.Equal(holeName, hole.Name);
            var probe = data.SoilProbeCol.Single();
            Assert.Equal(("S1", 2.5, hole.Guid), (probe.Name, probe.Depth.To, probe.ParentGuid));
            Assert.True(probe.WExp.ManualInput);
            // The moisture test must point back at its probe.
            Assert.Equal(probe.Guid, probe.WExp.ParentGuid);
            Assert.Equal(("V1", hole.Guid), (data.WaterProbeCol.Single().Name, data.WaterProbeCol.Single().ParentGuid));
        }

        private static void RenameHole(GeoModelHolder holder, string name)
        {
            var hole = holder.Model.ProjectData.HoleCol.Single();
            hole.Name = name;
            // The renamed hole is marked Modified before it is saved.
            hole.Modify(SyncObjectState.Modified);
            Assert.True(holder.SaveModel());
        }

        [Fact]
        public void ProjectIsSavedAndLoadedBackAndKeepsItsLinksWhenItsKeysAreReset()
        {
            // The probe key is captured so the test can show later that the reset replaced it.
            var keys = CreateLocal("p.sdf").Model.ProjectData.SoilProbeCol.Single().Guid;
            var again = Open("p.sdf");
            Assert.Equal("P", again.Model.Project.Name);
            AssertHoleWithProbes(again, "H1");
            // A project never sent to a server goes there whole, so nothing is logged.
            again.CreateChangeLogManager().ProcessChangeLogRecords(
                GeoModelDataPortal.GetAllProjectCollections(again.Model.ProjectData).Append(again.Model.Projects).ToArray(), this);
            Assert.Empty(_log);
            again.SaveProjectToFile(FilePath("copy.sdf"));
            AssertHoleWithProbes(Open("copy.sdf"), "H1");

            // After the reset the file is reopened; AssertHoleWithProbes still passes, so the
            // parent links follow the new keys.
            again.ResetLocalProjectGuids();
            var reset = Open("p.sdf");
            AssertHoleWithProbes(reset, "H1");
            Assert.NotEqual(keys, reset.Model.ProjectData.SoilProbeCol.Single().Guid);
        }

        [Fact]
        public void ProbesAreImportedFromAnotherFileAndThroughTheBuffer()
        {
            CreateLocal("source.sdf");
            var target = new GeoModelHolder(this);
            target.CreateLocalDb(FilePath("target.sdf"), new Project { Guid = Guid.NewGuid(), Name = "T" });
            // The import result is checked in memory, without saving target.
            target.ImportExperiments(new ImportInputData { FilePath = FilePath("source.sdf") }, new CollectionNamesValidator(target.Model.ProjectData));
            AssertHoleWithProbes(target, "H1");

            var source = Open("source.sdf");
            // TempProjectWork is a single shared instance; its folder and model accessor must be
            // set before each use, and Model is switched to the target between copy and insert.
            var buffer = TempProjectWork.Instance;
            buffer.ApplicationDirectory = _dir;
            buffer.Model = () => source.Model;
            // With the flag true, the copied holes bring their probes along, as the final
            // assertion expects.
            buffer.CopyDataToTempProject(source.Model.ProjectData.HoleCol.ToArray(), true);
            var other = new GeoModelHolder(this);
            other.CreateLocalDb(FilePath("other.sdf"), new Project { Guid = Guid.NewGuid(), Name = "O" });
            buffer.Model = () => other.Model;
            buffer.InsertDataFromTempProject(new ImportInputData(), new CollectionNamesValidator(other.Model.ProjectData));
            Assert.True(other.SaveModel());
            AssertHoleWithProbes(Open("other.sdf"), "H1");
        }

        [Fact]
        public void CopyingToTheBufferLeavesTheProjectKeysOfTheSource()
        {
            var source = CreateLocal("source.sdf");
            var hole = source.Model.ProjectData.HoleCol.Single();
            var projectKey = hole.ProjectGuid;
            var buffer = TempProjectWork.Instance;
            buffer.ApplicationDirectory = _dir;
            buffer.Model = () => source.Model;

            // With the flag false, the hole's ProjectGuid must stay as it was.
            buffer.CopyDataToTempProject(new[] { hole }, false);

            Assert.Equal(projectKey, hole.ProjectGuid);
        }

        [Fact]
        public void DependentsAreFoundForEachHoleInTurn()
        {
            // The model has H1 plus two new holes, each with one probe.
            var model = CreateLocal("p.sdf").Model;
            var first = model.ProjectData.HoleCol.Create();
            var second = model.ProjectData.HoleCol.Create();
            model.ProjectData.SoilProbeCol.Create().ParentGuid = first.Guid;
            var probe = model.ProjectData.SoilProbeCol.Create();
            probe.ParentGuid = second.Guid;
            var finder = new GeoObjectsDependenciesFinder(() => model);

            // The first lookup is made and discarded; the lookup for the second hole must still
            // yield exactly one group holding only that hole's probe.
            finder.GetObjectDependencies(first);

            Assert.Same(probe, Assert.Single(Assert.Single(finder.GetObjectDependencies(second)).Item2));
        }

        [Fact]
        public void LocalProjectGoesToServerWithItsChangeLogAndComesBackWithConflicts()
        {
            // Creates the server folder, then the database with snapshot isolation enabled,
            // through a connection whose DataSource is this test's server name.
            Directory.CreateDirectory(Path.Combine(ServersDir, _server));
            foreach (var sql in new[] { "CREATE DATABASE [Geo]", "ALTER DATABASE [Geo] SET ALLOW_SNAPSHOT_ISOLATION ON" })
                using (var connection = new SqlConnection(new SqlConnectionStringBuilder { DataSource = _server }.ConnectionString))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            var server = new ServerDbConnectionBuilder(_server, "Geo", null, null, true);
            var local = CreateLocal("p.sdf");
            // The first save sends the whole local project to the server.
            Assert.True(local.SaveLocalProjectToDb(server, this, out _));
            // A second holder, made with a fresh guid, opens the same project from the server.
            var remote = new GeoModelHolder(this, Guid.NewGuid());
            remote.OpenServerDb(server, this);
            remote.OpenServerProject(local.Model.Project.Guid);
            AssertHoleWithProbes(remote, "H1");

            // The program lists the local changes from the change log before it sends them.
            RenameHole(local, "H2");
            var water = local.Model.ProjectData.WaterProbeCol.Single();
            local.Model.ProjectData.WaterProbeCol.Remove(water);
            Assert.True(local.SaveModel());
            var collections = GeoModelDataPortal.GetAllProjectCollections(local.Model.ProjectData).Append(local.Model.Projects).ToArray();
            local.CreateChangeLogManager().ProcessChangeLogRecords(collections, this);
            // The rename is logged as Modified and the removed water probe as Deleted.
            Assert.Equal(ObjectState.Modified, _log[local.Model.ProjectData.HoleCol.Single().Guid]);
            Assert.Equal(ObjectState.Deleted, _log[water.Guid]);
            Assert.True(local.SaveLocalProjectToDb(server, this, out _));
            // RefreshModel reloads the remote side, which then sees H2 and no water probe.
            remote.RefreshModel();
            Assert.Equal("H2", remote.Model.ProjectData.HoleCol.Single().Name);
            Assert.Empty(remote.Model.ProjectData.WaterProbeCol);

            RenameHole(remote, "H3");
            // Loading from the server rewrites the local file, so a fresh Open sees H3.
            Assert.True(local.LoadLocalProjectFromDb(server, out _));
            Assert.Equal("H3", Open("p.sdf").Model.ProjectData.HoleCol.Single().Name);

            // Both sides rename the same hole; the server copy is saved first.
            RenameHole(remote, "server");
            RenameHole(local, "local");
            // The local save fails because the resolver declines the single version conflict.
            Assert.False(local.SaveLocalProjectToDb(server, this, out _));
            var conflict = Assert.Single(_conflicts);
            // ModelObject is the local copy, and the database copy has the higher version.
            Assert.Equal("local", ((Sybedor.Holes.Hole)conflict.ModelObject).Name);
            Assert.True(conflict.DatabaseObject.Version > conflict.ModelObject.Version);
            remote.RefreshModel();
            // The server keeps its own name.
            Assert.Equal("server", remote.Model.ProjectData.HoleCol.Single().Name);
        }
    }
}
