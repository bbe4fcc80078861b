/*
 * Tests how report info collectors turn project data into report parameters and data sets. The
 * moisture-log tests build a small project and run a DefinitionLogWInfoCollector through a
 * ReportCreator. The creator writes its template into a per-test temporary folder and renders XML,
 * which the tests read back as Parameter and DataSet/Row/Field elements. The calculated-summary
 * tests attach a capturing report service before Init and inspect the sets and parameters it
 * received. The last test checks that a probe's report exclusion flags follow the layer's
 * exclusion collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Common.Data;
using Geolog.Tests.Model;
using Reports;
using Reports.Models.CalcedReports;
using Reports.Models.Info;
using Reports.Models.SoilProbeReports;
using Reports.Models.SoilProbeReports.DefinitionLogReports;
using Sybedor;
using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.Freezing;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.WBase;
using Sybedor.LabDevices.Buksa;
using Xunit;

namespace Geolog.Tests.Reports
{
    public class ReportModelTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own empty template
        /// folder, and Dispose deletes it with its contents afterwards.
        /// </summary>
        private readonly string _dir = Directory.CreateTempSubdirectory("rdlc").FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// The tare name is a fixed letter followed by the tare weight, so 20 gives the Б20
        /// asserted below. The expected W values match (wet − dry) / (dry − tare), e.g. (50 − 45) /
        /// (45 − 20) = 0.2.
        /// </summary>
        private static WParallel Parallel(double buksa, double wet, double dry) =>
            new WParallel { DeviceData = new BuksaTare.BuksaData { Name = "Б" + buksa, Weight = buksa }, WetGroundWeight = wet, DryGroundWeight = dry };

        /// <summary>Builds the moisture log of a project and renders it through the report stand-in.</summary>
        private XElement MoistureLog()
        {
            var data = new GeoLabModel().ProjectData;
            var first = data.SoilProbeCol.Create();
            first.Name = "1";
            first.WExp = new WExperiment();
            // A new experiment already holds parallels; clearing leaves exactly the two added
            // here, which become rows 1 and 2.
            first.WExp.ParallelCollection.Clear();
            first.WExp.ParallelCollection.Add(Parallel(20, 50, 45));
            first.WExp.ParallelCollection.Add(Parallel(20, 46, 41));
            // The stored result is set directly rather than computed, so MidW can be compared with
            // the exact string 0.22.
            first.WExp.Result.Value = 0.22;
            // A probe with no moisture experiment, which must yield no row, so the numbering below
            // has no gap for it.
            data.SoilProbeCol.Create().Name = "без влажности";
            var second = data.SoilProbeCol.Create();
            second.Name = "2";
            second.WExp = new WExperiment();
            // Overwrites the first parallel the new experiment already holds. The test expects one
            // row from it: (40 − 30) / (30 − 10) = 0.5.
            second.WExp.ParallelCollection[0] = Parallel(10, 40, 30);

            // The project name and description arguments reappear as the ProjectName and
            // ProjectDescription report parameters checked below.
            var collector = new DefinitionLogWInfoCollector(data, TemplatesReports.DefinitionLogW, "Объект", "Описание", p => 2);
            using var creator = new ReportCreator(collector);
            // Init writes the default template only when no file of that name is present, which
            // lets the second test supply its own.
            creator.Init(_dir);
            return XDocument.Load(new MemoryStream(creator.Render("XML"))).Root;
        }

        /// <summary>
        /// Single throws when a row lacks the field or holds it twice, so a missing column fails
        /// the test instead of reading empty.
        /// </summary>
        private static string Field(XElement row, string name) =>
            row.Elements("Field").Single(f => (string)f.Attribute("Name") == name).Value;

        [Fact]
        public void MoistureLog_OneRowPerParallelNumberedAcrossProbes()
        {
            var report = MoistureLog();

            Assert.True(File.Exists(Path.Combine(_dir, "Журнал определения влажности.rdl")));
            Assert.Equal("Объект", report.Elements("Parameter").Single(p => (string)p.Attribute("Name") == "ProjectName").Value);
            var rows = report.Elements("DataSet").Single(d => (string)d.Attribute("Name") == "DefinitionLogWDataSet").Elements("Row").ToList();
            // ColumnNum counts parallels across all probes, while LabNum repeats the probe name
            // for each of its parallels.
            Assert.Equal(new[] { "1", "2", "3" }, rows.Select(r => Field(r, "ColumnNum")));
            Assert.Equal(new[] { "1", "1", "2" }, rows.Select(r => Field(r, "LabNum")));
            // Parsed with the invariant culture to match the point separator in the rendered XML;
            // 5/21 is (46 − 41) / (41 − 20).
            Assert.Equal(new[] { 0.2, 5 / 21d, 0.5 }, rows.Select(r => double.Parse(Field(r, "W"), System.Globalization.CultureInfo.InvariantCulture)));
            Assert.Equal("0.22", Field(rows[1], "MidW"));
            Assert.Equal("Б20", Field(rows[0], "BuksaName"));
        }

        [Fact]
        public void UserTemplateIsKeptAndParametersItLacksAreDropped()
        {
            // It declares only ProjectDescription, so the render must keep this file and drop the
            // ProjectName parameter.
            File.WriteAllText(Path.Combine(_dir, "Журнал определения влажности.rdl"),
                "<Report><ReportParameters><ReportParameter Name=\"ProjectDescription\" /></ReportParameters></Report>");

            var parameters = MoistureLog().Elements("Parameter").ToList();

            Assert.Equal("ProjectDescription", (string)parameters.Single().Attribute("Name"));
            Assert.Equal("Описание", parameters.Single().Value);
        }

        [Fact]
        public void CalculatedSummaryRowsKeepTheRequestedFilterAndOrder()
        {
            // Probes are created at depths 2.9, 2.5, 2.7 m; the filter drops the one with W 0.29.
            var ige = IgeNormativesTests.IgeWithProbes(0.35, 0.29, 0.25, 0.27);
            // The (probe, index) filter keeps probes with W below 0.28, so the 0.29 probe yields
            // no row.
            var collector = new CalcedIgeInfoCollector(ige.Model.ProjectData, TemplatesReports.CalculatedSummarySoilReport,
                "Объект", "", ProbeSortingTypes.ByProbeByRl, ige, (p, i) => p.W < 0.28, p => 2);
            // Captured records what the collector pushes, so no template file is needed; it must
            // be attached before Init runs.
            var report = new IgeStatisticsNamesTests.Captured();
            collector.SetReportService(report);

            collector.Init();

            var rows = report.Sets["ProbeByIgeDataSet"].Cast<CalcedIgeInfo>().ToList();
            // W is reported in percent (0.25 → 25); rounding to nine digits removes floating-point
            // noise from the scaling.
            Assert.Equal(new[] { 25d, 27d }, rows.Select(r => Math.Round(r.W.Value, 9)));
        }

        [Fact]
        public void CalculatedSummaryTakesTheAdhesionOfTheSoilConcreteScheme()
        {
            // Both probes of the layer carry only the soil-concrete adhesion test, Raf 0.1 and 0.2 MPa.
            var ige = IgeNormativesTests.IgeWithProbes(0.35, 0.25, 0.27);
            var raf = 0.1;
            foreach (var probe in ige.ProbesInside)
            {
                probe.FreezingSc = ExperimentsCreator.CreateExperiment<FreezingExperimentSc>();
                probe.FreezingSc.Raf.Value = raf;
                raf += 0.1;
            }
            // Normatives are recomputed after the experiments change, so the collector sees
            // statistics that include both Raf values.
            ige.Normatives.Update();
            var collector = new CalculatedSoilInfoCollector(ige.Model.ProjectData, TemplatesReports.CalculatedFrozenSoilReport,
                "Объект", "", ProbeSortingTypes.HoleDepthSort, ige, null, p => 2);
            var report = new IgeStatisticsNamesTests.Captured();
            collector.SetReportService(report);

            collector.Init();

            // Two values are counted, and their mean (0.1 + 0.2) / 2 = 0.15 is the normative
            // value.
            Assert.Equal("2", report.Params["CountRaf"]);
            Assert.Equal(0.15, double.Parse(report.Params["NormativeValueRaf"], System.Globalization.CultureInfo.InvariantCulture), 9);
        }

        [Fact]
        public void ValueExcludedUnderTheGridsKeyIsMarkedExcludedInTheProbeReport()
        {
            var ige = IgeNormativesTests.IgeWithProbes(0.35, 0.25, 0.27);
            var probe = ige.ProbesInside.Last();
            // The info exists before any toggle, so the later true flags show it reads the
            // exclusion collection on access.
            var info = new ReportSoilProbeInfo(probe, p => 2);
            Assert.False(info.IsExludedIp);

            // The keys differ from the flag names: Gw0010N sets IsExludedDiameterFrom001To005 and
            // ShiftMaxCKzv sets IsExludedShiftCKzv1.
            ige.ExcludedProbeParamsColl.ToggleExcludeParam(SoilProbeParams.ip, probe.Guid);
            ige.ExcludedProbeParamsColl.ToggleExcludeParam(SoilProbeParams.Gw0010N, probe.Guid);
            ige.ExcludedProbeParamsColl.ToggleExcludeParam(SoilProbeParams.ShiftMaxCKzv, probe.Guid);
            ige.ExcludedProbeParamsColl.ToggleExcludeParam(SoilProbeParams.il, probe.Guid);

            Assert.True(info.IsExludedIp);
            Assert.True(info.IsExludedDiameterFrom001To005);
            Assert.True(info.IsExludedShiftCKzv1);
            Assert.True(info.IsExludedIl);
        }
    }
}
