/*
 * Packs two bound values into a Tuple that serves as one command parameter. Binding back is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Geolog.ViewModels.Probes
{
    public sealed class TwoObjectsCommandParamConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Needs at least two values. values[1] is cast to HoleLayersConfigurationVM, so a
            // non-null value of another type throws InvalidCastException, while null passes
            // through.
            return Tuple.Create(values[0], (HoleLayersConfigurationVM) values[1]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new Geolog.Helpers.Exceptions.OneWayValueConverterException();
        }
    }
}
