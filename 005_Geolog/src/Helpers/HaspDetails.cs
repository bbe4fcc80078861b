/*
 * Holds build and protection-key details in one shared, lazily created instance; its string
 * properties start null and callers fill them in.
 */
using System;

namespace Geolog.Helpers
{
    /// <summary>
    /// Класс, содержащий данные о сборке и состоянии ключа защиты
    /// </summary>
    public sealed class HaspDetails
    {
        /// <summary>
        /// Lazy&lt;T&gt; uses thread-safe creation by default, so concurrent first reads of
        /// Instance still get a single object.
        /// </summary>
        private static readonly Lazy<HaspDetails> LazyInstance
            = new Lazy<HaspDetails>(() => new HaspDetails());

        public static HaspDetails Instance => LazyInstance.Value;

        HaspDetails()
        { }

        public string BuildDate { get; set; }

        public string HaspId { get; set; }

        public string HaspLocation { get; set; }

        public string HaspFeatureId { get; set; }

        public string HaspFeatureExpDate { get; set; }

        public string HaspTechFeatureId { get; set; }

        public string HaspTechFeatureExpDate { get; set; }
    }
}
