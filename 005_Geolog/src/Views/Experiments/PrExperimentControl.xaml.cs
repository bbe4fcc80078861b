namespace Geolog.Views.Experiments
{
    using System.Windows;

    /// <summary>
    /// A member for Pr experiment model
    /// </summary>
    internal sealed partial class PrExperimentControl
    {
        /// <summary>
        /// Constructor for a <see cref="PrExperimentControl" />
        /// </summary>
        public PrExperimentControl()
        {
            // InitializeComponent must run before any XAML-named element is used.
            this.InitializeComponent();
        }

        /// <summary>
        /// A DependencyProperty for a StringFormat property
        /// </summary>
        public static readonly DependencyProperty StringFormatProperty =
                    DependencyProperty.Register("StringFormat", typeof(string), typeof(PrExperimentControl), new PropertyMetadata(null));

        /// <summary>
        /// Returns or sets a StringFormat
        /// </summary>
        public string StringFormat
        {
            // The getter casts straight from GetValue, which holds null until a value is set.
            get => (string)this.GetValue(StringFormatProperty);
            set => this.SetValue(StringFormatProperty, value);
        }

    }
}
