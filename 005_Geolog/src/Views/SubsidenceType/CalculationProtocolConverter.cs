/*
 * A one-way multi-binding converter that joins two string values into one protocol text. If either
 * value is not a string, the other one is used on its own.
 */
using System;
using System.Windows.Data;
using System.Linq;

namespace Geolog.Views.SubsidenceType
{
	internal sealed class CalculationProtocolConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Any number of values other than two gives an empty string.
			if (values.Count() != 2)
				return string.Empty;
			var str0 = values[0] as string;
			var str1 = values[1] as string;
			// For example "ab" and "cd" give "abcd", "ab" and a non-string give "ab", and two
			// non-strings give null.
			if (str0 != null && str1 != null)
				return str0 + str1;
			return str0 ?? str1;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			// Nothing converts back; null is always returned.
			return null;
		}
	}
}
