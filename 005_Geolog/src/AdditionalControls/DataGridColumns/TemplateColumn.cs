using System.Windows;
using System.Windows.Controls;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Колонка со строго задаваемым шаблоном.
    /// </summary>
    internal sealed class TemplateColumn : DataGridTemplateColumn, IExtendedDataGridColumn
    {
        /// <summary>
        /// Lets settings code reach the owning grid through the shared interface.
        /// </summary>
        public DataGrid ParentDataGrid { get { return DataGridOwner; } }

        public string GetSettingsKey()
        {
            // Null until SettingsKey is set.
            return SettingsKey;
        }

        /// <summary>
        /// Ключ для поиска настроек и сохранения/записи измнений в них.
        /// </summary>
        public string SettingsKey { private get; set; }
    }
}
