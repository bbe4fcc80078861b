/*
 * Checks the whole text against RegularExpression only when focus is lost, then swaps non-matching
 * text for DefaultValue, which is empty here; typing itself is never filtered. Subclasses set
 * their own pattern in their constructors, which run after this one.
 */
using System.Windows;
using System.Windows.Controls;

using System.Text.RegularExpressions;

namespace Geolog.AdditionalControls.TextBoxes
{
    internal class RegexTextBox : TextBox
    {
        public static readonly DependencyProperty RegularExpressionProperty = DependencyProperty.Register(
            nameof(RegularExpression), 
            typeof(string), 
            typeof(RegexTextBox),
            new PropertyMetadata(null));

        protected RegexTextBox():base() {
            // Default pattern: an optional sign, then digits with an optional '.' or ','. "12."
            // and ",5" match but "12," does not, and trailing line breaks are allowed.
            RegularExpression =
                @"^[+-]?(?:\d+\.?\d*|\d*\,?\d+)[\r\n]*$"; // Матчит дробные числа вида: 12.5 или .5 или 12,5 или ,5. Также матчит числа со знаком.

            LostFocus += LostFocusMethod;
        }

        private void LostFocusMethod(object sender, RoutedEventArgs e) {
            if (!IsValid(Text)) {
                Text = DefaultValue();
            }
        }

        protected virtual string DefaultValue() {
            return "";
        }

        protected string RegularExpression
        {
            private get => (string) GetValue(RegularExpressionProperty);
            set => SetValue(RegularExpressionProperty, value);
        }

        private bool IsValid(string newText)
        {
            return Regex.IsMatch(newText, RegularExpression);
        }
    }
}
