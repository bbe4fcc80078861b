/*
 * Code-behind for a user control that only loads the layout defined in its XAML and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.Experiments.BallStamps
{
    /// <summary>
    /// Логика взаимодействия для BallStampsSeriesControl.xaml
    /// </summary>
    internal partial class BallStampsSeriesControl : UserControl
    {
        public BallStampsSeriesControl()
        {
            InitializeComponent();
        }
    }
}
