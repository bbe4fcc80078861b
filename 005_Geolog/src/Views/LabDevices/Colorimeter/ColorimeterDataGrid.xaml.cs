/*
 * Code-behind for a user control whose whole content and layout come from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.LabDevices.Colorimeter
{
    internal partial class ColorimeterDataGrid : UserControl
    {
        public ColorimeterDataGrid()
        {
            InitializeComponent();
        }
    }
}
