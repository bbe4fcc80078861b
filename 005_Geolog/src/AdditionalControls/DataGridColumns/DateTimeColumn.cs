/*
 * Shows a date as text and edits it in a ColumnDatePicker, with both bound through the same
 * Binding, whose converter is set to the column's single converter instance. A typed character
 * starts editing: InvokeEditOnTextInput stores it and calls BeginEdit, and GenerateEditingElement
 * builds the picker. The picker's Loaded handler then focuses it and puts the stored character
 * into its inner TextBox. CancelCellEdit cancels the whole row, and a flag guards against the
 * nested cancel this triggers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Helpers.ValueConverters;
using JetBrains.Annotations;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Колонка с <see cref="DateTime"/>
    /// </summary>
    internal sealed class DateTimeColumn : ToolTipColumn, ITextInputEditableColumn
    {
        private static readonly Thickness TextBlockMargin = new Thickness(3.5, 0, 3, 0);
        private static readonly Thickness DatePickerMargin = new Thickness(-1);

        /// <summary>
        /// One converter instance serves every cell of the column, so setting FullDateTimeFormat
        /// changes the format of all of them.
        /// </summary>
        private readonly DateTimeToShortDateTimeStringConverter _converter = new DateTimeToShortDateTimeStringConverter();
        /// <summary>
        /// Holds the text typed to start editing; it is null when editing started with a backspace,
        /// so the picker then opens empty.
        /// </summary>
        private string _prevEnteredText;
        private bool _textWasEntered;
        private bool _forceCancelEdit;

        /// <inheritdoc />
        public override BindingBase Binding
        {
            set
            {
                if (value is Binding b)
                {
                    b.Converter = _converter;
                }

                base.Binding = value;
            }
        }

        /// <summary>
        /// Полный формат даты/времени (дд.мм.гггг чч:мм:сс)
        /// </summary>
        public bool FullDateTimeFormat
        {
            [UsedImplicitly]
            get { return _converter.FullDateTimeFormat; }
            set { _converter.FullDateTimeFormat = value; }
        }

        /// <inheritdoc />
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var textBlock = new TextBlock
            {
                Margin = TextBlockMargin,
            };

            BindingOperations.SetBinding(textBlock, TextBlock.TextProperty, Binding);

            return textBlock;
        }

        #region Editing

        /// <inheritdoc />
        public void InvokeEditOnTextInput(DataGridCell cell, TextCompositionEventArgs e)
        {
            // For example, typing "1" opens the picker with "1" and the caret after it, while a
            // backspace opens it with no text.
            _prevEnteredText = e.Text == "\b" ? null : e.Text;
            _textWasEntered = true;
            DataGridOwner.BeginEdit();
        }

        /// <summary>
        /// Колонка может быть отредактирована?
        /// </summary>
        public bool CanEdit
        {
            get { return !IsReadOnly; }
        }

        /// <inheritdoc />
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            var dp = new ColumnDatePicker
            {
                Margin = DatePickerMargin
            };
            BindingOperations.SetBinding(dp, DatePicker.SelectedDateProperty, Binding);

            dp.Loaded += DatePicker_OnLoaded;

            return dp;
        }

        private void DatePicker_OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var dateTimePicker = sender as ColumnDatePicker;
            if (dateTimePicker == null)
            {
                return;
            }

            // The inner TextBox exists only once the picker's template is applied; until then the
            // handler stays subscribed and runs again on the next Loaded event.
            var tb = dateTimePicker.FindVisualUiChild<TextBox>();
            if (tb == null)
            {
                return;
            }

            // Unsubscribing here stops a later Loaded event from overwriting the text again.
            dateTimePicker.Loaded -= DatePicker_OnLoaded;
            dateTimePicker.Focus();

            // The flag is cleared before use, so an edit started some other way later does not
            // reuse old text.
            if (_textWasEntered)
            {
                _textWasEntered = false;
                tb.Text = _prevEnteredText;

                if (!string.IsNullOrEmpty(tb.Text))
                {
                    tb.CaretIndex = tb.Text.Length;
                }
            }
        }

        /// <inheritdoc />
        protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
        {
            // Any nested call to CancelCellEdit made during the row cancel below returns here at
            // once, so the base cancel and the row cancel run a single time.
            if (_forceCancelEdit)
            {
                return;
            }

            base.CancelCellEdit(editingElement, uneditedValue);
            _forceCancelEdit = true;
            //Делается все для того, чтобы вывод сообщения о неправильной дате происходил только 1 раз.
            DataGridOwner.CancelEdit(DataGridEditingUnit.Row);
            _forceCancelEdit = false;
        }
        #endregion
    }
}
