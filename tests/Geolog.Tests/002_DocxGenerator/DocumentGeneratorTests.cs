/*
 * Tests that the DocxGenerator fills a Word template from XML data. Small helpers build
 * WordprocessingML strings: content controls identified by their alias, hidden paragraphs holding
 * data paths, and table cells. Generate writes tpl.docx, which holds the given body and a scatter
 * chart part under relationship rIdC, runs the generator over the shared Data document and returns
 * the output path. The fact opens the result and checks the filled values, the repeated blocks,
 * the table rows and the chart. The theory checks that each failure comes out as
 * DocxGenerationException and that no output file is left behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocxGenerator;
using DocxGenerator.Exceptions;
using Xunit;

namespace Geolog.Tests.DocxGenerator
{
    public class DocumentGeneratorTests
    {
        /// <summary>
        /// Namespace declaration spliced into the root element of the main part, so the w: prefix
        /// resolves in every helper's output.
        /// </summary>
        private const string Ns = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"";
        /// <summary>
        /// Chart namespace, used both to write the chart part and to query the generated one.
        /// </summary>
        private const string C = "http://schemas.openxmlformats.org/drawingml/2006/chart";

        /// <summary>
        /// The second Probe has no Depth, which produces the "-" in the table and leaves that probe
        /// out of the chart.
        /// </summary>
        private static readonly XDocument Data = XDocument.Parse(
            "<Report><Name>Site A</Name><Probe><Number>1</Number><Depth>2</Depth></Probe><Probe><Number>2</Number></Probe></Report>");

        /// <summary>
        /// Wraps content in a content control whose alias names its role, such as Value, Repeat,
        /// Table or CellValue.
        /// </summary>
        private static string Sdt(string alias, string content) =>
            $"<w:sdt><w:sdtPr><w:alias w:val=\"{alias}\"/></w:sdtPr><w:sdtContent>{content}</w:sdtContent></w:sdt>";

        /// <summary>
        /// The path text sits in a run marked vanish; the fact asserts that no vanish element
        /// survives generation.
        /// </summary>
        private static string P(string text) => $"<w:p><w:r><w:rPr><w:vanish/></w:rPr><w:t>{text}</w:t></w:r></w:p>";

        private static string Cell(string content) => $"<w:tc>{content}</w:tc>";

        /// <summary>Writes a template with the given body (and a scatter chart part) and runs the generator.</summary>
        private static string Generate(string dir, string body)
        {
            // The template file is named tpl.docx, but the generator is given only "tpl" and the
            // folder.
            using (var doc = WordprocessingDocument.Create(Path.Combine(dir, "tpl.docx"), DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                // The chart's only series starts with a cell formula in c:f and empty number
                // caches; the fact expects the formula gone and the caches filled.
                var chart = main.AddNewPart<ChartPart>("rIdC");
                using (var w = new StreamWriter(chart.GetStream()))
                    w.Write($"<c:chartSpace xmlns:c=\"{C}\"><c:chart><c:plotArea><c:scatterChart><c:ser><c:xVal><c:numRef><c:f>S!A1</c:f><c:numCache/></c:numRef></c:xVal>" +
                            "<c:yVal><c:numRef><c:numCache/></c:numRef></c:yVal></c:ser></c:scatterChart></c:plotArea></c:chart></c:chartSpace>");
                using (var w = new StreamWriter(main.GetStream()))
                    w.Write($"<w:document {Ns}><w:body>{body}</w:body></w:document>");
            }

            var output = Path.Combine(dir, "out.docx");
            // global:: is needed because, inside namespace Geolog.Tests.DocxGenerator, a bare
            // DocxGenerator would resolve to this test namespace.
            global::DocxGenerator.DocumentGenerator.Generate(Data, dir, "tpl", output);
            return output;
        }

        [Fact]
        public void Generate_FillsValuesRepeatsTablesAndChartFromXml()
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            var drawing = "<w:r><w:drawing xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\">" +
                          $"<wp:inline><wp:docPr id=\"4\" name=\"c\"/><a:graphic><a:graphicData><c:chart xmlns:c=\"{C}\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" r:id=\"rIdC\"/></a:graphicData></a:graphic></wp:inline></w:drawing></w:r>";
            // An absolute path fills a value; inside Repeat, Table and Serie a data context
            // selects the Probe nodes, and the inner paths such as Number are relative to each of
            // them.
            var body = Sdt("Value", P("/Report/Name")) +
                       Sdt("Repeat", Sdt("RepeatDataContext", P("/Report/Probe")) + Sdt("Content", Sdt("Value", P("Number")))) +
                       Sdt("Table", Sdt("RowsDataContext", P("/Report/Probe")) +
                           $"<w:tbl><w:tr>{Cell("<w:p><w:r><w:t>N</w:t></w:r></w:p>")}</w:tr><w:tr>{Cell(Sdt("CellValue", P("Number")))}{Cell(Sdt("CellValue", P("Depth")))}</w:tr></w:tbl>") +
                       "<w:p>" + Sdt("ScatterChart", drawing + Sdt("MainAxisSeries", Sdt("Serie",
                           Sdt("DataContext", P("/Report/Probe")) + Sdt("X", P("Depth")) + Sdt("Y", P("Number"))))) + "</w:p>";

            using (var doc = WordprocessingDocument.Open(Generate(dir, body), false))
            {
                var main = doc.MainDocumentPart;
                var xml = XDocument.Load(main.GetStream());
                // Trace: "Site A" from Name; "1", "2" from the repeat over both probes; header
                // "N"; then row 1 gives "1", "2" (Number, Depth) and row 2 gives "2", "-" because
                // it has no Depth.
                Assert.Equal(new[] { "Site A", "1", "2", "N", "1", "2", "2", "-" },
                             xml.Descendants().Where(e => e.Name.LocalName == "t").Select(e => e.Value));
                // Every content control and every hidden run must be removed from the output.
                Assert.DoesNotContain(xml.Descendants(), e => e.Name.LocalName is "sdt" or "vanish");

                // The chart is repointed to a new part holding only the probe that has both values.
                var chartRef = xml.Descendants(XName.Get("chart", C)).Single().Attributes().Single(a => a.Name.LocalName == "id").Value;
                Assert.NotEqual("rIdC", chartRef);
                // Along with the new relationship, the drawing's docPr id changes from 4 to 5.
                Assert.Equal("5", xml.Descendants().Single(e => e.Name.LocalName == "docPr").Attribute("id").Value);
                var chart = XDocument.Load(main.GetPartById(chartRef).GetStream());
                // The formula is dropped, so the chart shows only the cached values.
                Assert.Empty(chart.Descendants(XName.Get("f", C)));
                // Only probe 1 has both values: X is Depth 2 and Y is Number 1, which gives "2",
                // "1".
                Assert.Equal(new[] { "2", "1" }, chart.Descendants(XName.Get("v", C)).Select(v => v.Value));
            }
        }

        /// <summary>
        /// Kind 0: no "missing" template. Kind 1: a Value control holding only a table. Kind 2: an
        /// empty CellValue inside a table row.
        /// </summary>
        [Theory]
        [InlineData(0, typeof(ArgumentException))]         // no template in the folder, none embedded
        [InlineData(1, null)]                              // a value control without paragraph or run
        [InlineData(2, typeof(DocxGenerationException))]   // the same in a table cell, wrapped by the table
        public void Generate_ReportsItsErrorsAsDocxGenerationException(int kind, Type inner)
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            var ex = Assert.Throws<DocxGenerationException>(() =>
            {
                if (kind == 0)
                    global::DocxGenerator.DocumentGenerator.Generate(Data, dir, "missing", Path.Combine(dir, "out.docx"));
                else
                    Generate(dir, kind == 1 ? Sdt("Value", "<w:tbl/>")
                        : Sdt("Table", Sdt("RowsDataContext", P("/Report/Probe")) + $"<w:tbl><w:tr>{Cell(Sdt("CellValue", ""))}</w:tr></w:tbl>"));
            });
            // The expected inner type is null for kind 1, so there the wrapper exception is thrown
            // with no inner exception.
            Assert.Equal(inner, ex.InnerException?.GetType());
            // A failed run must leave no output file behind.
            Assert.False(File.Exists(Path.Combine(dir, "out.docx")));
        }
    }
}
