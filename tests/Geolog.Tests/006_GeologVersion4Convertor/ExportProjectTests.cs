/*
 * Exports a whole project through ToGeoDrawDataExporter and reads the written rows back. The model
 * comes from IgeNormativesTests.IgeWithProbes and gets a sounding point in the IGE's layer with
 * two readings. It is exported twice to the same file. The rows are then read through table
 * adapters on the connection from OpenDatabase. Last, a different project must be refused on the
 * same file.
 */
using System;
using System.IO;
using System.Linq;
using CommonModel;
using GeologVersion4Convertor;
using GeologVersion4Convertor.Exceptions;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using Geolog.Tests.Model;
using Sybedor;
using Sybedor.Holes.Layers;
using Sybedor.StatZnd.Measurements;
using Xunit;

namespace Geolog.Tests.GeologVersion4Convertor
{
    /// <summary>A whole project exported as the program does it, and the rows read back.</summary>
    public sealed class ExportProjectTests : IDisposable
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("gd4p").FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Hole keys are stored as upper-case guids in braces, so expected values are formatted the
        /// same way.
        /// </summary>
        private static string Key(Guid guid) => $"{{{guid}}}".ToUpperInvariant();

        [Fact]
        public void ProjectWithIgeProbesAndSoundingIsWrittenToTheFile()
        {
            // A sandy loam IGE (Ip 0.05) over two probes in a hole, and a sounding in its layer.
            var ige = IgeNormativesTests.IgeWithProbes(0.27, 0.24, 0.26);
            ige.Name = "ИГЭ-1";
            var model = ige.Model;
            var hole = model.ProjectData.HoleCol.Single();
            var point = model.ProjectData.StatZndPointCol.Create();
            point.Name = "СЗ-1";
            point.GeoHoleGuid = hole.Guid;
            // A layer down to 3.0 assigned to the IGE, so both readings fall in it.
            point.Layers.AddLayer(new InternalLayer { Depth = new LayerDepth(3.0), TypeGuid = ige.Guid });
            // Readings at depths 1.0 and 2.0; the second arguments, 5 and 7, come back as QLob.
            point.MeasurementCollection.Add(StatZndMeasurement.CreateAndInitValues(1.0, 5, 50));
            point.MeasurementCollection.Add(StatZndMeasurement.CreateAndInitValues(2.0, 7, 60));

            var path = Path.Combine(_dir, "export.mdb");
            // The export runs twice; the single IGE row and the single probe row show that the
            // second run does not duplicate them.
            for (var i = 0; i < 2; i++)
                using (var exporter = new ToGeoDrawDataExporter(model, "project", "prog"))
                    exporter.SaveData(AppContext.BaseDirectory, path);

            using (var connection = ToGeoDrawDataExporter.OpenDatabase(AppContext.BaseDirectory, path))
            {
                var igeRow = new tIGETableAdapter { Connection = connection }.GetData().Single();
                Assert.Equal(("ИГЭ-1", ige.ClassificationString), (igeRow.IGE, igeRow.GroundClassify));
                Assert.StartsWith("Супесь", igeRow.GroundClassify);

                var tests = new tTestGeneralTableAdapter { Connection = connection }.GetData().OrderBy(r => r.Depth).ToArray();
                Assert.Equal(new[] { 2.4, 2.6 }, tests.Select(r => r.Depth));
                // Every test row is type 2, on this hole, with IP 0.05 after rounding.
                Assert.All(tests, r => Assert.Equal((2, Key(hole.Guid), 0.05), (r.Type, r.HoleGuid, Math.Round(r.IP, 9))));

                var probeRow = new tProbeTableAdapter { Connection = connection }.GetData().Single();
                Assert.Equal(("СЗ-1", Key(hole.Guid)), (probeRow.Name, probeRow.GeoHGuid));
                Assert.Contains("IGE=\"ИГЭ-1\"", probeRow.HorizontLayers);

                // Sandy loam: E = 3.6·qc for each reading of the layer.
                var modules = new tModuleResultTableAdapter { Connection = connection }.GetData().OrderBy(r => r.From).ToArray();
                Assert.Equal(new[] { (1.0, 5.0, "ИГЭ-1", "СЗ-1"), (2.0, 7.0, "ИГЭ-1", "СЗ-1") },
                    modules.Select(r => (r.From, r.QLob, r.IGE, r.PName)));
                // Trace: 3.6 × 5 = 18 and 3.6 × 7 = 25.2; rounding to 9 places removes
                // floating-point noise.
                Assert.Equal(new[] { 18.0, 25.2 }, modules.Select(r => Math.Round(r.Module, 9)));
            }

            // The file of this project is not overwritten by another one.
            var other = new GeoLabModel();
            ((IModel)other).Project = other.Projects.Create();
            // A model with a different project must not write into this file.
            Assert.Throws<DifferentProjectException>(() => new ToGeoDrawDataExporter(other, "other", "prog").SaveData(AppContext.BaseDirectory, path));
        }
    }
}
