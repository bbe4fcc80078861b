namespace Geolog.Views.Experiments.Swelling
{
    /// <summary>
    /// Interaction logic for FreeSwellControl.xaml
    /// </summary>
    internal sealed partial class FreeSwellControl
    {
        /// <summary>
        /// Only loads the XAML; free swell values come from the bound view model.
        /// </summary>
        public FreeSwellControl()
        {
            this.InitializeComponent();
        }
    }
}
