// Stand-in for Excel's Workbooks collection: opens and adds ClosedXML workbooks.
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly Application _app;
        private readonly List<Workbook> _items = new List<Workbook>();

        internal Workbooks(Application app)
        {
            _app = app;
        }

        public int Count => _items.Count;

        /// <summary>1-based, in the order the workbooks were opened.</summary>
        public Workbook this[int index] => _items[index - 1];

        /// <summary>Opens the file; it becomes the active workbook. Options are accepted and not used.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null,
            object Editable = null, object AddToMru = null)
        {
            return Push(new XLWorkbook(Filename));
        }

        /// <summary>A new workbook with one sheet, or a copy of the template file given.</summary>
        public Workbook Add(object Template = null)
        {
            XLWorkbook book;
            if (Template is string path)
            {
                book = new XLWorkbook(path);
            }
            else
            {
                book = new XLWorkbook();
                book.AddWorksheet("Sheet1");
            }
            return Push(book);
        }

        /// <summary>Closes every workbook without saving.</summary>
        public void Close()
        {
            while (_items.Count > 0)
            {
                _items[_items.Count - 1].Close();
            }
        }

        internal void Remove(Workbook workbook)
        {
            _items.Remove(workbook);
            if (_app.ActiveWorkbook == workbook)
            {
                _app.ActiveWorkbook = _items.Count > 0 ? _items[_items.Count - 1] : null;
            }
        }

        private Workbook Push(XLWorkbook book)
        {
            var workbook = new Workbook(_app, book);
            _items.Add(workbook);
            _app.ActiveWorkbook = workbook;
            return workbook;
        }
    }
}
