/*
 * Wraps one Excel automation instance so report code can open a workbook, find sheets and named
 * ranges, write cell values, duplicate rows and save under a new name. Open records the file name,
 * and the editing methods check that record first, so Open must come before them. Most failures
 * are rethrown as ReportException with the original error as the inner exception. Disposing closes
 * the workbooks and quits Excel, while MergeWorkbooks runs its own separate Excel instance.
 */
using System;
using System.IO;
using System.Linq;
using XlsReports.Exceptions;
using Excel = Microsoft.Office.Interop.Excel;
using XlsReports.Properties;

namespace XlsReports.Common
{
    public sealed class ExcelReportProvider : IDisposable
    {
        /// <summary>
        /// Excel instance shared by every instance method; set to null once disposed.
        /// </summary>
        private Excel.Application _app;
        private bool _disposedValue; // To detect redundant calls

        public ExcelReportProvider()
        {
            // Alerts are off so Excel does not show prompts, such as overwrite confirmations
            // during SaveAs, that would block automation.
            _app = new Excel.Application {DisplayAlerts = false};
        }

        /// <summary>
        /// Path of the workbook last opened or saved; null or empty means no file is open, which is
        /// what AnyFileOpen tests.
        /// </summary>
        private string OpenFileName { get; set; }
        private bool AnyFileOpen => !string.IsNullOrEmpty(OpenFileName);

        /// <summary>
        /// The finalizer path only marks the object disposed and does not touch Excel.
        /// </summary>
        ~ExcelReportProvider()
        {
            Dispose(false);
        }

        public void Open(string fileName)
        {
            try
            {
                // All workbooks are closed first, so only the new file is open and ActiveWorkbook
                // refers to it.
                Close();
                _app.Workbooks.Open(fileName, false, false, Editable: false, AddToMru: false);

                OpenFileName = fileName;
            }
            catch (Exception ex)
            {
                throw new ReportException(string.Format(Resources.IsNotPossibleOpenExceFile, fileName), ex);
            }
        }

        private void Close()
        {
            try
            {
                // Closes every workbook in this Excel instance, not just the one named by
                // OpenFileName.
                _app.Workbooks.Close();
            }
            catch (Exception ex)
            {
                throw new ReportException(string.Format(Resources.UnableToCloseExcelFile, OpenFileName), ex);
            }
        }

        public void SaveAs(string newFileName)
        {
            if (!AnyFileOpen)
            {
                throw new ReportException(Resources.NopeOpenFiles);
            }

            if (string.IsNullOrEmpty(newFileName))
            {
                throw new ArgumentNullException(nameof(newFileName));
            }

            try
            {
                _app.ActiveWorkbook.SaveAs(newFileName);

                // Later error messages and saves now refer to the new path.
                OpenFileName = newFileName;
            }
            catch (Exception ex)
            {
                throw new ReportException(string.Format(Resources.UnableToSaveExcelFile, newFileName), ex);
            }
        }

        public bool Exists(string sheetName)
        {
            if (!AnyFileOpen)
            {
                throw new ReportException(Resources.NopeOpenFiles);
            }

            // A null name returns false instead of throwing, unlike Worksheet.
            if (sheetName == null)
            {
                return false;
            }

            try
            {
                // The match ignores case, so "Data" matches "DATA".
                return _app.Sheets.Cast<Excel._Worksheet>().Any(wsheet =>
                    string.Compare(wsheet.Name, sheetName, StringComparison.OrdinalIgnoreCase) == 0);
            }
            catch (Exception ex)
            {
                throw new ReportException("Ошибка определения листа", ex);
            }
        }

        public void ActivateSheet(string sheetName)
        {
            Worksheet(sheetName).Activate();
        }

