/*
 * Two one-way converters turn a boolean flag into settings for layer description text: wrapping on
 * or off, and an unlimited or five-line maximum while editing. Input that is not a bool gives
 * null, and ConvertBack always returns null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Geolog.AdditionalControls.Layers
{
    internal sealed class DescriptionWrappingConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is bool)) return null;
            return (bool) value ? TextWrapping.Wrap : TextWrapping.NoWrap;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    internal sealed class DescriptionEditMaxLinesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(!(value is bool)) return null;
            // True lifts the limit to int.MaxValue lines; false caps it at 5.
            return (bool) value ? int.MaxValue : 5;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
