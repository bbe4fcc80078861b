// Stand-in for an Excel Worksheet over a ClosedXML worksheet.
using System;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; }

        void Activate();
    }

    public class Worksheet : _Worksheet
    {
        private const int MaxNameLength = 31;
        private readonly Workbook _workbook;
        private readonly IXLWorksheet _sheet;

        internal Worksheet(Workbook workbook, IXLWorksheet sheet)
        {
            _workbook = workbook;
            _sheet = sheet;
        }

        public string Name => _sheet.Name;

        /// <summary>Makes this sheet and its workbook the active ones.</summary>
        public void Activate()
        {
            _workbook.ActiveSheet = _sheet;
            _workbook.App.ActiveWorkbook = _workbook;
        }

        /// <summary>
        /// Copies the sheet before or after a sheet of any open workbook; a taken name gets
        /// " (2)", " (3)"... as in Excel.
        /// </summary>
        public void Copy(object Before, object After)
        {
            var anchor = After as Worksheet ?? Before as Worksheet
                ?? throw new NotSupportedException("Copy needs a Before or After sheet.");
            var position = anchor._sheet.Position + (After is Worksheet ? 1 : 0);
            var copy = _sheet.CopyTo(anchor._workbook.Book, FreeName(anchor._workbook.Book, _sheet.Name));
            copy.Position = position;
        }

        public void Delete()
        {
            _sheet.Delete();
        }

        private static string FreeName(XLWorkbook book, string name)
        {
            var candidate = name;
            for (var i = 2; book.Worksheets.Any(s => string.Equals(s.Name, candidate, StringComparison.OrdinalIgnoreCase)); i++)
            {
                var suffix = $" ({i})";
                candidate = name.Substring(0, Math.Min(name.Length, MaxNameLength - suffix.Length)) + suffix;
            }
            return candidate;
        }
    }
}
