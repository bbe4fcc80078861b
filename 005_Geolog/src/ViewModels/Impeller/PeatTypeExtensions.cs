using System;

namespace Geolog.ViewModels.Impeller
{
    internal static class PeatTypeExtensions
    {
        /// <summary>
        /// The text of a peat type (number, Roman numeral, description); empty when not defined.
        /// </summary>
        public static string Description(this Tuple<int, string, string> peatType)
        {
            return peatType == null ? string.Empty : peatType.Item3;
        }
    }
}
