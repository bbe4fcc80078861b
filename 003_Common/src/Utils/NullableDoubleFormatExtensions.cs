namespace Common.Utils
{
    /// <summary>
    /// Text of an optional number with a fixed count of decimals.
    /// </summary>
    public static class NullableDoubleFormatExtensions
    {
        /// <summary>
        /// The value with <paramref name="precision"/> decimals (2.5 with 3 gives "2.500" in the
        /// current culture); an empty text when there is no value.
        /// </summary>
        public static string ToString(this double? value, int precision)
        {
            return value.HasValue ? value.Value.ToString("F" + precision) : string.Empty;
        }
    }
}
