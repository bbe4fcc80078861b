/*
 * Code-behind for So42ContentControl; the constructor loads the XAML and nothing else runs here.
 */
using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for So42ContentControl.xaml
    /// </summary>
    internal partial class So42ContentControl : UserControl
    {
        public So42ContentControl()
        {
            InitializeComponent();
        }
    }
}
