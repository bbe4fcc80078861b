/*
 * Validation rule whose check is a supplied delegate, run anew on every ValidateRule call.
 */
using System;

namespace Geolog.Helpers.Rules
{
    /// <summary>
    /// Правило, в котором есть проверка в виде делегата
    /// </summary>
    internal sealed class DelegateRule : BaseRule
    {
        private readonly Func<bool> _ruleDelegate;

        public DelegateRule(string propertyName, string brokenDescription, Func<bool> ruleDelegate) : base(propertyName, brokenDescription)
        {
            _ruleDelegate = ruleDelegate;
        }


        public override bool ValidateRule()
        {
            // True means the values pass, as BaseRule defines.
            return _ruleDelegate();
        }
    }
}
