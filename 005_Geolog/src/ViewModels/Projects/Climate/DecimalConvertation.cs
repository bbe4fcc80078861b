using System.Globalization;

namespace Geolog.ViewModels.Projects.Climate
{
    /// <summary>
    /// Numbers of the climate catalogue, written with a comma or a point.
    /// </summary>
    internal static class DecimalConvertation
    {
        /// <summary>
        /// The number the text holds, or null for an empty or non-numeric text.
        /// </summary>
        public static double? ToDouble(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
                ? value
                : (double?)null;
        }
    }
}
