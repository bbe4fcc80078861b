/*
 * Lets a grid column start editing a cell from typed text, but only when editing is allowed.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Geolog.AdditionalControls.DataGridColumns
{
    internal interface ITextInputEditableColumn
    {
        void InvokeEditOnTextInput(DataGridCell cell, TextCompositionEventArgs e);
        bool CanEdit { get; }
    }
}
