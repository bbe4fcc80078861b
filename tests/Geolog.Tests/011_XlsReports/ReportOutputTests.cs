/*
 * Renders real report templates from one small project and checks the values that reach the
 * output. Project builds a model with one hole, one IGE layer and three soil probes. Part renders
 * a collector into an .xlsx part in the test's folder. The Excel test merges three such parts with
 * ExcelReportProvider.MergeWorkbooks, while the Word test feeds ReportsXml.GetProbePassport to
 * DocumentGenerator. Sheet names and cell texts are read back with ClosedXML and the OpenXML SDK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Common.EnumExtensions;
using CommonModel;
using Options.App;
using Reports;
using Reports.Models;
using Reports.Models.HoleCatalog;
using Reports.Models.IgeReport;
using Reports.Models.ProbePassport;
using Sybedor;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.Holes.Layers;
using Sybedor.Models;
using Sybedor.Probes;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocxGenerator;
using XlsReports.Common;
using XmlInteroperation;
using XmlInteroperation.XmlAdapters.Common;
using Xunit;

namespace Geolog.Tests.XlsReports
{
    public class ReportOutputTests : IDisposable
    {
        private readonly string _dir = Directory.CreateTempSubdirectory("iss21").FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>One IGE over 0-10 m of hole С-1 (depth 10), with probes 17, 18, 19 at 2.5, 5, 7.5 m of W 0.25, 0.27, 0.29.</summary>
        private static ProjectData Project(out List<SoilProbe> probes)
        {
            var model = new GeoLabModel();
            ((IModel)model).Project = model.Projects.Create();
            var data = model.ProjectData;
            var ige = data.IgeCol.Create();
            ige.Name = "ИГЭ-1";
            ige.Normatives.SafetyRatioParamsOptions = new SafetyRatioOptions();
            var hole = data.HoleCol.Create();
            hole.Name = "С-1";
            hole.Depth = 10;
            // A single layer down to 10 m, typed by the IGE's Guid, puts every probe depth (2.5, 5
            // and 7.5 m) inside ИГЭ-1.
            hole.GeoLayers.AddLayer(new InternalLayer { Depth = new LayerDepth(10.0), TypeGuid = ige.Guid });
            probes = new List<SoilProbe>();
            for (var i = 0; i < 3; i++)
            {
                var probe = data.SoilProbeCol.Create();
                probe.Name = (17 + i).ToString();
                probe.ParentGuid = hole.Guid;
                // For i = 2 this gives probe 19 at 7.5 m with W 0.29; WL, WP and ρ are equal in
                // all three probes, so only W varies.
                probe.Depth.To = 2.5 * (i + 1);
                probe.WExp = new WExperiment();
                probe.WExp.Result.Value = 0.25 + 0.02 * i;
                probe.Wl = new WlExperiment();
                probe.Wl.Result.Value = 0.35;
                probe.Wp = new WpExperiment();
                probe.Wp.Result.Value = 0.22;
                probe.Pr = new PrExperiment();
                probe.Pr.Result.Value = 1.95;
                probes.Add(probe);
            }
            return data;
        }

        /// <summary>Renders the report as ReportsVM.BuildAndOutPath does: the template folder, EXCELOPENXML, a part file.</summary>
        private string Part(BaseInfoCollector collector)
        {
            // The collector names its own part file, so each report gets a separate file in the
            // folder.
            var file = Path.Combine(_dir, collector.GenerateFileName() + ".xlsx");
            // The creator is disposed once the rendered bytes are on disk, before the path is
            // returned.
            using (var creator = new ReportCreator(collector))
            {
                creator.Init(Path.Combine(_dir, "templates"));
                File.WriteAllBytes(file, creator.Render("EXCELOPENXML"));
            }
            return file;
        }

        [Fact]
        public void CatalogueLabPassportAndIgeSummaryMergeIntoOneWorkbookOfTheirValues()
        {
            var data = Project(out var probes);
            // Every parameter gets two decimals, which is what the W 0.25 check below expects.
            Func<global::Common.Data.SoilProbeParams, int> precision = p => 2;
            var parts = new[]
            {
                Part(new HoleCatalogInfoCollector(data, TemplatesReports.HoleCatalogHoleCatalogReport, "Объект", "Описание", precision)),
                Part(new ProbePassportReportCollector(data, TemplatesReports.LabPassportOneCurveCompres, "Объект", "Описание", probes[0],
                    ReportHelper.FindDataLabPassportCompressChart(probes), TemplatesReports.LabPassportOneCurveCompres, precision)),
                Part(new IgeInfoCollector(data, TemplatesReports.SummaryIgeReport, "Объект", "Описание", precision)),
            };
            var dest = Path.Combine(_dir, "all.xlsx");

            // MergeWorkbooks takes the parts in the order listed, so the sheets come out as
            // catalogue, passport, summary.
            ExcelReportProvider.MergeWorkbooks(dest, parts);

            using var book = new XLWorkbook(dest);
            Assert.Equal(new[] { "Каталог выработок", "Компрессия и срез", "Расчетная ведомость. Все ИГЭ. В" }, book.Worksheets.Select(s => s.Name));
            var catalogue = book.Worksheet(1);
            // The template's first cell prints the field name next to its value.
            Assert.Equal("ProjectDescription: Описание", catalogue.Cell(1, 1).GetString());
            // Some used row holds the hole's name in column B and its depth, 10, in column C.
            Assert.Contains(catalogue.RowsUsed(), r => r.Cell(2).GetString() == "С-1" && r.Cell(3).GetDouble() == 10);
            var passport = book.Worksheet(2);
            // The passport is the one for probes[0]: lab number 17 with W 0.25.
            Assert.Contains("LabNum: 17", passport.CellsUsed().Select(c => c.GetString()));
            Assert.Contains("W: 0.25", passport.CellsUsed().Select(c => c.GetString()));
            // The summary's table: its header row, then one row an IGE.
            var summary = book.Worksheet(3).RowsUsed().Select(r => r.Cell(1).GetString()).ToList();
            // In column A, the "Ige" header is followed by the single IGE's row.
            Assert.Equal("ИГЭ-1", summary[summary.IndexOf("Ige") + 1]);
        }
    
        [Fact]
        public void WordLabPassportTableHoldsTheProbesValues()
        {
            // The returned data is not needed here; the probes alone bring hole С-1 and ИГЭ-1 into
            // the passport row.
            Project(out var probes);
            // As DocxReportsVM builds it: its precision hook, the template named by the report's caption.
            NumbersRoundingExtension.GetSoilProbeParamPrecision = p => 2;
            // Item1 of the caption pair names both the template and the output file.
            var name = TemplatesReports.LabPassportTwoCurveDocX.GetDescriptionPair().Item1;
            var file = Path.Combine(_dir, name + ".docx");

            DocumentGenerator.Generate(ReportsXml.GetProbePassport("Объект", "Описание", probes, false), Path.Combine(_dir, "templates"), name, file);

            using var doc = WordprocessingDocument.Open(file, false);
            Assert.Contains("Объект", doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Select(p => p.InnerText));
            var rows = doc.MainDocumentPart.Document.Body.Descendants<TableRow>().Select(r => r.Elements<TableCell>().Select(c => c.InnerText).ToList()).ToList();
            // There is one header row and then one row per probe, so rows[2] is the second probe,
            // lab number 18 at 5 m.
            Assert.Equal(4, rows.Count);
            // Lab number, hole, depth, IGE, the soil its Ip and IL name, W, WL, WP, Ip = 0.35 - 0.22, IL = (0.27 - 0.22) / 0.13, ρ, ρd = 1.95 / 1.27.
            Assert.Equal(new[] { "18", "С-1", "5", "ИГЭ-1", "Суглинок тугопластичный", "0.27", "0.35", "0.22", "0.13", "0.38", "1.95", "1.54" }, rows[2].Take(12));
        }
    }
}
