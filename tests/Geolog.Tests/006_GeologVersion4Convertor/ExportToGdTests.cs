/*
 * Exports a soil probe and a water probe into a file built from the template, using the per-type
 * collection adapters, and records the project info. This runs twice against the same file, with
 * the soil depth changed in between. The rows are then read back from tTestGeneral and the file
 * version table. The second test covers the files OpenDatabase refuses.
 */
using System;
using System.IO;
using System.Linq;
using GeologVersion4Convertor;
using GeologVersion4Convertor.Exceptions;
using GeologVersion4Convertor.ExportToGdDataAdapters;
using GeologVersion4Convertor.ExportToGdDataAdapters.ProbeDa;
using GeologVersion4Convertor.ExportToGdDataAdapters.ProbeDa.ObjectDa;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using Sybedor.Holes;
using Sybedor.Probes;
using Xunit;

namespace Geolog.Tests.GeologVersion4Convertor
{
    /// <summary>
    /// Probe export into a file made from the template, and the files the exporter refuses.
    /// </summary>
    public sealed class ExportToGdTests : IDisposable
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("gd4").FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void ProbesGoIntoNewFileAndAreUpdatedInPlace()
        {
            var holes = new HoleCollection();
            var hole = holes.Create();
            var soils = new SoilProbeCollection();
            var soil = soils.Create();
            soil.Name = "P-12a3";
            soil.Depth.To = 2.5;
            soil.Broken = true;
            soil.ParentGuid = hole.Guid;
            soil.UserInfo.User = "ivanov";
            var waters = new WaterProbeCollection();
            var water = waters.Create();
            water.Name = "W";
            water.Depth = 4;

            var path = Path.Combine(_dir, "export.mdb");
            // Opens its own connection on each call and disposes it when the call ends.
            void Export()
            {
                using var connection = ToGeoDrawDataExporter.OpenDatabase(AppContext.BaseDirectory, path);
                new ProbeExportCollectionDataAdapter<SoilProbe>(soils, connection, new SoilProbeExportDataAdapter("prog")).SaveData();
                new ProbeExportCollectionDataAdapter<WaterProbe>(waters, connection, new WaterProbeExportDataAdapter("prog")).SaveData();
                FileVersionExportDataAdapter.SetExportedProjectInfo(connection, hole.Guid, "project");
            }
            Export();
            // After the depth changes, the second export must update the soil row in place: still
            // 2 rows, now at depth 3.0.
            soil.Depth.To = 3;
            Export();

            using var conn = ToGeoDrawDataExporter.OpenDatabase(AppContext.BaseDirectory, path);
            var tests = new tTestGeneralTableAdapter { Connection = conn }.GetData();
            Assert.Equal(2, tests.Rows.Count);
            var soilRow = tests.Single(r => r.Type == 3);
            // The name "P-12a3" comes out as LabID 12, and User joins the probe's user with the
            // program name.
            Assert.Equal((12, 3.0, "ivanov, prog"), (soilRow.LabID, soilRow.Depth, soilRow.User));
            Assert.Equal(hole.Guid, Guid.Parse(soilRow.HoleGuid));
            Assert.True(soilRow.ExportedByGeolog5);
            // The water row is found by its upper-case braced guid; water rows are type 1, soil
            // rows type 3.
            var waterRow = tests.Single(r => r.Guid == $"{{{water.Guid}}}".ToUpperInvariant());
            Assert.Equal((1, 4.0), (waterRow.Type, waterRow.Depth));
            FileVersionExportDataAdapter.GetExportedProjectInfo(conn, out var key, out var description);
            Assert.Equal((hole.Guid, "project"), (key, description));
        }

        [Fact]
        public void FileThatCannotBeUsedIsRefused()
        {
            var path = Path.Combine(_dir, "old.mdb");
            // A missing root folder is refused first; a root folder without the template is
            // refused next, and neither attempt creates the file.
            Assert.Throws<RootFolderNotExistsExceprtion>(() => ToGeoDrawDataExporter.OpenDatabase(Path.Combine(_dir, "no"), path));
            Assert.Throws<Geolog4TemplateFileNotFoundException>(() => ToGeoDrawDataExporter.OpenDatabase(_dir, path));
            Assert.False(File.Exists(path));
            // The base directory holds the template, so this call creates the file; the version is
            // then set to 3.
            using (var connection = ToGeoDrawDataExporter.OpenDatabase(AppContext.BaseDirectory, path))
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "UPDATE tFileVersion SET Version = 3";
                command.ExecuteNonQuery();
            }
            // The file now exists, so opening it is refused on its version even with _dir as the
            // root.
            Assert.Throws<InvalidDbVersionException>(() => ToGeoDrawDataExporter.OpenDatabase(_dir, path));
        }
    }
}
