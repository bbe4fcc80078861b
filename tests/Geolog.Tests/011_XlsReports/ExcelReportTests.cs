/*
 * Exercises the spreadsheet side of the reports through ClosedXML: the StatZnd passport that
 * StatZndProvider writes, the merging of finished workbooks into one, and the errors
 * ExcelReportProvider raises. Each test builds its inputs in its own temporary folder. MakeBook
 * writes workbooks whose A1 cell names their file and sheet, so a copied sheet can be traced back
 * to its source.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using XlsReports.Common;
using XlsReports.Exceptions;
using XlsReports.StatZnd;
using XlsReports.StatZnd.Models;
using Xunit;

namespace Geolog.Tests.XlsReports
{
    public class ExcelReportTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets a fresh folder, and Dispose
        /// removes it with everything written into it.
        /// </summary>
        private readonly string _dir = Directory.CreateTempSubdirectory("xls").FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        private static StatZndLayerModel Layer(string ige, params double[] depths)
        {
            var layer = new StatZndLayerModel { IgeName = ige, IgeClassification = "Суглинок " + ige };
            foreach (var d in depths)
            {
                // Front is ten times and Side a hundred times the depth, so a depth of 3 gives 30
                // and 300, and each cell can be checked against its row's depth.
                layer.Measures.Add(new StatZndMeasure { Depth = d, Front = d * 10, Side = d * 100 });
            }
            return layer;
        }

        [Fact]
        public void StatZndPassport_WritesHeadingAndOneRowPerMeasureWithLayersMerged()
        {
            var data = new StatZndReportData { PointName = "ТСЗ-1", CoordinateZ = 101.5, PointDepth = 3, Date = "5/7/2024", HoleName = "С-1", Order = "Объект" };
            data.Layers.Add(Layer("ИГЭ-1", 1, 2));
            data.Layers.Add(Layer("ИГЭ-2", 3));
            var file = Path.Combine(_dir, "passport.xlsx");

            new StatZndProvider().CreateReport(data, file, _dir, false);

            // Besides the report, the call leaves the StatZndPassport.xlsx template in the folder
            // given as its third argument.
            Assert.True(File.Exists(Path.Combine(_dir, "StatZndPassport.xlsx")));
            using var book = new XLWorkbook(file);
            var ws = book.Worksheet(1);
            Assert.Equal("ТСЗ-1", ws.Cell("B3").GetString());
            Assert.Equal(101.5, ws.Cell("B5").GetDouble());
            // Measures start at row 10, one row each across both layers: depths 1, 2 and 3 go in
            // column C and fronts 10, 20 and 30 in column D.
            Assert.Equal(new[] { 1.0, 2, 3 }, Enumerable.Range(10, 3).Select(r => ws.Cell(r, 3).GetDouble()));
            Assert.Equal(new[] { 10.0, 20, 30 }, Enumerable.Range(10, 3).Select(r => ws.Cell(r, 4).GetDouble()));
            Assert.Equal(300, ws.Cell(12, 5).GetDouble());
            // ИГЭ-1's two measures share one merged IGE cell over rows 10 and 11, while ИГЭ-2's
            // single measure has row 12 to itself.
            Assert.Equal("A10:A11", ws.Cell("A10").MergedRange().RangeAddress.ToString());
            Assert.Equal("ИГЭ-1", ws.Cell("A10").GetString());
            Assert.Equal("Суглинок ИГЭ-2", ws.Cell("B12").GetString());
            Assert.Equal("0.00", ws.Cell(11, 4).Style.NumberFormat.Format);
            // Nothing is written below the last measure.
            Assert.True(ws.Cell(13, 3).IsEmpty());
        }

        [Fact]
        public void MergeWorkbooks_CopiesSheetsInSourceOrderAndDeletesSources()
        {
            var a = MakeBook("a.xlsx", "Лист", "Второй");
            var b = MakeBook("b.xlsx", "Лист");
            var dest = Path.Combine(_dir, "all.xlsx");

            ExcelReportProvider.MergeWorkbooks(dest, a, b);

            using var book = new XLWorkbook(dest);
            // Copied last to first, so the first source's sheet is the one renamed.
            Assert.Equal(new[] { "Лист (2)", "Второй", "Лист" }, book.Worksheets.Select(s => s.Name));
            Assert.Equal(new[] { "a.xlsx:Лист", "a.xlsx:Второй", "b.xlsx:Лист" }, book.Worksheets.Select(s => s.Cell("A1").GetString()));
            // Merging also deletes the source files.
            Assert.False(File.Exists(a) || File.Exists(b));
        }

        [Fact]
        public void Provider_ReportsItsErrorsAsReportException()
        {
            var file = MakeBook("c.xlsx", "Data");
            using var excel = new ExcelReportProvider();
            // Writing before any workbook is open fails as ReportException, and opening a missing
            // file keeps the underlying exception as the inner one.
            Assert.Throws<ReportException>(() => excel.SetValue("A1", 1));
            var open = Assert.Throws<ReportException>(() => excel.Open(Path.Combine(_dir, "none.xlsx")));
            Assert.NotNull(open.InnerException);

            excel.Open(file);
            // The sheet lookup ignores case, and a null name counts as absent rather than raising
            // an error.
            Assert.True(excel.Exists("DATA"));
            Assert.False(excel.Exists(null));
            Assert.IsType<ReportException>(Assert.Throws<ReportException>(() => excel.ActivateSheet("Other")).InnerException);
            Assert.Throws<ArgumentNullException>(() => excel.SaveAs(""));
        }

        private string MakeBook(string name, params string[] sheets)
        {
            var path = Path.Combine(_dir, name);
            using var book = new XLWorkbook();
            foreach (var sheet in sheets)
            {
                book.AddWorksheet(sheet).Cell("A1").Value = name + ":" + sheet;
            }
            book.SaveAs(path);
            return path;
        }
    }
}
