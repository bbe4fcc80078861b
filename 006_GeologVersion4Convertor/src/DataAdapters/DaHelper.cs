using System;

namespace GeologVersion4Convertor.DataAdapters
{
    /// <summary>
    /// Keys are kept in the version-4 file as text: in braces, upper case.
    /// </summary>
    internal static class DaHelper
    {
        public static string GetStringGuid(Guid guid)
        {
            return guid.ToString("B").ToUpperInvariant();
        }

        /// <summary>
        /// An empty or missing key reads as Guid.Empty.
        /// </summary>
        public static Guid GetGuidFromString(string value)
        {
            return string.IsNullOrEmpty(value) ? Guid.Empty : Guid.Parse(value);
        }
    }
}
