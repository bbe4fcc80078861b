using System.Windows.Controls;

namespace Geolog.Views.Ige
{
    /// <summary>
    /// Interaction logic for CalcPressureRControl.xaml
    /// </summary>
    internal partial class CalcPressureRControl
    {
        public CalcPressureRControl()
        {
            // Builds the pressure calculation control from its XAML only.
            InitializeComponent();
        }
    }
}
