/*
 * Code-behind for Hco3Co3ContentControl, which only builds its XAML-defined element tree when it
 * is constructed.
 */
using System.Windows.Controls;

namespace Geolog.Views.Experiments.Chemistry
{
    /// <summary>
    /// Interaction logic for Hco3Co3ContentControl.xaml
    /// </summary>
    internal partial class Hco3Co3ContentControl : UserControl
    {
        public Hco3Co3ContentControl()
        {
            InitializeComponent();
        }
    }
}
