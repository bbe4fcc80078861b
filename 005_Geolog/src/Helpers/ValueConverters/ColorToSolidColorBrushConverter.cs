using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Geolog.Helpers.ValueConverters
{
    /// <summary>
    /// A colour as a brush of that colour; no colour gives no brush.
    /// </summary>
    internal sealed class ColorToSolidColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Color color ? new SolidColorBrush(color) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as SolidColorBrush)?.Color;
        }
    }
}
