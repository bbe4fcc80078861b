using System.Windows.Controls;

namespace Geolog.Views.Options
{
    /// <summary>
    /// Interaction logic for AppOptionsView.xaml
    /// </summary>
    internal sealed partial class AppOptionsView : UserControl
    {
        /// <summary>
        /// Content and bindings come from the XAML markup.
        /// </summary>
        public AppOptionsView()
        {
            InitializeComponent();
        }
    }
}
