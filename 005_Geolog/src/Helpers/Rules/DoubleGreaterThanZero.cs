using System;
using Geolog.Properties;

namespace Geolog.Helpers.Rules
{
    /// <summary>
    /// Правило: значение свойства должно быть больше нуля
    /// </summary>
    internal sealed class DoubleGreaterThanZero : BaseRule
    {
        private readonly Func<double> _value;

        public DoubleGreaterThanZero(string propertyName, string propertyCaption, Func<double> value)
            : base(propertyName, string.Format("{0}: {1}", propertyCaption, Resources.RuleDoubleGreaterThanZero))
        {
            _value = value;
        }

        /// <summary>
        /// For a value that may be left empty: an empty value passes.
        /// </summary>
        public DoubleGreaterThanZero(string propertyName, string propertyCaption, Func<double?> value)
            : this(propertyName, propertyCaption, () => value() ?? 1)
        {
        }

        public override bool ValidateRule()
        {
            return _value() > 0;
        }
    }
}
