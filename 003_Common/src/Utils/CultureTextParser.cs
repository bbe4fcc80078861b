using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Common.Utils
{
    /// <summary>
    /// Reads numbers and dates out of free text typed in either culture ("2,5" or "2.5").
    /// </summary>
    public static class CultureTextParser
    {
        private static readonly Regex NumberRegex = new Regex(@"(?<![\d.,])-?\d+(?:[.,]\d+)?(?![\d]|[.,]\d)");

        private static readonly Regex DateRegex = new Regex(@"\d{4}-\d{1,2}-\d{1,2}|\d{1,2}[./-]\d{1,2}[./-]\d{2,4}");

        private static readonly string[] DateFormats =
            { "dd.MM.yyyy", "d.M.yyyy", "dd.MM.yy", "d.M.yy", "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy", "yyyy-MM-dd", "yyyy-M-d" };

        /// <summary>
        /// The numbers of the text in their order; parts of dates are not numbers.
        /// </summary>
        public static IEnumerable<string> ExtractDouble(string text)
        {
            if (string.IsNullOrEmpty(text))
                return Enumerable.Empty<string>();
            return NumberRegex.Matches(text).Select(match => match.Value).ToList();
        }

        /// <summary>
        /// The values of the strings that read as numbers, with a comma or a point as separator.
        /// </summary>
        public static IEnumerable<double> StringArrayToDouble(IEnumerable<string> values)
        {
            var result = new List<double>();
            foreach (var value in values)
            {
                if (double.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                    result.Add(number);
            }
            return result;
        }

        /// <summary>
        /// The date-shaped pieces of the text in their order.
        /// </summary>
        public static IEnumerable<string> ExtractDate(string text)
        {
            if (string.IsNullOrEmpty(text))
                return Enumerable.Empty<string>();
            return DateRegex.Matches(text).Select(match => match.Value).ToList();
        }

        public static bool ParseDateTime(string text, out DateTime date)
        {
            return DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }
    }
}
