using System.Windows;
using Geolog.ViewModels.StatZnd;

namespace Geolog.Views.StatZnd
{
    /// <summary>
    /// Dialog that asks the number of an imported static sounding point.
    /// </summary>
    internal sealed partial class StatZndPointNameWnd
    {
        public StatZndPointNameWnd()
        {
            InitializeComponent();
            DataContext = ViewModel;
        }

        public StatZndPointNameVM ViewModel { get; } = new StatZndPointNameVM();

        private void OkBtn_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
