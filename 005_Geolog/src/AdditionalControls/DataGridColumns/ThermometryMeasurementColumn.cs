/*
 * Shows and edits one temperature of a thermometry record, chosen by the measurement Guid given to
 * the constructor. The display binds the record's MeasurementValues collection through a converter
 * that finds the holder with that Guid and formats its Temperature. Editing binds a DoubleTextBox
 * two-way directly to that holder's Temperature. Typed input starts editing as it does in the
 * double column. CancelCellEdit restores and detaches the box before the base cancel runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Geolog.AdditionalControls.TextBoxes;
using Geolog.Helpers;
using Geolog.ViewModels.Holes.Thermometries;

namespace Geolog.AdditionalControls.DataGridColumns
{
    /// <summary>
    /// Колонка с термометрией.
    /// </summary>
    internal sealed class ThermometryMeasurementColumn : ToolTipColumn, ITextInputEditableColumn
    {
        /// <summary>
        /// For example, a temperature of 3.5 is shown as "3.50".
        /// </summary>
        const string StringFormat = "0.00";
        private string _prevEnteredText;
        private bool _textWasEntered;

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var textBlock = new TextBlock
            {
                Margin = new Thickness(3, 0, 3, 0)
            };
            // Binds the whole MeasurementValues collection; the converter picks the entry, with
            // the Guid passed as the converter parameter.
            var binding = new Binding(CommonHelpers.GetTypePropertyName<ThermometryRecordVM>(i => i.MeasurementValues))
            {
                Converter = new ThermometryValueExtractor(),
                ConverterParameter = MeasurementGuid
            };

            textBlock.SetBinding(TextBlock.TextProperty, binding);

            return textBlock;
        }

        protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
        {
            // Cancelling expects the box built by GenerateEditingElement, together with its
            // binding; anything else throws.
            if (!(editingElement is DoubleTextBox dblTb))
            {
                throw new InvalidOperationException("DoubleTextBox не найден");
            }

            var be = dblTb.GetBindingExpression(TextBox.TextProperty);
            if (be == null)
            {
                throw new InvalidOperationException("Выражение привязки данных не найдено");
            }

            // Resets the text from the current source value, then removes the binding so the
            // abandoned box has no link left to write typed text back.
            be.UpdateTarget();

            BindingOperations.ClearBinding(dblTb, TextBox.TextProperty);

            base.CancelCellEdit(editingElement, uneditedValue);
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            if (!(dataItem is ThermometryRecordVM record))
            {
                throw new NoNullAllowedException("Запись не может быть null");
            }

            var thermometryRecordVM = record;
            // First throws InvalidOperationException if the record has no holder for this Guid, so
            // every record must carry one for each measurement column.
            var hold = thermometryRecordVM.MeasurementValues
                .First(i => i.MeasurementGuid == MeasurementGuid);

            var textBox = new DoubleTextBox
            {
                FormatIfUnfocused = true,
                StringFormat = StringFormat,
                InputTrimPrecision = 2,
                Margin = TextBoxMargin,
                Padding = TextBoxPadding
            };

            // Bound to the holder itself rather than through the row, so an edit writes directly
            // to that measurement's Temperature.
            var binding = new Binding(CommonHelpers.GetTypePropertyName<ThermometryTemperatureHolderVM>(i => i.Temperature))
            {
                Source = hold,
                Mode = BindingMode.TwoWay
            };

            BindingOperations.SetBinding(textBox, TextBox.TextProperty, binding);

            return textBox;
        }

        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs e)
        {
            ColumnHelper.FocusOnTextBox((TextBox)editingElement, ref _textWasEntered, _prevEnteredText);
            return base.PrepareCellForEdit(editingElement, e);
        }

        /// <inheritdoc />
        public ThermometryMeasurementColumn(Guid measurementGuid)
        {
            MeasurementGuid = measurementGuid;
            ToolTip = "Значение температуры, °C";
        }

        public override BindingBase Binding
        {
            set
            {
                if (value is Binding b && b.UpdateSourceTrigger == UpdateSourceTrigger.Default)
                {
                    b.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
                }

                base.Binding = value;
            }
        }

        /// <summary>
        /// Идентификатор измерения.
        /// </summary>
        public Guid MeasurementGuid { get; private set; }

        /// <summary>
        /// Follows the same rules as DoubleColumn: editing does not start on a null or editing
        /// cell, or on rejected characters. Unlike DoubleColumn, a leading '.' or ',' is kept as
        /// typed.
        /// </summary>
        public void InvokeEditOnTextInput(DataGridCell cell, TextCompositionEventArgs e)
        {
            if (cell == null || cell.IsEditing)
            {
                return;
            }
            if (DoubleColumn.FloatingPointNumericRegex.IsMatch(e.Text))
            {
                return;
            }

            _prevEnteredText = e.Text == "\b" ? null : e.Text;

            _textWasEntered = true;
            DataGridOwner.BeginEdit();
        }

        public bool CanEdit { get { return true; } }
        /// <summary>
        /// Извлекатель значения температуры на основании данных о проектируемом измерении.
        /// </summary>
        private sealed class ThermometryValueExtractor : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter,
                System.Globalization.CultureInfo culture)
            {
                // Anything other than the holder collection, including null, throws.
                if (!(value is ObservableCollection<ThermometryTemperatureHolderVM> measurements))
                {
                    throw new NoNullAllowedException("Коллекция оберток не может быть null");
                }

                Guid guid = (Guid)parameter;

                ThermometryTemperatureHolderVM result = measurements.FirstOrDefault(i => i.MeasurementGuid == guid);
                // A missing holder shows a fixed message instead of a number, and a null
                // temperature yields null, which leaves the cell empty.
                if (result is null)
                {
                    return "Не найдена температура";
                }

                return result.Temperature?.ToString(StringFormat);
            }

            public object ConvertBack(object value, Type targetType, object parameter,
                System.Globalization.CultureInfo culture)
            {
                // The TextBlock never writes back, and DoNothing would leave the source unchanged
                // even if it were asked to.
                return System.Windows.Data.Binding.DoNothing;
            }
        }
    }
}
