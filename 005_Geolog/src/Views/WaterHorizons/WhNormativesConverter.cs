using System;
using System.Globalization;
using System.Windows.Data;
using Common.Data;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.WaterHorizons;

namespace Geolog.Views.WaterHorizons
{
    /// <summary>
    /// Text of one normative cell: the row's adapter gives the value of the water column whose id
    /// comes as the converter parameter.
    /// </summary>
    internal sealed class WhNormativesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var adapter = value as WaterHorizonStatisticResultAdapter;
            if (adapter == null || !(parameter is WaterProbeParams id))
                return null;
            return adapter.Getvalue(id);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new OneWayValueConverterException();
        }
    }
}
