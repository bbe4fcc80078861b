/*
 * Shows probe depth as right-aligned text and, for editing, picks an editor by the row's item
 * type. A water probe row gets a DoubleTextBox bound to its Depth, a soil probe row gets a
 * ProbeDepthTextBox, and any other item raises GeologException. When the user types into a cell
 * that is not being edited, the typed character is stored and grid editing starts.
 * PrepareCellForEdit then gives that stored text to the focused text box through ColumnHelper. The
 * two fields carry state across that sequence: text input, BeginEdit, editor creation, then
 * PrepareCellForEdit.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.AdditionalControls.TextBoxes;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.Probes;

namespace Geolog.AdditionalControls.Probes.AllProbesView
{
    internal sealed class ProbeDepthColumn : ToolTipColumn, ITextInputEditableColumn
    {
        /// <summary>
        /// Editing is allowed exactly when the column is not read-only.
        /// </summary>
        public bool CanEdit { get { return !IsReadOnly; } }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var textBlock = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                TextAlignment = TextAlignment.Right,
                Margin = TextBlockMargin
            };
            // The display element uses the column's own Binding unchanged; only the editing
            // elements build new bindings.
            textBlock.SetBinding(TextBlock.TextProperty, Binding);
            return textBlock;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            if (dataItem is WaterProbeVM)
            {
                var textBox = new DoubleTextBox
                {
                    Margin = TextBoxMargin,
                    Padding = TextBoxPadding
                };
                // A fresh binding targets the Depth path and copies only ValidatesOnDataErrors
                // from the column's Binding, so the column's Binding must be a Binding; the cast
                // throws for any other BindingBase.
                var binding = new Binding(WaterProbeVM.PropertyNames.Depth) { ValidatesOnDataErrors = ((Binding)Binding).ValidatesOnDataErrors };
                textBox.SetBinding(TextBox.TextProperty, binding);
                return textBox;
            }
            else
            {
                var soilProbe = dataItem as SoilProbeVM;
                if (soilProbe == null)
                    throw new GeologException("Объект данных не является пробой.");
                var textBox = new ProbeDepthTextBox
                {
                    Margin = TextBoxMargin,
                    Padding = TextBoxPadding
                };
                // The binding path is taken from the lambda naming soilProbe.Depth through
                // CommonHelpers rather than from a string constant.
                var binding = new Binding(CommonHelpers.GetInstancePropertyName(() => soilProbe.Depth)) { ValidatesOnDataErrors = ((Binding)Binding).ValidatesOnDataErrors };
                textBox.SetBinding(TextBox.TextProperty, binding);
                return textBox;
            }
        }

        /// <summary>
        /// Text typed to start editing; null when editing began without a character to insert.
        /// </summary>
        private string _prevEnteredText;
        private bool _textWasEntered;

        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs e)
        {
            // The flag is passed by ref, so the helper can update it while focusing the editor and
            // applying the stored text.
            ColumnHelper.FocusOnTextBox((TextBox)editingElement, ref _textWasEntered, _prevEnteredText);
            return base.PrepareCellForEdit(editingElement, e);
        }

        public void InvokeEditOnTextInput(DataGridCell cell, TextCompositionEventArgs e)
        {
            if (cell == null || cell.IsEditing)
                return;
            // The pattern matches characters that cannot start a number; those return here and do
            // not start editing from this handler.
            if (DoubleColumn.FloatingPointNumericRegex.IsMatch(e.Text))
                return;
            // Backspace is stored as null, so no character is inserted when editing begins from
            // it.
            _prevEnteredText = e.Text == "\b" ? null : e.Text;
            _textWasEntered = true;
            // Starting the edit makes the grid create the editing element and call
            // PrepareCellForEdit, which reads the two fields set just above.
            DataGridOwner.BeginEdit();
        }
    }
}
