namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Interaction logic for FrostyHeavingControl.xaml
    /// </summary>
    internal partial class FrostyHeavingControl
    {
        /// <summary>
        /// Initializes a new instance of the FrostyHeavingControl.
        /// </summary>
        public FrostyHeavingControl()
        {
            // Only loads the XAML; the control has no properties or handlers of its own.
            InitializeComponent();
        }
    }
}
