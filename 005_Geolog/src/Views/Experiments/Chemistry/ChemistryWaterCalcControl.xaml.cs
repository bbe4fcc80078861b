/*
 * Code-behind for the water calculation panel, built the same way as the other calc panel: setters
 * push a header string and input elements into named XAML parts.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for ChemistryWaterCalcControl.xaml
    /// </summary>
    internal partial class ChemistryWaterCalcControl : UserControl
    {
        public ChemistryWaterCalcControl()
        {
            InitializeComponent();
        }

        public string Header
        {
            set { HeaderBlock.Text = value; }
        }

        public UIElement InputsStackPanelContent
        {
            // Inputs build up, because every set appends rather than replaces.
            set { InputsStackPanel.Children.Add(value); }
        }
    }
}
