// Stand-in for Excel's XlInsertShiftDirection (the one value callers use).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlInsertShiftDirection
    {
        xlShiftDown = -4121
    }
}
