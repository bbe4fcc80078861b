/*
 * Lets a bound double be edited as text. On load the box replaces its Text binding with a copy
 * that runs through a private converter and writes back on lost focus. When unfocused with
 * FormatIfUnfocused set, doubles show with StringFormat in invariant culture. When focused, the
 * raw value shows, and the focus handlers refresh the target to switch between the two forms. A
 * focus that comes before the swap leaves _scrollOnInit for the swap to act on, and a box without
 * a Text binding throws on load.
 */
using JetBrains.Annotations;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

using Geolog.Helpers;

namespace Geolog.AdditionalControls.TextBoxes
{
    internal class DoubleTextBox : TextBox
    {
        /// <summary>
        /// Read once at load and fixed into the converter, so later changes do not affect parsing.
        /// </summary>
        public static readonly DependencyProperty InputTrimPrecisionProperty = DependencyProperty.Register(
            nameof(InputTrimPrecision),
            typeof(int),
            typeof(DoubleTextBox),
            new PropertyMetadata(DefaultInputPrecision));

        [UsedImplicitly]
        public int InputTrimPrecision {
            get => (int)GetValue(InputTrimPrecisionProperty);
            set => SetValue(InputTrimPrecisionProperty, value);
        }

        public static readonly DependencyProperty StringFormatProperty = DependencyProperty.Register(
            nameof(StringFormat),
            typeof(string),
            typeof(DoubleTextBox),
            new PropertyMetadata(null));

        /// <summary>
        /// Not a dependency property, so it cannot be bound; the converter reads it on each
        /// Convert.
        /// </summary>
        public bool FormatIfUnfocused { private get; set; }


        /// <summary>
        /// When empty at load it is taken from the original binding's StringFormat, since the
        /// rebuilt binding carries none and the converter does the formatting.
        /// </summary>
        public string StringFormat {
            private get => (string)GetValue(StringFormatProperty);
            set => SetValue(StringFormatProperty, value);
        }

        /// <summary>
        /// The four shapes GetPrecisionFromStringFormat accepts: F plus one digit, {0:n plus one
        /// digit and a brace, and 0. followed by zeros or by # signs.
        /// </summary>
        private static readonly Regex FStringReg = new Regex(@"^F\d$", RegexOptions.Compiled);
        private static readonly Regex NStringReg = new Regex(@"^\{0:n\d\}$", RegexOptions.Compiled);
        private static readonly Regex ZeroStringReg = new Regex(@"^0\.0+$", RegexOptions.Compiled);
        private static readonly Regex SharpStringReg = new Regex(@"^0\.#+$", RegexOptions.Compiled);

        private const int DefaultInputPrecision = 4;

        private bool _initialized;
        private bool _scrollOnInit;

        public DoubleTextBox()
        {
            InputTrimPrecision = DefaultInputPrecision;
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Unsubscribing keeps the binding swap to one run even if Loaded is raised again.
            Loaded -= OnLoaded;
            // trimming bad bindings in Loaded for future mass txt initialization and huge load
            DoubleTextBoxInitializer(this, InputTrimPrecision);
        }

        /// <summary>
        /// Refreshing the target lets the converter, now seeing the box focused, show the raw
        /// value. A missing binding, or a dirty one holding typed text not yet written back, is
        /// left alone so that text is not overwritten.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            var bindingExpression = GetBindingExpression(TextProperty);
            if (bindingExpression == null)
            {
                return;
            }

            if (bindingExpression.IsDirty)
            {
                return;
            }

            bindingExpression.UpdateTarget();
            if (_initialized)
            {
                // property was binded already and we must scroll it.
                SelectAndScrollToHome(true);
                return;
            }

            // scroll after initializing
            _scrollOnInit = true;
        }

        /// <summary>
        /// Does nothing when the template has no ScrollViewer named PART_ContentHost. Otherwise it
        /// queues, at Input priority, selecting all text when select is true and scrolling to the
        /// left end.
        /// </summary>
        private void SelectAndScrollToHome(bool select)
        {
            if (Template.FindName("PART_ContentHost", this) is not ScrollViewer scr)
            {
                return;
            }

            // using dispatcher because ScrollToHome doesn't work without
            Dispatcher.BeginInvoke(DispatcherPriority.Input, (Action)(() =>
            {
                if (select)
                {
                    SelectAll();
                }
                scr.ScrollToLeftEnd();
            }));
        }

