/*
 * Converts a nullable bool from a binding into a DataGrid row-details visibility mode; converting
 * back always throws.
 */
namespace Geolog.Converters.SubsidenceType
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Data;

    using Geolog.Helpers.Exceptions;

    internal sealed class BoolToDetailsVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The as-cast gives null for null or non-bool input, so only true shows the details,
            // while false, null or a string all collapse them.
            var visible = value as bool?;
            if (visible != null && visible.Value)
            {
                return DataGridRowDetailsVisibilityMode.Visible;
            }

            return DataGridRowDetailsVisibilityMode.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new OneWayValueConverterException();
        }
    }
}
