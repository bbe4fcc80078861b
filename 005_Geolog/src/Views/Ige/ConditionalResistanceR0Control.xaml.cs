/*
 * Code-behind for a WPF control; its constructor only builds the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Geolog.Views.Ige
{
    /// <summary>
    /// Interaction logic for ConditionalResistanceR0Control.xaml
    /// </summary>
    internal partial class ConditionalResistanceR0Control
    {
        public ConditionalResistanceR0Control()
        {
            InitializeComponent();
        }
    }
}
