namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Interaction logic for RockySoilControl.xaml
    /// </summary>
    internal sealed partial class RockySoilControl
    {
        /// <summary>
        /// Only loads the XAML; rocky soil values come from the bound view model.
        /// </summary>
        public RockySoilControl()
        {
            this.InitializeComponent();
        }
    }
}
