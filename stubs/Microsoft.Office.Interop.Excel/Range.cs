// Stand-in for an Excel Range over a ClosedXML range: values, merging, copying and inserting rows.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly Application _app;
        private readonly IXLRange _range;

        internal Range(Application app, IXLRange range)
        {
            _app = app;
            _range = range;
        }

        /// <summary>An address ("B2", "A1:C3") or a defined name, on this range's sheet.</summary>
        public Range this[string address] => new Range(_app, _range.Worksheet.Range(address));

        /// <summary>The block from one corner cell to the other.</summary>
        public Range this[string cell1, string cell2] => new Range(_app, _range.Worksheet.Range(cell1, cell2));

        /// <summary>The cell at the 1-based row and column within this range.</summary>
        public Range this[int row, int column] => new Range(_app, _range.Cell(row, column).AsRange());

        /// <summary>Reads the first cell (numbers and dates as double, blank as null); writing sets every cell.</summary>
        public object Value2
        {
            get
            {
                var value = _range.FirstCell().Value;
                switch (value.Type)
                {
                    case XLDataType.Blank: return null;
                    case XLDataType.Boolean: return value.GetBoolean();
                    case XLDataType.Text: return value.GetText();
                    case XLDataType.Error: return value.GetError();
                    default: return value.GetUnifiedNumber();
                }
            }
            set { _range.Value = XLCellValue.FromObject(value, null); }
        }

        public Range EntireRow => new Range(_app, _range.Worksheet.Range(
            _range.RangeAddress.FirstAddress.RowNumber, 1,
            _range.RangeAddress.LastAddress.RowNumber, XLHelper.MaxColumnNumber));

        /// <summary>Merges the cells; only the upper-left value stays.</summary>
        public void Merge()
        {
            _range.Merge();
        }

        /// <summary>The stand-in keeps no selection: ranges act on their own cells.</summary>
        public void Select()
        {
        }

        /// <summary>Puts this range on the clipboard for a later Insert.</summary>
        public void Copy()
        {
            _app.CopiedRange = this;
        }

        /// <summary>
        /// Inserts rows above this range, shifting the cells below down: as many as the copied
        /// range has, filled from it, when a copy is pending, else as many as this range has.
        /// </summary>
        public void Insert(XlInsertShiftDirection Shift)
        {
            var sheet = _range.Worksheet;
            var firstRow = _range.RangeAddress.FirstAddress.RowNumber;
            var source = _app.CopiedRange?._range;
            var count = source?.RowCount() ?? _range.RowCount();
            if (_range.IsEntireRow())
            {
                sheet.Row(firstRow).InsertRowsAbove(count);
            }
            else
            {
                _range.InsertRowsAbove(count);
            }
            if (source == null)
            {
                return;
            }
            // ClosedXML moves the copied range along with the insert, so it is read from where it is now.
            var sourceRow = source.RangeAddress.FirstAddress.RowNumber;
            var used = source.IsEntireRow()
                ? source.Worksheet.Range(sourceRow, 1, source.RangeAddress.LastAddress.RowNumber,
                    Math.Max(1, source.Worksheet.LastColumnUsed()?.ColumnNumber() ?? 1))
                : source;
            sheet.Cell(firstRow, used.RangeAddress.FirstAddress.ColumnNumber).CopyFrom(used);
            for (var i = 0; i < count; i++)
            {
                sheet.Row(firstRow + i).Height = source.Worksheet.Row(sourceRow + i).Height;
            }
        }
    }
}
