using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for ChemistryControl.xaml
    /// </summary>
    internal partial class ChemistryControl : UserControl
    {
        public ChemistryControl()
        {
            // Loads the XAML, which holds only an empty grid.
            InitializeComponent();
        }
    }
}
