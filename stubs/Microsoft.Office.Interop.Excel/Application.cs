// Stand-in for Excel's Application (Excel is a host program): the workbooks it holds are ClosedXML workbooks in memory.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// One Excel instance: its open workbooks, the active one and the copied range.
    /// </summary>
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        /// <summary>Kept for callers; the stand-in never prompts.</summary>
        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks { get; }

        public Workbook ActiveWorkbook { get; internal set; }

        /// <summary>Sheets of the active workbook.</summary>
        public Sheets Sheets => RequireActiveWorkbook().Sheets;

        /// <summary>The active sheet; its indexers take addresses and defined names.</summary>
        public Range Range => ActiveSheetRange();

        /// <summary>The active sheet; its indexer takes row and column.</summary>
        public Range Cells => ActiveSheetRange();

        /// <summary>The range that Range.Copy put on the clipboard (null when none).</summary>
        internal Range CopiedRange { get; set; }

        public void Quit()
        {
            Workbooks.Close();
        }

        private Workbook RequireActiveWorkbook()
        {
            return ActiveWorkbook ?? throw new System.InvalidOperationException("No workbook is open.");
        }

        private Range ActiveSheetRange()
        {
            var sheet = RequireActiveWorkbook().ActiveSheet;
            return new Range(this, sheet.AsRange());
        }
    }
}
