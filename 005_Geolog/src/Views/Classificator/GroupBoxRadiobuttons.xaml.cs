using System.Windows.Controls;

namespace Geolog.Views.Classificator
{
    /// <summary>
    /// Interaction logic for GroupBoxRadiobuttons.xaml
    /// </summary>
    internal partial class GroupBoxRadiobuttons : UserControl
    {
        public GroupBoxRadiobuttons()
        {
            // Loads the XAML, which holds only an empty grid.
            InitializeComponent();
        }
    }
}
