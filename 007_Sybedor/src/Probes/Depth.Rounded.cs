/*
 * Holds a drilling depth interval: an optional start and a required end, in metres. It formats the
 * interval for display, tests two intervals for near-equality and orders intervals by their end
 * depth alone.
 */
namespace Sybedor.Probes
{
    using Sybedor.Exceptions;
    using global::Common.Utils;
    using System;
    using System.Globalization;


    /// <summary>
    /// Интервал глубин бурения (где эта глубина бурения относится к разным пробам) от .. до (m)
    /// </summary>
    public sealed class Depth : IComparable
    {
        /// <summary>
        /// Follows the ShouldSerialize naming pattern, so serializers that honour it write From
        /// only when it has a value.
        /// </summary>
        public bool ShouldSerializeFrom()
        {
            return this.From.HasValue;
        }
        public double? From { get; set; }

        public double To { get; set; }

        /// <summary>
        /// Пара "From-To" в виде строки для отображения
        /// </summary>
        public string InterfaceDepth
        {
            get
            {
                // "0.##" with the invariant culture keeps at most two decimals and a dot
                // separator: From 1.2 and To 3.456 give "1.2-3.46", and a null From gives just
                // "3.46".
                var to = string.Format(InvariantCulture, DepthFormat, To);
                if (!From.HasValue)
                {
                    return to;
                }

                var from = string.Format(InvariantCulture, DepthFormat, From);
                return $"{from}-{to}";
            }
        }

        public bool EqualsTo(Depth value)
        {
            // An interval with From never equals one without it, even when both To values match.
            if (From.HasValue && value.From.HasValue)
            {
                return MathUtils.Equals(To, value.To, 1e-7) && MathUtils.Equals(From, value.From, 1e-7);
            }
            if (!From.HasValue && !value.From.HasValue)
            {
                return MathUtils.Equals(To, value.To, 1e-7);
            }

            return false;
        }
        
        public int CompareTo(object obj)
        {
            if (obj is not Depth depth)
            {
                throw new TypeMismatchException(typeof(Depth));
            }

            // Only To is compared, so 0-5 and 3-5 sort as equal.
            return To.CompareTo(depth.To);
        }

        private const string DepthFormat = "{0:0.##}";
        private static readonly CultureInfo InvariantCulture = CultureInfo.InvariantCulture;
    }
}
