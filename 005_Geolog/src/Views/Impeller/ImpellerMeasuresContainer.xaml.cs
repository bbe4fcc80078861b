/*
 * Sealed code-behind for a WPF container whose constructor only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Geolog.Views.Impeller
{
    /// <summary>
    /// Interaction logic for ImpellerMeasuresContainer.xaml
    /// </summary>
    internal sealed partial class ImpellerMeasuresContainer
    {
        public ImpellerMeasuresContainer()
        {
            InitializeComponent();
        }
    }
}
