/*
 * Converts a bound value to a boolean that is true only when the value is a DynZndImpactMeasureVM,
 * and refuses to convert back.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.DynZnd;

namespace Geolog.Views.DynZnd
{
    internal sealed class CheckDataContextTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DynZndImpactMeasureVM;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter is one-way, so any attempt to write a value back through the binding
            // throws.
            throw new OneWayValueConverterException();
        }
    }
}
