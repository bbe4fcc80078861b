using System.Windows.Controls;

namespace Geolog.Views.Ige
{
    /// <summary>
    /// Interaction logic for CalcResistanceR0Control.xaml
    /// </summary>
    internal partial class CalcResistanceR0Control
    {
        public CalcResistanceR0Control()
        {
            // Builds the resistance calculation control from its XAML only.
            InitializeComponent();
        }
    }
}
