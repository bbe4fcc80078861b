// Stand-in for an Excel Workbook: one ClosedXML workbook with its active sheet.
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private IXLWorksheet _activeSheet;

        internal Workbook(Application app, XLWorkbook book)
        {
            App = app;
            Book = book;
        }

        internal Application App { get; }

        internal XLWorkbook Book { get; }

        public Sheets Sheets => new Sheets(this);

        public Sheets Worksheets => Sheets;

        /// <summary>The sheet last activated, else the one saved as active, else the first.</summary>
        internal IXLWorksheet ActiveSheet
        {
            get
            {
                if (_activeSheet == null || !Book.Worksheets.Contains(_activeSheet))
                {
                    _activeSheet = Book.Worksheets.FirstOrDefault(s => s.TabActive) ?? Book.Worksheets.First();
                }
                return _activeSheet;
            }
            set { _activeSheet = value; }
        }

        public void SaveAs(string Filename)
        {
            Book.SaveAs(Filename);
        }

        /// <summary>Closes without saving.</summary>
        public void Close()
        {
            App.Workbooks.Remove(this);
            Book.Dispose();
        }
    }
}
