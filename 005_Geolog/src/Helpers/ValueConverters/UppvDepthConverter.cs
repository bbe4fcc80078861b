/*
 * Shows a groundwater level depth as text with two decimals and parses such text back, both in the
 * invariant culture, so the decimal separator is a point whatever the user's locale.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Geolog.Helpers.ValueConverters
{
    /// <summary>
    /// A depth of the groundwater level, to the centimetre.
    /// </summary>
    internal sealed class UppvDepthConverter : IValueConverter
    {
        public static string ToString(double depth)
        {
            return depth.ToString("0.00", CultureInfo.InvariantCulture);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is double depth ? ToString(depth) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text such as "1,5", empty text or a non-string value fails to parse and gives null.
            return double.TryParse(value as string, NumberStyles.Float, CultureInfo.InvariantCulture, out var depth) ? (object)depth : null;
        }
    }
}
