using System.Windows.Controls;

namespace Geolog.Views.Options
{
    /// <summary>
    /// Interaction logic for ParamsGroupsControl.xaml
    /// </summary>
    public partial class ParamsGroupsControl
    {
        /// <summary>
        /// All content is declared in the XAML markup.
        /// </summary>
        public ParamsGroupsControl()
        {
            InitializeComponent();
        }

    }
}
