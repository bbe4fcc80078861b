/*
 * Tests the import of version-4 files. In the first test a project is exported with
 * ToGeoDrawDataExporter and loaded by GeologV4DataAdapter into a model that already holds the same
 * hole and an IGE of the same name. In the second, LaboratoryV4TaresDataAdapter reads tares from a
 * template-made file with tare tables added. In the third, LaboratoryV4ExperimentsAdapter refuses
 * a missing file, a file that is not a database, and a file marked with the wrong version.
 */
using System;
using System.IO;
using System.Linq;
using CommonModel;
using GeologVersion4Convertor;
using GeologVersion4Convertor.Exceptions;
using Options.App;
using Sybedor;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical.W;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using Sybedor.StatZnd.Measurements;
using Xunit;

namespace Geolog.Tests.GeologVersion4Convertor
{
    /// <summary>
    /// Import of version-4 files: a project exported by the part's own exporter read back into
    /// another model, the laboratory's tares, and files that are refused.
    /// </summary>
    public sealed class ImportV4Tests : IDisposable
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("gd4i").FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void ExportedProjectIsReadBackIntoModel()
        {
            var source = new GeoLabModel();
            ((IModel)source).Project = source.Projects.Create();
            var data = source.ProjectData;
            var ige = data.IgeCol.Create();
            ige.Normatives.SafetyRatioParamsOptions = new SafetyRatioOptions();
            ige.Name = "ИГЭ-1";
            var hole = data.HoleCol.Create();
            var soil = data.SoilProbeCol.Create();
            (soil.Name, soil.ParentGuid, soil.Depth.To, soil.Broken) = ("12", hole.Guid, 2.5, true);
            soil.WExp = ExperimentsCreator.CreateExperiment<WExperiment>(true);
            soil.WExp.Result.Value = 21;
            var water = data.WaterProbeCol.Create();
            (water.Name, water.ParentGuid) = ("7", Guid.NewGuid());
            var point = data.StatZndPointCol.Create();
            (point.Name, point.GeoHoleGuid, point.Coordinates.X) = ("T1", hole.Guid, 10);
            point.Layers.AddLayer(new InternalLayer { Depth = new LayerDepth(3.0), TypeGuid = ige.Guid });
            point.MeasurementCollection.Add(StatZndMeasurement.CreateAndInitValues(1, 2, 3));
            var path = Path.Combine(_dir, "project.geo");
            using (var exporter = new ToGeoDrawDataExporter(source, "file", "prog"))
                exporter.SaveData(AppContext.BaseDirectory, path);

            var target = new GeoLabModel();
            // The target already has the hole under the same key and an IGE of the same name,
            // described "kept".
            target.ProjectData.HoleCol.Add(new Hole { Guid = hole.Guid });
            var kept = target.ProjectData.IgeCol.Create();
            (kept.Name, kept.Description) = ("ИГЭ-1", "kept");
            using (var adapter = new GeologV4DataAdapter(target))
                adapter.LoadData(path);

            var result = target.ProjectData;
            // The existing IGE is reused rather than duplicated, and the sounding's layer points
            // at its key.
            Assert.Equal("kept", Assert.Single(result.IgeCol).Description);
            var probe = Assert.Single(result.SoilProbeCol);
            Assert.Equal(("12", hole.Guid, 2.5, true, 21.0), (probe.Name, probe.ParentGuid, probe.Depth.To, probe.Broken, probe.W));
            // The water probe with the unmatched parent does not come in.
            Assert.Empty(result.WaterProbeCol);
            var sounding = Assert.Single(result.StatZndPointCol);
            Assert.Equal(("T1", hole.Guid, 10.0, kept.Guid), (sounding.Name, sounding.GeoHoleGuid, sounding.Coordinates.X, sounding.Layers.Single().Ige));
            // The reading's second argument, 2, is read back as Front.
            Assert.Equal(2.0, sounding.MeasurementCollection.Single().Front);
        }

        [Fact]
        public void TaresAreReadFromTheirTables()
        {
            var path = Path.Combine(_dir, "lab.gdb");
            using (var connection = ToGeoDrawDataExporter.OpenDatabase(AppContext.BaseDirectory, path))
            using (var command = connection.CreateCommand())
            {
                // The tare tables are added to the template file, with one bucket row and one ring
                // row whose Weight is NULL.
                command.CommandText = @"CREATE TABLE tBuksa (Name TEXT, Weight REAL);
                    CREATE TABLE tRing (Name TEXT, Weight REAL, Diameter REAL, Height REAL);
                    CREATE TABLE tDynamometer (Name TEXT, Correction REAL);
                    CREATE TABLE tAreometer (Name TEXT, MeniskCorrection REAL, ZeroCorrection REAL, DispergatorCorrection REAL);
                    CREATE TABLE tPycnometer (Name TEXT, Weight REAL, WeightWithWater REAL, TarTemperature REAL);
                    CREATE TABLE tFeColorimeter (Name TEXT, ProbeVolume REAL);
                    INSERT INTO tBuksa VALUES ('B1', 12.5);
                    INSERT INTO tRing VALUES ('R1', NULL, 71.4, 20);";
                command.ExecuteNonQuery();
            }
            var model = new GeoLabModel();
            using (var adapter = new LaboratoryV4TaresDataAdapter(model))
                adapter.LoadData(path);

            var devices = model.SharedData.LabDevicesManager;
            Assert.Equal(("B1", (double?)12.5), devices.BuksaTareColl.Select(b => (b.Name, b.Weight)).Single());
            // The NULL ring weight comes back as null, next to the stored diameter.
            Assert.Equal(((double?)null, (double?)71.4), devices.RingTareColl.Select(r => (r.Weight, r.Diameter)).Single());
        }

        [Fact]
        public void FileThatIsNotVersion4IsRefused()
        {
            var model = new GeoLabModel();
            var path = Path.Combine(_dir, "old.gdb");
            // One adapter is used for all three refused files.
            using var adapter = new LaboratoryV4ExperimentsAdapter(model);
            Assert.Throws<GeologV4ConvertorDbException>(() => adapter.LoadData(path));
            File.WriteAllText(path, "not a database");
            Assert.Throws<GeologV4ConvertorDbException>(() => adapter.LoadData(path));
            // The text file is deleted so that OpenDatabase builds a fresh file from the template,
            // whose version is then set to 3.
            File.Delete(path);
            using (var connection = ToGeoDrawDataExporter.OpenDatabase(AppContext.BaseDirectory, path))
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "UPDATE tFileVersion SET Version = 3";
                command.ExecuteNonQuery();
            }
            Assert.Throws<InvalidDbVersionException>(() => adapter.LoadData(path));
        }
    }
}
