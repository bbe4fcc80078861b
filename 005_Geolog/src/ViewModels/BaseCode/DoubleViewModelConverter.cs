/*
 * Converts between DoubleViewModel and text for WPF bindings. The forward direction uses the
 * ConverterParameter as a format string, and the reverse builds a new DoubleViewModel from the
 * typed text.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Geolog.ViewModels.BaseCode
{
    internal sealed class DoubleViewModelConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var vm = value as DoubleViewModel;
            // Any value that is not a DoubleViewModel converts to null.
            return vm == null ? null : vm.Convert(parameter as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string input becomes null, which gives an empty raw value.
            return DoubleViewModel.ConvertBack(value as string);
        }

        #endregion
    }
    }
