namespace Geolog.Views.Experiments
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for WetExperimentControl.xaml
    /// </summary>
    internal sealed partial class WetExperimentControl
    {
        /// <summary>
        /// Registered without metadata, so the default value is null.
        /// </summary>
        public static readonly DependencyProperty ResultStringFormatProperty = DependencyProperty.Register("ResultStringFormat", typeof (string), typeof (WetExperimentControl));

        /// <summary>
        /// Initializes a new instance of the <see cref="WetExperimentControl"/> class.
        /// </summary>
        public WetExperimentControl()
        {
            this.InitializeComponent();
        }

        public string ResultStringFormat
        {
            get => (string)GetValue(ResultStringFormatProperty);
            set => SetValue(ResultStringFormatProperty, value);
        }

        public bool IsResultReadOnly
        {
            // Write-only; forwards straight to the inner ParallelsExperimentControl.
            set => this.ParallelsExperimentControl.IsResultReadOnly = value;
        }

        public bool CanDelete
        {
            // Write-only; False where the moisture belongs to another test and can't be deleted.
            set => this.CommandsControl.CanDelete = value;
        }
    }
}
