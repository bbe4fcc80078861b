using System;
using System.Globalization;
using System.Windows.Data;

namespace Geolog.Helpers.ValueConverters
{
    /// <summary>
    /// Shows a date as a short date (with the time too when FullDateTimeFormat is set) and reads
    /// it back from the text typed in; an empty text is no date.
    /// </summary>
    internal sealed class DateTimeToShortDateTimeStringConverter : IValueConverter
    {
        public bool FullDateTimeFormat { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime date))
                return string.Empty;
            return FullDateTimeFormat ? date.ToString("g", culture) : date.ToString("d", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (string.IsNullOrWhiteSpace(text))
                return null;
            return DateTime.TryParse(text, culture, DateTimeStyles.None, out var date) ? (object)date : Binding.DoNothing;
        }
    }
}
