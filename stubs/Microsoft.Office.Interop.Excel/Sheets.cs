// Stand-in for Excel's Sheets/Worksheets collection of a workbook.
using System.Collections;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Takes sheets by 1-based number only, whereas Excel's Sheets also accepts a sheet name.
    /// </summary>
    public class Sheets : IEnumerable
    {
        private readonly Workbook _workbook;

        internal Sheets(Workbook workbook)
        {
            _workbook = workbook;
        }

        public int Count => _workbook.Book.Worksheets.Count;

        /// <summary>1-based, in tab order.</summary>
        public Worksheet this[int index] => new Worksheet(_workbook, _workbook.Book.Worksheet(index));

        public IEnumerator GetEnumerator()
        {
            return _workbook.Book.Worksheets.Select(s => new Worksheet(_workbook, s)).ToList().GetEnumerator();
        }
    }
}
