/*
 * Code-behind for a water chemistry view that does nothing beyond loading its XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for ChemistryWaterControl.xaml
    /// </summary>
    internal partial class ChemistryWaterControl : UserControl
    {
        public ChemistryWaterControl()
        {
            InitializeComponent();
        }
    }
}