        public Excel._Worksheet Worksheet(string sheetName)
        {
            if (!AnyFileOpen)
            {
                throw new ReportException(Resources.NopeOpenFiles);
            }

            if (sheetName == null)
            {
                throw new ArgumentNullException(nameof(sheetName));
            }

            try
            {
                foreach (var sheet in _app.ActiveWorkbook.Sheets.Cast<Excel._Worksheet>()
                             .Where(wsheet => string.Compare(wsheet.Name, sheetName, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    return sheet;
                }

                // This is thrown inside the try, so the catch below wraps it in a second
                // ReportException.
                throw new ReportException($"Нету листа с именем '{sheetName}'");
            }
            catch (Exception ex)
            {
                throw new ReportException($"Невозможно активировать лист с именем '{sheetName}'", ex);
            }
        }

        /// <summary>
        /// Builds a new workbook holding every sheet of the source files in their given order,
        /// saves it to destinationFilePath and then deletes the source files; an empty list returns
        /// before Excel is started.
        /// </summary>
        public static void MergeWorkbooks(string destinationFilePath, params string[] sourceFilePaths)
        {
            if (sourceFilePaths.Length < 1)
            {
                return;
            }

            var excel = new Excel.Application();

            excel.DisplayAlerts = false;
            // The new workbook is index 1 in Workbooks and starts with a placeholder sheet; the
            // sources added next take index 2 and up.
            var destinationWorkbook = excel.Workbooks.Add();

            foreach (var file in sourceFilePaths)
            {
                excel.Workbooks.Add(file);
            }

            Excel.Worksheet firstSheet = destinationWorkbook.Worksheets[1];

            // Each copy is placed right after firstSheet, so walking from last to first keeps the
            // original order: for A(1,2) and B(1), B1 gives [P,B1], A2 gives [P,A2,B1], A1 gives
            // [P,A1,A2,B1].
            for (var workbookIndex = excel.Workbooks.Count; workbookIndex >= 2; workbookIndex--)
            {
                var workbook = excel.Workbooks[workbookIndex];
                for (var sheetIndex = workbook.Worksheets.Count; sheetIndex >= 1; sheetIndex--)
                {
                    workbook.Worksheets[sheetIndex].Copy(Type.Missing, firstSheet);
                }
            }

            // Closes the source workbooks, leaving only the destination open.
            for (var i = excel.Workbooks.Count; i >= 2; i--)
            {
                excel.Workbooks[i].Close();
            }
            // The placeholder is removed only after the copies exist, because a workbook cannot be
            // left with no sheets.
            firstSheet.Delete();
            destinationWorkbook.SaveAs(destinationFilePath);
            destinationWorkbook.Close();
            excel.Quit();

            foreach (var file in sourceFilePaths)
            {
                File.Delete(file);
            }
        }

        public Excel.Range GetNamedRange(string name)
        {
            try
            {
                // Resolved through the application, so it works against the active workbook; an
                // unknown name throws and is rewrapped.
                Excel.Range range = _app.Range[name];
                return range;
            }
            catch (Exception ex)
            {
                throw new ReportException($"Диапазона ячеек с именем '{name}' не существует", ex);
            }
        }

        public void SetCellValue(int column, int row, object value)
        {
            if (!AnyFileOpen)
            {
                throw new ReportException(Resources.NopeOpenFiles);
            }

            try
            {
                // Cells takes the row first, so the arguments are swapped from this method's
                // order; column 3, row 5 writes C5.
                Excel.Range cell = _app.Cells[row, column];
                cell.Value2 = value;
            }
            catch (Exception ex)
            {
                throw new ReportException(
                    $"Ошибка при задании значения ячейки (колонка '{column}', строка '{row}')",
                    ex);
            }
        }

        public void SetValue(string cellAddress, object value)
        {
            if (!AnyFileOpen)
            {
                throw new ReportException(Resources.NopeOpenFiles);
            }

            if (string.IsNullOrEmpty(cellAddress))
            {
                throw new ArgumentNullException(nameof(cellAddress));
            }

            try
            {
                _app.Range[cellAddress].Value2 = value;
                // An address with a colon is a range: the value goes to every cell, then the range
                // is merged, so "A1:C1" ends up as one merged cell.
                if (cellAddress.Contains(":"))
                {
                    _app.Range[cellAddress].Merge();
                }
            }
            catch (Exception ex)
            {
                throw new ReportException($"Установить значение в ячейке '{cellAddress}' невозможно", ex);
            }
        }

        public void CopyRowDown(int rowIndex, int count = 1)
        {
            if (!AnyFileOpen)
            {
                throw new ReportException(Resources.NopeOpenFiles);
            }

            try
            {
                // The whole row at rowIndex is the source placed on the clipboard.
                Excel.Range rowCopyTarget = _app.Range[$"A{rowIndex}", $"A{rowIndex}"].EntireRow;
                if (rowCopyTarget == null)
                {
                    return;
                }

                rowCopyTarget.Select();
                rowCopyTarget.Copy();

                // Each pass inserts the copied row at rowIndex + i and shifts rows down; with
                // rowIndex 4 and count 2 the copies land in rows 4 and 5 and the original moves to
                // 6. A count of zero or less inserts nothing.
                for (int i = 0; i < count; i++)
                {
                    Excel.Range rowCopyDest = _app.Range[$"A{(rowIndex + i)}", $"A{(rowIndex + i)}"].EntireRow;
                    rowCopyDest?.Select();
                    rowCopyDest?.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                }
            }
            catch (Exception ex)
            {
                throw new ReportException("Ошибка копирование рядка", ex);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only Dispose() closes the workbooks and quits Excel; later calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing && _app != null)
                {
                    Close();
                    _app.Quit();
                    _app = null;
                }

                _disposedValue = true;
            }
        }
    }
}
