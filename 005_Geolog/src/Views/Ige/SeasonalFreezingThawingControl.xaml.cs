/*
 * Public code-behind for a WPF control; its constructor only loads the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Geolog.Views.Ige
{
    /// <summary>
    /// Interaction logic for SeasonalFreezingThawingControl.xaml
    /// </summary>
    public partial class SeasonalFreezingThawingControl
    {
        public SeasonalFreezingThawingControl()
        {
            InitializeComponent();
        }
    }
}
