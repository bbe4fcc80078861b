/*
 * Connects a DoubleViewModel's validity to the rules framework. The rule passes when the owner is
 * valid, and its description is the owner's conversion error, prefixed by the display name when
 * one is given.
 */
using Geolog.Helpers.Rules;

namespace Geolog.ViewModels.BaseCode
{
    public sealed class DoubleValidationRule : BaseRule
    {
        private readonly DoubleViewModel _propertyOwner;
        private readonly string _displayPropertyName;

        public DoubleValidationRule(string propertyName, string displayPropertyName, DoubleViewModel propertyOwner)
            : base(propertyName, string.Empty)
        {
            _propertyOwner = propertyOwner;
            _displayPropertyName = displayPropertyName;
        }

        public override bool ValidateRule()
        {
            return _propertyOwner.IsValid;
        }

        public override string Description
        {
            get
            {
                // For example, display name "Depth" with error "E" gives "Depth. E". A valid owner
                // gives an empty string.
                return !_propertyOwner.IsValid
                           ? string.IsNullOrWhiteSpace(_displayPropertyName)
                                 ? _propertyOwner.GetValidationErrorMessage()
                                 : string.Format("{0}. {1}", _displayPropertyName, _propertyOwner.GetValidationErrorMessage())
                           : string.Empty;
            }
        }
    }
}
