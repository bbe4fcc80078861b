namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Interaction logic for PhysicalFrozenControl.xaml
    /// </summary>
    internal sealed partial class PhysicalFrozenControl
    {
        /// <summary>
        /// Only loads the XAML; the frozen soil view is driven by data binding.
        /// </summary>
        public PhysicalFrozenControl()
        {
            this.InitializeComponent();
        }
    }
}
