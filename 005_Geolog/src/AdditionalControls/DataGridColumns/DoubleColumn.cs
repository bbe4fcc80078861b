/*
 * Displays a double as formatted text and edits it in a DoubleTextBox. Typing a permitted
 * character into a cell that is not editing stores that character, sets a flag and calls
 * BeginEdit. PrepareCellForEdit then hands both to ColumnHelper.FocusOnTextBox to seed the new
 * box. The editing box gets a copy of the column binding, which is made one-way and read-only when
 * IsViewOnly is set. FloatingPointNumericRegex is public and static, and the thermometry column
 * uses it too.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Geolog.AdditionalControls.TextBoxes;
using Geolog.Helpers;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Колонка с <see cref="double"/>
    /// </summary>
    internal sealed class DoubleColumn : ToolTipColumn, ITextInputEditableColumn
    {
        /// <summary>
        /// Формат отображения.
        /// </summary>
        public static readonly DependencyProperty StringFormatProperty = DependencyProperty.Register("StringFormat",
            typeof(string), typeof(DoubleColumn), new PropertyMetadata(null));

        /// <summary>
        /// Passed on as the MaxLength of the editing box.
        /// </summary>
        public static readonly DependencyProperty MaxInputLengthProperty = DependencyProperty.Register("MaxInputLength",
            typeof(int), typeof(DoubleColumn));

        /// <summary>
        /// Matches any character that is not a digit, '.', ',', '+', '-' or backspace, so IsMatch
        /// returning true means the typed text is rejected.
        /// </summary>
        public static readonly Regex FloatingPointNumericRegex = new Regex(@"[^0-9\.,\+\-\b]", RegexOptions.Compiled);

        private string _prevEnteredText;
        private bool _textWasEntered;

        public string StringFormat
        {
            get { return (string)GetValue(StringFormatProperty); }
            set { SetValue(StringFormatProperty, value); }
        }

        public int MaxInputLength
        {
            private get { return (int)GetValue(MaxInputLengthProperty); }
            set { SetValue(MaxInputLengthProperty, value); }
        }

        /// <summary>
        /// Точность обрезки отображения вводимого в колонку числа.
        /// </summary>
        public int InputTrimPrecision { private get; set; }

        /// <summary>
        /// Колонка может быть быть отредактирована?
        /// (Для установки свойства Readonly).
        /// </summary>
        public bool CanEdit { get { return !IsReadOnly && !IsViewOnly; } }

        /// <summary>
        /// Флаг, блокирующий редактирование значений колонки.
        /// </summary>
        public bool IsViewOnly { private get; set; }

        public override BindingBase Binding
        {
            set
            {
                // Only a Binding left at Default is changed, so a trigger the caller set
                // explicitly is kept; with LostFocus the source updates when the box loses focus.
                if (value is Binding b && b.UpdateSourceTrigger == UpdateSourceTrigger.Default)
                {
                    b.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                }

                base.Binding = value;
            }
        }

        public DoubleColumn()
        {
            // This default is handed to DoubleTextBox.InputTrimPrecision unless the caller sets
            // another value.
            InputTrimPrecision = -1;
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
            // A cell that is already editing receives the text itself, so only the first keystroke
            // starts an edit.
            if (cell == null || cell.IsEditing)
            {
                return;
            }

            if (FloatingPointNumericRegex.IsMatch(e.Text))
            {
                return;
            }

            // A backspace starts editing with no text.
            _prevEnteredText = e.Text == "\b" ? null : e.Text;

            // A leading separator gets a zero in front of it: typing "," opens the box with "0,".
            switch (_prevEnteredText)
            {
                case ".":
                    _prevEnteredText = "0.";
                    break;
                case ",":
                    _prevEnteredText = "0,";
                    break;
            }

            _textWasEntered = true;
            DataGridOwner.BeginEdit();
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var textBlock = new TextBlock
            {
                Margin = TextBlockMargin
            };

            // The column's StringFormat is used only if the binding has none. After the first copy
            // the binding carries its own format, so later cells skip the assignment.
            if (string.IsNullOrWhiteSpace(Binding.StringFormat))
            {
                if (!string.IsNullOrWhiteSpace(StringFormat))
                {
                    Binding.StringFormat = StringFormat;
                }
            }

            BindingOperations.SetBinding(textBlock, TextBlock.TextProperty, Binding);

            return textBlock;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            var textBox = new DoubleTextBox
            {
                Margin = TextBoxMargin,
                MaxLength = MaxInputLength,
                InputTrimPrecision = InputTrimPrecision,
                Padding = TextBoxPadding
            };
            // The box is read-only if the column is view-only or if the helper marks this
            // particular cell read-only.
            textBox.IsReadOnly = IsViewOnly || DatagridHelper.GetIsReadOnlyCell(cell);
            var b = (Binding)Binding;
            // Only the listed properties are copied, so StringFormat and UpdateSourceTrigger of
            // the column binding stay at their defaults in the editing box.
            var @newBinding = new Binding()
            {
                Path = b.Path,
                Converter = b.Converter,
                BindsDirectlyToSource = b.BindsDirectlyToSource,
                IsAsync = b.IsAsync,
                Mode = IsViewOnly ? BindingMode.OneWay : b.Mode,
                ConverterParameter = b.ConverterParameter,
                ConverterCulture = b.ConverterCulture,
                ValidatesOnDataErrors = b.ValidatesOnDataErrors,
                ValidatesOnExceptions = b.ValidatesOnExceptions,
                ValidatesOnNotifyDataErrors = b.ValidatesOnNotifyDataErrors
            };
            // A Binding accepts only one of Source, ElementName and RelativeSource and throws if a
            // second is set. They are therefore tried in that order, and the first one present is
            // used.
            var wasSet = false;
            if (b.Source != null)
            {
                @newBinding.Source = b.Source;
                wasSet = true;
            }

            if (!wasSet)
            {
                if (!string.IsNullOrEmpty(b.ElementName))
                {
                    @newBinding.ElementName = b.ElementName;
                    wasSet = true;
                }
            }

            if (!wasSet)
            {
                if (b.RelativeSource != null)
                {
                    @newBinding.RelativeSource = b.RelativeSource;
                }
            }

            BindingOperations.SetBinding(textBox, TextBox.TextProperty, @newBinding);

            return textBox;
        }
    }
}
