using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for ClContentControl.xaml
    /// </summary>
    internal partial class ClContentControl : UserControl
    {
        public ClContentControl()
        {
            // Loads the XAML, which holds only an empty grid.
            InitializeComponent();
        }
    }
}