        /// <summary>
        /// Refreshing here lets the converter, now seeing the box unfocused, apply StringFormat
        /// again.
        /// </summary>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            var bindingExpression = GetBindingExpression(TextProperty);
            bindingExpression?.UpdateTarget();
        }

        /// <summary>
        /// Counts decimals in a format string: "F2" gives 2, "{0:n3}" gives 3 after stripping
        /// "{0:n" and the brace, and "0.##" gives 2 as the length left once "0." is removed. Blank
        /// returns defaultPrecision, a trailing '.' returns 0, and other shapes, "F10" included,
        /// throw FormatException.
        /// </summary>
        public static int GetPrecisionFromStringFormat(string stringFormat, int defaultPrecision)
        {
            if (string.IsNullOrWhiteSpace(stringFormat))
            {
                return defaultPrecision; // default value.
            }

            if (stringFormat.Last() == '.')
            {
                return 0;
            }

            var isFString = FStringReg.IsMatch(stringFormat);
            var isZeroString = ZeroStringReg.IsMatch(stringFormat);
            var isNString = NStringReg.IsMatch(stringFormat);
            var isSharpString = SharpStringReg.IsMatch(stringFormat);

            if (!isFString && !isZeroString && !isNString && !isSharpString)
            {
                throw new FormatException(
                    "String format must be like 'F2' or '0.00' or '{0:n2}' or '0.##'. Actual string is '"
                    + stringFormat + "'.");
            }

            if (isFString)
            {
                return int.Parse(stringFormat.TrimStart('F'));
            }

            if (isNString)
            {
                return int.Parse(stringFormat.Replace("{0:n", string.Empty).TrimEnd('}'));
            }

            // '0.00' and '0.##' formats.
            return stringFormat.Replace("0.", string.Empty).Length;
        }

        /// <summary>
        /// Skipped in the designer. Only Path, Mode, the two validation flags and Source or
        /// ElementName carry over to the new binding, which always updates on lost focus and
        /// converts through DoubleConverter.
        /// </summary>
        private static void DoubleTextBoxInitializer(DoubleTextBox textBox, int inputTrimPrecision)
        {
            if (DesignerProperties.GetIsInDesignMode(textBox))
            {
                return;
            }

            textBox._initialized = true;

            // Save binding information.
            var binding = BindingOperations.GetBinding(textBox, TextProperty);
            if (binding == null)
            {
                throw new InvalidOperationException("Binding not defined.");
            }

            if (string.IsNullOrWhiteSpace(textBox.StringFormat))
            {
                textBox.StringFormat = binding.StringFormat;
            }

            // Create new binding of formatted text to double.

            var converter = new DoubleConverter(inputTrimPrecision, textBox);
            var newBinding = new Binding
            {
                Path = binding.Path,
                Mode = binding.Mode,
                UpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                Converter = converter,
                ValidatesOnDataErrors = binding.ValidatesOnDataErrors,
                ValidatesOnNotifyDataErrors = binding.ValidatesOnNotifyDataErrors
            };

            // Without a Source, ElementName is copied even when null, so a binding that used the
            // DataContext still does.
            if (binding.Source != null)
            {
                newBinding.Source = binding.Source;
            }
            else
            {
                newBinding.ElementName = binding.ElementName;
            }

            //Remember that any methods or member accesses will reset current value so order of execution is important.

            // Save the current text and selection state.
            var txt = textBox.Text;
            var selectN = textBox.SelectionLength != 0;

            // Remember whether the old binding holds unsaved input and refresh its target.
            var oldBindingExpressionBase = BindingOperations.GetBindingExpressionBase(textBox, TextProperty);
            var isDirty = false;
            if (oldBindingExpressionBase != null)
            {
                isDirty = oldBindingExpressionBase.IsDirty;
                // This refresh rewrites Text from the source, so txt and isDirty had to be read
                // first.
                oldBindingExpressionBase.UpdateTarget();
            }

            BindingOperations.ClearBinding(textBox, TextProperty); // Clear the old binding.

            // Create the new binding.
            oldBindingExpressionBase = BindingOperations.SetBinding(textBox, TextProperty, newBinding);
            // Dirty input is put back so text typed before the swap survives it, with the caret at
            // its end.
            if (isDirty)
            {
                textBox.SetCurrentValue(TextProperty, txt);
                if (textBox.Text != null)
                {
                    textBox.CaretIndex = textBox.Text.Length;
                }
            }
            else
            {
                oldBindingExpressionBase.UpdateTarget(); // Restore formatted text.
                // A focus that came before the swap asked for a scroll, which is done now; all
                // text is selected only if some was selected at that point.
                if (textBox._scrollOnInit)
                {
                    textBox._scrollOnInit = false;
                    textBox.SelectAndScrollToHome(selectN);
                }
            }

            var newBindingExpression = BindingOperations.GetBindingExpression(textBox, TextProperty);
            // ConvertBack uses this expression to revert rejected text, so it must be set after
            // SetBinding has created it.
            converter.BindExpression = newBindingExpression;
        }

        /// <summary>
        /// Reads the parent's IsFocused, FormatIfUnfocused and StringFormat on each call, so one
        /// value renders differently with and without focus.
        /// </summary>
        private sealed class DoubleConverter : IValueConverter
        {
            private readonly int _precision;
            private readonly DoubleTextBox _parentTbox;

            public DoubleConverter(int precision, DoubleTextBox parentTbox)
            {
                _precision = precision;
                _parentTbox = parentTbox;
            }

            public BindingExpression BindExpression { private get; set; }

            /// <summary>
            /// Unfocused, with FormatIfUnfocused set and a double, 1234.5 with "0.00" becomes
            /// "1234.50" in invariant culture; other values are returned as is.
            /// </summary>
            public object Convert(object value, Type targetType, object precision, CultureInfo culture)
            {
                if (_parentTbox.IsFocused)
                {
                    return value;
                }

                return _parentTbox.FormatIfUnfocused && value is double d
                    ? d.ToString(_parentTbox.StringFormat, CultureInfo.InvariantCulture)
                    : value;
            }

            /// <summary>
            /// Targets other than double and double? throw. Blank text gives null for double?, but
            /// for double it takes the revert path like unparsable text; other text is parsed by
            /// DoubleHelper with the trim precision.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object precision, CultureInfo culture)
            {
                var str = value as string;

                var isNullableDouble = targetType == typeof(double?);
                var isDouble = targetType == typeof(double);
                if (!isNullableDouble && !isDouble)
                {
                    throw new InvalidOperationException("Тип целевого свойства не является double или double?");
                }

                if (string.IsNullOrWhiteSpace(str))
                {
                    if (isNullableDouble)
                    {
                        return null;
                    }
                }
                else
                {
                    if (DoubleHelper.TryParseDouble(str, out var d, _precision))
                    {
                        return d;
                    }
                }

                // The text is reset from the source and Binding.DoNothing leaves the source
                // unchanged, so "abc" in a double box snaps back to the stored number.
                BindExpression.UpdateTarget();
                return Binding.DoNothing;
            }
        }
    }
}
