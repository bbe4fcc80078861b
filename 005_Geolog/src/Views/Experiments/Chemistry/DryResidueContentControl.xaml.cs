/*
 * Code-behind for the dry residue content view; it only loads its XAML and has no further logic.
 */
using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for DryResidueContentControl.xaml
    /// </summary>
    internal partial class DryResidueContentControl : UserControl
    {
        public DryResidueContentControl()
        {
            InitializeComponent();
        }
    }
}
