/*
 * Tests that the shared rocky-soil catalogue and imported soil samples survive being saved to a
 * local project file and read back. The class passes itself to GeoModelHolder as the
 * project-message receiver and the save-conflict resolver. Create makes a new local database with
 * a fresh project, and Open reopens a file by name in the temporary folder. Each check saves
 * first, then reads from a freshly opened holder, so values come from the file rather than from
 * memory.
 */
using System;
using System.IO;
using System.Linq;
using CommonModel;
using Dal;
using Dal.SavingConflicts;
using GeoDal;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical.W;
using Sybedor.Import;
using Sybedor.Projects;
using XmlInteroperation;
using Xunit;

namespace Geolog.Tests.GeoDal
{
    /// <summary>The standard rocky-soil catalogue and imported samples, saved to a project file and read back.</summary>
    public class CatalogueAndImportSaveTests : IDisposable, IProjectMessagesReceiver, ISaveConflictsResolver
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("iss22").FullName;

        public void Dispose()
        {
            // An IOException from a file that is still held open is swallowed, so cleanup cannot
            // fail the test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Adding to the server is accepted; the other two messages throw, so any unexpected call
        /// fails the test.
        /// </summary>
        bool IProjectMessagesReceiver.AddNewLocalProjectToServer() => true;
        void IProjectMessagesReceiver.ProjectDoesntExistOnServer() => throw new InvalidOperationException();
        void IProjectMessagesReceiver.LinkedProjectDoesntExistOnServer() => throw new InvalidOperationException();

        /// <summary>
        /// Declines every conflict by returning false; these tests make no server saves.
        /// </summary>
        bool ISaveConflictsResolver.Solve(System.Collections.Generic.IReadOnlyCollection<ObjectVersionConflict> versionConflicts,
            System.Collections.Generic.IReadOnlyCollection<ObjectDeletedConflict> deletedConflicts,
            System.Collections.Generic.IReadOnlyCollection<Tuple<SyncObject, SavingConflictsTypes>> others) => false;

        private GeoModelHolder Create(string name)
        {
            var holder = new GeoModelHolder(this);
            holder.CreateLocalDb(Path.Combine(_dir, name), new Project { Guid = Guid.NewGuid(), Name = name });
            return holder;
        }

        private GeoModelHolder Open(string name)
        {
            var holder = new GeoModelHolder(this);
            holder.OpenLocalDb(Path.Combine(_dir, name));
            return holder;
        }

        /// <summary>
        /// One moisture value per sample; AssertMoistures orders the probes by name (S1, S2, S3),
        /// which matches this array's order.
        /// </summary>
        private static readonly double[] Moistures = { 0.21, 0.24, 0.27 };

        private static void AssertMoistures(GeoModelHolder holder) =>
            Assert.Equal(Moistures.Select(w => (double?)w), holder.Model.ProjectData.SoilProbeCol.OrderBy(p => p.Name).Select(p => p.WExp?.Result.Value));

        [Fact]
        public void StandardRockyCatalogueIsSavedAndReadBack()
        {
            var holder = Create("rocky.sdf");
            holder.Model.SharedData.RockyTypesCollection.SetStandardTypes();
            Assert.True(holder.SaveModel());

            var types = Open("rocky.sdf").Model.SharedData.RockyTypesCollection;
            // After SetStandardTypes and a save, the reopened catalogue holds 51 types.
            Assert.Equal(51, types.Count);
            Assert.Contains(types, t => t.Name == "алевролит");
        }

        [Fact]
        public void SamplesImportedFromALabDataFileAndFromXmlKeepTheirTests()
        {
            // The source is a .geol file; it is later the input of the file import.
            var source = Create("source.geol");
            var data = source.Model.ProjectData;
            var hole = data.HoleCol.Create();
            hole.Name = "H1";
            for (var i = 0; i < Moistures.Length; i++)
            {
                var probe = data.SoilProbeCol.Create();
                probe.Name = "S" + (i + 1);
                probe.ParentGuid = hole.Guid;
                // Sample i lies at depth i + 1, giving 1, 2 and 3.
                probe.Depth.To = i + 1;
                probe.WExp = ExperimentsCreator.CreateExperiment<WExperiment>(true);
                probe.WExp.Result.Value = Moistures[i];
            }
            Assert.True(source.SaveModel());
            var xml = Path.Combine(_dir, "summary.xml");
            // A summary-report XML written from the same model is the input of the second import
            // path.
            ModelXmlInteroperation.WriteSummaryReportXml(source.Model, xml);

            var fromFile = Create("file.sdf");
            // The import reads straight from the saved source file into the new project.
            fromFile.ImportExperiments(new ImportInputData { FilePath = Path.Combine(_dir, "source.geol") },
                new CollectionNamesValidator(fromFile.Model.ProjectData));
            Assert.True(fromFile.SaveModel());
            AssertMoistures(Open("file.sdf"));

            var fromXml = Create("xml.sdf");
            // Here the import input data is empty and the last argument is null.
            ModelXmlInteroperation.ReadSummaryReportXml(fromXml.Model, xml, new ImportInputData(),
                new CollectionNamesValidator(fromXml.Model.ProjectData), null);
            Assert.True(fromXml.SaveModel());
            AssertMoistures(Open("xml.sdf"));
        }
    }
}
