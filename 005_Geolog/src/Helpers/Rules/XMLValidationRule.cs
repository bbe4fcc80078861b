using System;
using System.Linq;
using System.Xml;
using Geolog.Properties;

namespace Geolog.Helpers.Rules
{
    /// <summary>
    /// A text field may hold only characters that an XML document can hold, since the objects
    /// are saved as XML.
    /// </summary>
    internal sealed class XMLValidationRule : BaseRule
    {
        private readonly Func<string> _value;

        public XMLValidationRule(string propertyName, string fieldCaption, Func<string> value)
            : base(propertyName, FormatMessage(fieldCaption))
        {
            _value = value;
        }

        public static string FormatMessage(string fieldCaption)
        {
            return string.Format("{0}: {1}", fieldCaption, Resources.RuleXMLValidationMessage);
        }

        /// <summary>
        /// True when the text has a character that XML 1.0 does not allow.
        /// </summary>
        public static bool HasInvalidXmlChars(string text)
        {
            return !string.IsNullOrEmpty(text) && text.Any(ch => !XmlConvert.IsXmlChar(ch) && !char.IsSurrogate(ch));
        }

        public override bool ValidateRule()
        {
            return !HasInvalidXmlChars(_value());
        }
    }
}
