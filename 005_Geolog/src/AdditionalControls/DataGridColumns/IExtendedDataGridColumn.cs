/*
 * Declares what an extended grid column exposes: its owning grid and a settings key.
 */
using System.Windows.Controls;

namespace Geolog.AdditionalControls.DataGridColumns
{
    internal interface IExtendedDataGridColumn
    {
        DataGrid ParentDataGrid { get; }

        string GetSettingsKey();
    }
}
