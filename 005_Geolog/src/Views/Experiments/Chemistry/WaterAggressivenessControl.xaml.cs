/*
 * Code-behind of the water aggressiveness control; it only loads its XAML layout and has no logic
 * of its own.
 */
using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for WaterAggressivenessControl.xaml
    /// </summary>
    internal partial class WaterAggressivenessControl : UserControl
    {
        public WaterAggressivenessControl()
        {
            InitializeComponent();
        }
    }
}
