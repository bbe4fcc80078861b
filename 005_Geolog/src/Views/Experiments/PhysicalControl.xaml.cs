namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Interaction logic for PhysicalControl.xaml
    /// </summary>
    internal sealed partial class PhysicalControl
    {
        /// <summary>
        /// Only loads the XAML; values come from the bound view model.
        /// </summary>
        public PhysicalControl()
        {
            this.InitializeComponent();
        }
    }
}
