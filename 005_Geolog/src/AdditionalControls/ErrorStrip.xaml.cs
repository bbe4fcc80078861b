/*
 * Exposes validity, warning and description state as dependency properties so the ErrorStrip
 * markup and its hosts can bind to them. The values are only stored here, with no change
 * callbacks, coercion or validation.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.AdditionalControls
{
    /// <summary>
    ///     Interaction logic for ErrorStrip.xaml
    /// </summary>
    internal sealed partial class ErrorStrip : UserControl
    {
        static ErrorStrip()
        {
            // The registered names must match the wrapper property names below. With no metadata,
            // the defaults are false, false and null.
            HasWarningsProperty = DependencyProperty.Register("HasWarnings", typeof(bool), typeof(ErrorStrip));
            IsValidProperty = DependencyProperty.Register("IsValid", typeof(bool), typeof(ErrorStrip));
            DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(ErrorStrip));
        }

        public ErrorStrip() => InitializeComponent();

        public static readonly DependencyProperty IsValidProperty;

        public static readonly DependencyProperty HasWarningsProperty;

        public static readonly DependencyProperty DescriptionProperty;

        public bool IsValid
        {
            // Bindings and styles set the value through the dependency property, not this setter,
            // so logic added here would be skipped.
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public bool HasWarnings
        {
            get => (bool)GetValue(HasWarningsProperty);
            set => SetValue(HasWarningsProperty, value);
        }

        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }
    }
}
