/*
 * One-way binding converter: from an ExcludedWaterParamsUIAdapter value and a WaterProbeParams
 * converter parameter, it returns that parameter's exclusion state. The value must be that adapter
 * and the parameter must be a water parameter; otherwise TypeMismatchException is thrown.
 * Converting back always throws GeologException. It is used as a shared instance, because the
 * constructor is private.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Common.Data;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.Probes;

namespace Geolog.AdditionalControls.Probes
{
    internal sealed class WaterExcludeInfoExtractor : IValueConverter
    {
        /// <summary>
        /// The single shared instance; the private constructor prevents creating others.
        /// </summary>
        public static WaterExcludeInfoExtractor Instance
        {
            get { return InstanceInternal; }
        }
        private static readonly WaterExcludeInfoExtractor InstanceInternal = new WaterExcludeInfoExtractor();

        private WaterExcludeInfoExtractor()
        {
        }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var excludedInfo = (value as ExcludedWaterParamsUIAdapter);
            // The value is checked separately from the 'as' cast above, so a null or wrong-typed
            // value throws before the adapter is used.
            if (value is ExcludedWaterParamsUIAdapter == false)
            {
                throw new TypeMismatchException("Входное значение неподдержываемого типа. Должен быть 'ExcludedInfo'.");
            }
            if (parameter is WaterProbeParams == false)
            {
                throw new TypeMismatchException("Параметр неподдержываемого типа. Должно быть поле перечисления параметров пробы грунта.");
            }

            return excludedInfo.GetParamExcludeState((WaterProbeParams) parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new GeologException("Обратное преобразование не поддержывается");
        }
    }
}
