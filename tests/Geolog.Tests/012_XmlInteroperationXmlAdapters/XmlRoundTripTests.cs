/*
 * Tests reading project data from the program's XML files through ModelXmlInteroperation. One test
 * writes a project as a summary report and imports it into a fresh model. It compares the hole,
 * probe depths, derived soil properties and mechanical results. The others write small XML
 * fragments to temporary files and import them, as a water summary report through the Import
 * helper or as a hole catalog through ReadHolesReportXml. Each test starts from an empty
 * GeoLabModel, so Single() on a collection also checks that no duplicates were created.
 */
using System.IO;
using System.Linq;
using Options.Other;
using Sybedor;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.Import;
using XmlInteroperation;
using Xunit;

namespace Geolog.Tests.XmlExchange
{
    /// <summary>The summary report as the program exports and imports it, and the hole catalog import.</summary>
    public class XmlRoundTripTests
    {
        /// <summary>
        /// The import methods take a file path, so each fragment is written to a new temporary file
        /// first.
        /// </summary>
        private static string Write(string xml)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, xml);
            return path;
        }

        /// <summary>
        /// Uses default import settings and a name validator bound to the target project, so
        /// imported names are checked against that model.
        /// </summary>
        private static void Import(GeoLabModel model, string path) =>
            ModelXmlInteroperation.ReadSummaryReportXml(model, path, new ImportInputData(), new CollectionNamesValidator(model.ProjectData), null);

        [Fact]
        public void SoilProbesWithExperimentsComeBackFromTheSummaryReport()
        {
            var source = new GeoLabModel();
            var hole = source.ProjectData.HoleCol.Create();
            hole.Name = "H1";
            foreach (var (name, w) in new[] { ("1", 0.25), ("2", 0.3) })
            {
                var probe = source.ProjectData.SoilProbeCol.Create();
                probe.Name = name;
                probe.ParentGuid = hole.Guid;
                // Depth follows moisture (0.25 → 2.5 m, 0.3 → 3.0 m), giving each probe a distinct
                // depth to compare after import.
                probe.Depth.To = w * 10;
                probe.WExp = new WExperiment();
                probe.WExp.Result.Value = w;
                probe.Wl = new WlExperiment();
                probe.Wl.Result.Value = 0.4;
                probe.Wp = new WpExperiment();
                probe.Wp.Result.Value = 0.22;
                probe.Pr = new PrExperiment();
                probe.Pr.Result.Value = 1.95;
                probe.Compression = ExperimentsCreator.CreateExperiment<CompressionExperiment>(true);
                // Compression and shear values are the same for every probe, so the asserts below
                // compare them with literals.
                probe.Compression.Ek.Value = 12;
                probe.ShiftKp = ExperimentsCreator.CreateExperiment<ShiftExperimentKp>(true);
                probe.ShiftKp.C1.Value = 0.021;
                probe.ShiftKp.Fi1.Value = 19;
            }
            var path = Path.GetTempFileName();
            ModelXmlInteroperation.WriteSummaryReportXml(source, path);

            var target = new GeoLabModel();
            Import(target, path);

            Assert.Equal("H1", target.ProjectData.HoleCol.Single().Name);
            foreach (var expected in source.ProjectData.SoilProbeCol)
            {
                var actual = target.ProjectData.SoilProbeCol.Single(p => p.Name == expected.Name);
                // Probes must point at the hole created in the target model, not at the source
                // hole.
                Assert.Equal(target.ProjectData.HoleCol.Single().Guid, actual.ParentGuid);
                Assert.Equal(expected.Depth.To, actual.Depth.To);
                // W, Ip, Il and Pd are derived from the experiments, so matching them as one tuple
                // shows the underlying results survived the round trip.
                Assert.Equal((expected.W, expected.Ip, expected.Il, expected.Pd), (actual.W, actual.Ip, actual.Il, actual.Pd));
                Assert.Equal(12, actual.Compression.Ek.Value);
                Assert.Equal((0.021, 19.0), (actual.ShiftKp.C1.Value, actual.ShiftKp.Fi1.Value));
            }
        }

        [Fact]
        public void WaterProbeIsReadFromTheWaterSummaryReport()
        {
            var model = new GeoLabModel();
            // Cl is chosen so that its mg-eq/l conversion gives 1 within four decimals. LabNumber
            // becomes the probe name, and HoleName names the hole the probe is attached to.
            Import(model, Write("<WaterSumReport><WaterProbe><Depth>3.5</Depth><HoleName>H2</HoleName><LabNumber>W1</LabNumber>" +
                "<ChemistryWaterExperiment><Cl>35.4527</Cl><Ph>7.2</Ph></ChemistryWaterExperiment></WaterProbe></WaterSumReport>"));

            var probe = model.ProjectData.WaterProbeCol.Single();
            Assert.Equal(("W1", 3.5), (probe.Name, probe.Depth));
            Assert.Equal("H2", model.ProjectData.HoleCol.Find(probe.ParentGuid).Name);
            Assert.Equal(7.2, probe.ChemistryWaterExperiment.Ph.Value);
            Assert.Equal(1, probe.ChemistryWaterExperiment.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr).Value, 4);
        }

        [Fact]
        public void HoleCatalogBringsLayersWithTheirIgeAndProbes()
        {
            var model = new GeoLabModel();
            // The second Hole has no HoleName and merges into the previous hole. MonolithSoil
            // gives an intact probe, SampleSoil lists broken probes split on semicolons, and
            // SampleWater gives a water probe.
            var path = Write("<Catalog><Hole><HoleName>C-1</HoleName><Depth>6</Depth>" +
                "<SoilLayer><ВaseDepthLayer>2</ВaseDepthLayer><IgeName>ИГЭ-1</IgeName></SoilLayer>" +
                "<Sample><MonolithSoil>1.5</MonolithSoil><SampleWater>4</SampleWater></Sample></Hole>" +
                "<Hole><SoilLayer><ВaseDepthLayer>6</ВaseDepthLayer><IgeName>ИГЭ-2</IgeName></SoilLayer>" +
                "<Sample><SampleSoil>3; 5.5</SampleSoil></Sample></Hole></Catalog>");

            ModelXmlInteroperation.ReadHolesReportXml(model, path, new ImportHoleDialogState(), new CollectionNamesValidator(model.ProjectData), null);

            var data = model.ProjectData;
            var hole = data.HoleCol.Single();
            Assert.Equal(("C-1", 6.0), (hole.Name, hole.Depth));
            Assert.Equal(new[] { "ИГЭ-1", "ИГЭ-2" }, hole.GeoLayers.Select(l => data.IgeCol.Find(l.Ige).Name));
            Assert.Equal(new[] { (1.5, false), (3.0, true), (5.5, true) },
                data.SoilProbeCol.Where(p => p.ParentGuid == hole.Guid).Select(p => (p.Depth.To, p.Broken)).OrderBy(p => p.Item1));
            Assert.Equal(4, data.WaterProbeCol.Single(p => p.ParentGuid == hole.Guid).Depth);
            var second = data.IgeCol.Single(i => i.Name == "ИГЭ-2");
            // The probes at 3 and 5.5 m lie in the layer whose base is 6 m, so they belong to that
            // layer's IGE.
            Assert.Equal(new[] { 3.0, 5.5 }, second.ProbesInside.Select(p => p.Depth.To).OrderBy(d => d));
        }

        [Fact]
        public void HoleNamedAgainIsTheSameHole()
        {
            var model = new GeoLabModel();
            // A repeated HoleName adds its layers to the existing hole instead of creating a
            // second one.
            var path = Write("<Catalog><Hole><HoleName>C-1</HoleName><Depth>6</Depth>" +
                "<SoilLayer><ВaseDepthLayer>2</ВaseDepthLayer><IgeName>ИГЭ-1</IgeName></SoilLayer></Hole>" +
                "<Hole><HoleName>C-1</HoleName><SoilLayer><ВaseDepthLayer>6</ВaseDepthLayer><IgeName>ИГЭ-2</IgeName></SoilLayer></Hole></Catalog>");

            ModelXmlInteroperation.ReadHolesReportXml(model, path, new ImportHoleDialogState(), new CollectionNamesValidator(model.ProjectData), null);

            Assert.Equal(2, model.ProjectData.HoleCol.Single().GeoLayers.Count);
        }

        [Fact]
        public void CasingDepthIsReadFromARowWithoutFrozen()
        {
            var model = new GeoLabModel();
            var path = Write("<Catalog><Hole><HoleName>C-1</HoleName><Depth>6</Depth><CasingDepth>1.5</CasingDepth></Hole></Catalog>");

            ModelXmlInteroperation.ReadHolesReportXml(model, path, new ImportHoleDialogState(), new CollectionNamesValidator(model.ProjectData), null);

            Assert.Equal(1.5, model.ProjectData.HoleCol.Single().CasingDepth);
        }

        [Fact]
        public void WaterLayerWithOnlyASteadyLevelHasNoAppearanceDepth()
        {
            var model = new GeoLabModel();
            // The only value is a level followed by a date. It becomes UupvDepth, and with no
            // appearance level UppvDepth stays null.
            var path = Write("<Catalog><Hole><HoleName>C-1</HoleName><Depth>6</Depth>" +
                "<WaterLayer><StabilizationWaterandData>2.8 15.05.2020</StabilizationWaterandData></WaterLayer></Hole></Catalog>");

            ModelXmlInteroperation.ReadHolesReportXml(model, path, new ImportHoleDialogState(), new CollectionNamesValidator(model.ProjectData), null);

            var layer = model.ProjectData.HoleCol.Single().WaterLayers.Single();
            Assert.Equal((null, 2.8), (layer.UppvDepth, layer.UupvDepth));
        }
    }
}
