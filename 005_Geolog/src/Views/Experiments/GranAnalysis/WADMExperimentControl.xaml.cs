/*
 * Public code-behind that builds its visual tree from the companion XAML through
 * InitializeComponent and does nothing else.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.Experiments.GranAnalysis
{
    /// <summary>
    /// Логика взаимодействия для WADMExperimentControl.xaml
    /// </summary>
    public partial class WadmExperimentControl : UserControl
    {
        public WadmExperimentControl()
        {
            InitializeComponent();
        }
    }
}
