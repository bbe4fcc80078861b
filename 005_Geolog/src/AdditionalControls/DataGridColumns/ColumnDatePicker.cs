using System.Windows.Controls;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// The date picker a date column edits its cells with.
    /// </summary>
    internal sealed class ColumnDatePicker : DatePicker
    {
    }
}
