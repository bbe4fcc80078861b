using System.Diagnostics;
using System.IO;
using System.Linq;
using Common.Utils;
using XlsReports.Common;
using XlsReports.StatZnd.Models;

namespace XlsReports.StatZnd
{
    /// <summary>
    /// Writes a static sounding passport from the Excel template kept in the template folder.
    /// </summary>
    public class StatZndProvider
    {
        private const string TemplateFileName = "StatZndPassport.xlsx";
        private const string TemplateResourceName = "XlsReports.Templates." + TemplateFileName;

        /// <summary>The template row of the measures table; the rows below it are copies.</summary>
        private const int FirstMeasureRow = 10;

        /// <summary>
        /// Fills the template with the heading and one row a measure, each layer's IGE merged over
        /// its rows, and saves it as filePath. The template is extracted first when the folder
        /// lacks it, so an edited copy there is used instead.
        /// </summary>
        public void CreateReport(StatZndReportData data, string filePath, string templateFolder, bool openInNewWindow)
        {
            var templatePath = Path.Combine(templateFolder, TemplateFileName);
            if (!File.Exists(templatePath))
            {
                ResourceManager.Extract(typeof(StatZndProvider).Assembly, TemplateResourceName, templatePath);
            }

            using (var excel = new ExcelReportProvider())
            {
                excel.Open(templatePath);
                excel.SetValue("B2", data.Order);
                excel.SetValue("B3", data.PointName);
                excel.SetValue("B4", data.HoleName);
                excel.SetValue("B5", data.CoordinateZ);
                excel.SetValue("B6", data.PointDepth);
                excel.SetValue("B7", data.Date);

                var measureCount = data.Layers.Sum(layer => layer.Measures.Count);
                if (measureCount > 1)
                {
                    excel.CopyRowDown(FirstMeasureRow, measureCount - 1);
                }

                var row = FirstMeasureRow;
                foreach (var layer in data.Layers.Where(layer => layer.Measures.Count > 0))
                {
                    var lastRow = row + layer.Measures.Count - 1;
                    excel.SetValue(lastRow > row ? $"A{row}:A{lastRow}" : $"A{row}", layer.IgeName);
                    excel.SetValue(lastRow > row ? $"B{row}:B{lastRow}" : $"B{row}", layer.IgeClassification);
                    foreach (var measure in layer.Measures)
                    {
                        excel.SetCellValue(3, row, measure.Depth);
                        excel.SetCellValue(4, row, measure.Front);
                        excel.SetCellValue(5, row, measure.Side);
                        row++;
                    }
                }

                excel.SaveAs(filePath);
            }

            if (openInNewWindow)
            {
                Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
            }
        }
    }
}
