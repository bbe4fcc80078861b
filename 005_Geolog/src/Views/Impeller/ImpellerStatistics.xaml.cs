/*
 * Sealed code-behind for a WPF view; the constructor only builds the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.Impeller
{
    /// <summary>
    ///     Interaction logic for ImpellerStatistics.xaml
    /// </summary>
    internal sealed partial class ImpellerStatistics
    {
        public ImpellerStatistics()
        {
            InitializeComponent();
        }
    }
}
