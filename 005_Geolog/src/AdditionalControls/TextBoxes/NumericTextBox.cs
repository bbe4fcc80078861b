/*
 * Accepts only digit strings; on lost focus any other text, empty included, becomes "0".
 */
using System.Windows.Controls;

namespace Geolog.AdditionalControls.TextBoxes
{
    internal sealed class NumericTextBox : RegexTextBox
    {
        public NumericTextBox()
            :base()
        {
            RegularExpression = @"^\d+$";
        }
        
        protected override string DefaultValue()
        {
            return "0";
        }
    }
}
