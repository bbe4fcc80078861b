/*
 * Builds a Word IGE summary the way the report view does and reads its table back. An IGE of three
 * probes goes through ReportsXml.GetIgesReport into DocumentGenerator, which fills the template
 * and writes a .docx. The test then finds each statistic row by the caption in its second cell.
 */
using System.IO;
using System.Linq;
using Common.Data;
using Common.EnumExtensions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocxGenerator;
using Geolog.Tests.Model;
using Reports;
using Reports.Models;
using XmlInteroperation;
using XmlInteroperation.XmlAdapters.Common;
using Xunit;

namespace Geolog.Tests.ReportsModels
{
    public class WordReportTests
    {
        [Fact]
        public void WordIgeSummaryShowsTheIgesStatistics()
        {
            // Three loam probes: W 0.25 / 0.27 / 0.29, WL 0.35, WP 0.22, ρ 1.95, ρs 2.71.
            var ige = IgeNormativesTests.IgeWithProbes(0.35, 0.25, 0.27, 0.29);
            ige.Name = "ИГЭ-1";
            // As DocxReportsVM builds it: its precision hook, the template named by the report's caption.
            NumbersRoundingExtension.GetSoilProbeParamPrecision = p => 2;
            var name = TemplatesReports.SummarySoilReportDocX.GetDescriptionPair().Item1;
            var dir = Directory.CreateTempSubdirectory("iss21").FullName;
            var file = Path.Combine(dir, name + ".docx");

            // Only Count and Mean are asked for, so the table holds just the count row and the
            // normative-value row that the asserts look up.
            DocumentGenerator.Generate(ReportsXml.GetIgesReport("Объект", "Описание", new[] { ige },
                BaseProbeByIgeCollector.GetProbesComparer(default), new[] { NormParam.Count, NormParam.Mean }), Path.Combine(dir, "templates"), name, file);

            using var doc = WordprocessingDocument.Open(file, false);
            var rows = doc.MainDocumentPart.Document.Body.Descendants<TableRow>().Select(r => r.Elements<TableCell>().Select(c => c.InnerText).ToList()).ToList();
            // The cells are the IGE name, the caption, then one count per column; three probes
            // give 3 in each.
            Assert.Equal(new[] { "ИГЭ-1", "Количество определений", "3", "3", "3" }, rows.Single(r => r[1] == "Количество определений").Take(5));
            // W̄ 0.27, IL = (0.27 - 0.22) / 0.13, ρd = 1.95 / 1.27, e = 2.71 / ρd - 1 = 0.765, Sr = 0.27 · 2.71 / e.
            Assert.Equal(new[] { "0.27", "0.35", "0.22", "0.13", "0.38", "1.95", "1.54", "2.71", "0.76", "0.96" },
                rows.Single(r => r[1] == "Нормативное значение").Skip(2));
        }
    }
}
