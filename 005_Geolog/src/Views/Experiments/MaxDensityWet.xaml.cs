namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Interaction logic for MaxDensityWet.xaml
    /// </summary>
    internal sealed partial class MaxDensityWet
    {
        /// <summary>
        /// Code-behind only loads the XAML; the content of the view comes from its bound view
        /// model.
        /// </summary>
        public MaxDensityWet()
        {
            this.InitializeComponent();
        }
    }
}
