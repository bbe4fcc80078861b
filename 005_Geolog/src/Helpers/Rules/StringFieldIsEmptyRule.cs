using System;
using Geolog.Properties;

namespace Geolog.Helpers.Rules
{
    /// <summary>
    /// Правило: строковое поле должно быть заполнено
    /// </summary>
    internal sealed class StringFieldIsEmptyRule : BaseRule
    {
        private readonly Func<string> _value;

        public StringFieldIsEmptyRule(string propertyName, string fieldCaption, Func<string> value)
            : base(propertyName, FormatMessage(fieldCaption))
        {
            _value = value;
        }

        /// <summary>
        /// The message for the field with the given caption; also used by rules on non-string fields.
        /// </summary>
        public static string FormatMessage(string fieldCaption)
        {
            return string.Format("{0}: {1}", fieldCaption, Resources.RuleStringFieldIsEmptyMessage);
        }

        public override bool ValidateRule()
        {
            return !string.IsNullOrWhiteSpace(_value());
        }
    }
}
