/*
 * Sealed code-behind whose constructor only loads the layout from the companion XAML and adds no
 * behavior.
 */
using System.Windows.Controls;

namespace Geolog.Views.Experiments.GranAnalysis
{
    /// <summary>
    ///     Логика взаимодействия для GranAnalysisControl.xaml
    /// </summary>
    internal sealed partial class GranAnalysisControl : UserControl
    {
        public GranAnalysisControl()
        {
            InitializeComponent();
        }
    }
}
