using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Narrow empty column that separates the row headers from the data columns.
    /// </summary>
    internal sealed class SplitterColumn : DataGridColumn
    {
        public SplitterColumn()
        {
            Width = 6;
            CanUserResize = false;
            IsReadOnly = true;
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            return new Border { Background = Brushes.Transparent };
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return GenerateElement(cell, dataItem);
        }
    }

    /// <summary>
    /// Read-only text column.
    /// </summary>
    internal sealed class TextColumnEx : DataGridTextColumn
    {
        public TextColumnEx()
        {
            IsReadOnly = true;
        }
    }

    /// <summary>
    /// Read-only column of a nullable number; a missing value shows as an empty cell.
    /// </summary>
    internal sealed class NullableDoubleColumn : DataGridTextColumn
    {
        public NullableDoubleColumn()
        {
            IsReadOnly = true;
        }
    }
}
