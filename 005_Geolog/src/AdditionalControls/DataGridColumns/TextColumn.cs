/*
 * Shows a string in a TextBlock and edits it in a TextBox, both bound to the same Binding. When a
 * character is typed into a cell that is not editing, the character is stored, a flag is set and
 * BeginEdit is called. PrepareCellForEdit then passes both to ColumnHelper.FocusOnTextBox for the
 * new box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Текстовая колонка.
    /// </summary>
    internal sealed class TextColumn : ToolTipColumn, ITextInputEditableColumn
    {
        private string _prevEnteredText;
        private bool _textWasEntered;

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var textBlock = new TextBlock
            {
                Margin = TextBlockMargin
            };

            // Without a binding the TextBlock stays empty.
            if (Binding != null)
            {
                textBlock.SetBinding(TextBlock.TextProperty, Binding);
            }

            return textBlock;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            var result = new TextBox
            {
                Margin = TextBoxMargin,
                Padding = TextBoxPadding
            };

            result.SetBinding(TextBox.TextProperty, Binding);

            return result;
        }

        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs e)
        {
            // The flag is passed by reference, so the helper can change it after it uses the
            // stored text.
            ColumnHelper.FocusOnTextBox((TextBox)editingElement, ref _textWasEntered, _prevEnteredText);
            return base.PrepareCellForEdit(editingElement, e);
        }

        public void InvokeEditOnTextInput(DataGridCell cell, TextCompositionEventArgs e)
        {
            if (cell == null || cell.IsEditing)
            {
                return;
            }

            // Any character is accepted: typing "a" starts the editor with "a", while a backspace
            // opens it with no text.
            _prevEnteredText = e.Text == "\b" ? null : e.Text;
            _textWasEntered = true;
            DataGridOwner.BeginEdit();
        }

        /// <summary>
        /// Колонка может быть отредактирована?
        /// </summary>
        public bool CanEdit
        {
            get
            {
                return !IsReadOnly;
            }
        }
    }
}
