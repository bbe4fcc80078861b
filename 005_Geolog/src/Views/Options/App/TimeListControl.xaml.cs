/*
 * Time list options control: the constructor loads the XAML layout, and the write-only Header
 * property copies its text straight into HeaderBlock.
 */
using System.Windows.Controls;

namespace Geolog.Views.Options.App
{
    /// <summary>
    /// Interaction logic for TimeListControl.xaml
    /// </summary>
    internal partial class TimeListControl : UserControl
    {
        public TimeListControl()
        {
            InitializeComponent();
        }

        public string Header
        {
            set => HeaderBlock.Text = value;
        }
    }
}
