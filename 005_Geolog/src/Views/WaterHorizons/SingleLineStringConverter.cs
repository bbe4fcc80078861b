using System;
using System.Globalization;
using System.Windows.Data;
using Geolog.Helpers.Exceptions;

namespace Geolog.Views.WaterHorizons
{
    class SingleLineStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var _value = value as string;
            if (_value == null)
                return null;

            _value = _value.Replace(Environment.NewLine, " ").Replace("\n", " ");
            return _value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new OneWayValueConverterException();
        }
    }
}
