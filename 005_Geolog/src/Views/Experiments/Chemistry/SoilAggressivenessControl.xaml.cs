/*
 * Code-behind of the soil aggressiveness control; it only loads its XAML layout and has no logic
 * of its own.
 */
using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for SoilAggressivenessControl.xaml
    /// </summary>
    internal partial class SoilAggressivenessControl : UserControl
    {
        public SoilAggressivenessControl()
        {
            InitializeComponent();
        }
    }
}
