using System;
using System.Globalization;
using Common.Data;
using XmlInteroperation.Properties;
using static Common.Data.SoilProbeParams;

namespace XmlInteroperation.XmlAdapters.Common
{
    public static class NumbersRoundingExtension
    {
        /// <summary>
        /// Must be assigned before any value is rounded by parameter; the getter is private so
        /// callers can only set it.
        /// </summary>
        public static Func<SoilProbeParams, int> GetSoilProbeParamPrecision { private get; set; }

        public static int GetParamPrecision(this SoilProbeParams param)
        {
            if (GetSoilProbeParamPrecision is null) { throw new InvalidOperationException(Resources.InvalidSoilProbeParamPrecissionDelegate); }
            return GetSoilProbeParamPrecision(param);
        }

        internal static string Round(this double? value, SoilProbeParams param)
        {
            return value.Round(GetParamPrecision(param));
        }

        internal static string Round(this double? value, int precision = 3)
        {
            // A missing value stays null so the element can be left out.
            if (value == null) { return null; }
            return (value.Value).Round(precision);
        }

        /// <summary>
        /// Uses the current culture's decimal and group separators, so 1234.5 at precision 2
        /// gives "1,234.50" where the separators are "." and ",".
        /// </summary>
        internal static string Round(this double value, int precision = 3)
        {
            var numberFormat = new NumberFormatInfo()
            {
                NumberDecimalDigits = precision,
                NumberDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator,
                NumberGroupSeparator = NumberFormatInfo.CurrentInfo.NumberGroupSeparator
            };

            // Precision outside 0-15 skips rounding but still reaches NumberDecimalDigits, which
            // only accepts 0-99.
            var valueToFormat = precision > 15 || precision < 0 ? value : Math.Round(value, precision); // If the value of the precision is not within the range of the number of decimals that the round method will admit as its second parameter (0-15) we should not use this method to work around or that would thrown an exception
            return valueToFormat.ToString("N", numberFormat);
        }
    }
}
