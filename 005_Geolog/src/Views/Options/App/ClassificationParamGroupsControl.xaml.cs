/*
 * Code-behind for the classification parameter groups options control; its constructor only loads
 * the layout defined in XAML.
 */
using System.Windows.Controls;

namespace Geolog.Views.Options.App
{
    /// <summary>
    /// Interaction logic for ClassificationParamGroupsControl.xaml
    /// </summary>
    public partial class ClassificationParamGroupsControl
    {
        public ClassificationParamGroupsControl()
        {
            InitializeComponent();
        }

    }
}
