/*
 * Parses and formats doubles. Parsing tries Russian culture first and then invariant culture, with
 * optional truncation to a number of decimals. Formatting builds a pattern such as "0.00" and
 * always writes with invariant culture.
 */
using System;
using System.Globalization;
using Geolog.Helpers.Exceptions;

namespace Geolog.Helpers
{
    public static class DoubleHelper
    {
        private static readonly CultureInfo RussianCulture = new CultureInfo("ru-RU");

        /// <summary>
        /// Округление ДВОЙНОГО числа с заданной точностью
        /// </summary>
        private static double Trim(double value, int decimals)
        {
            // Truncates instead of rounding: 2.349 with decimals 2 scales to 234.9 and floors to
            // 234, giving 2.34.
            double n = Math.Pow(10, decimals);
            double val = value * n;
            // A scaled value just below an integer, such as 234.99999999, lies within the
            // 0.0000001 tolerance of 1 from its floor, so it is taken up to 235.
            if (Common.Utils.MathUtils.Equals(Math.Abs(Math.Floor(val) - val), 1, 0.0000001))
                return Math.Ceiling(val)/n;
            return Math.Floor(val)/n;
        }

        /// <summary>
        /// Конвертор, чтоб не копипастить код {0.##}
        /// С учетом того, что у нас формат в русской культуре отличается.
        /// </summary>
        public static bool TryParseDouble(string str, out double value, int precision = -1)
        {
            // A string that fails both cultures returns false and leaves value at 0.
            if (!double.TryParse(str, NumberStyles.Any, RussianCulture, out value) && !double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
                return false;
            // A precision of -1 means no truncation.
            if (precision != -1)
            {
                value = Trim(value, precision);
            }
            return true;
        }

        public static string GetStringFormat(int precision, char decimalsPattern = '0')
        {
            // For example, precision 2 with pattern '#' gives "0.##"; a negative precision gives
            // an empty string, and the caller then uses the default format.
            if (precision >= 0)
                return "0." + new string(decimalsPattern, precision);
            return string.Empty;
        }

        private static string ToString(double value, int precision, char decimalsPattern = '0')
        {
            var strFormat = GetStringFormat(precision, decimalsPattern);
            if (!string.IsNullOrEmpty(strFormat))
                return value.ToString(strFormat, CultureInfo.InvariantCulture);
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToString(double? value, int precision, char decimalsPattern = '0')
        {
            // A null value formats as an empty string, not as "0".
            if (value == null)
                return string.Empty;

            return ToString(value.Value, precision, decimalsPattern);
        }
    }
}
