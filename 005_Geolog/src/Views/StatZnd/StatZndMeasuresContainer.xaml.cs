/*
 * Internal WPF user control whose code-behind only loads the layout declared in its XAML.
 */
using System.Windows.Controls;

namespace Geolog.Views.StatZnd
{
    internal sealed partial class StatZndMeasuresContainer : UserControl
    {
        public StatZndMeasuresContainer()
        {
            InitializeComponent();
        }
    }
}
