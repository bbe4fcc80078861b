using System.Windows;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.StatZnd;

namespace Geolog.Views.StatZnd
{
    /// <summary>
    /// Dialog that asks the cone and sleeve areas of the kit an imported sounding was made with.
    /// </summary>
    internal sealed partial class SelectStatZndKitDataWnd
    {
        public SelectStatZndKitDataWnd(SelectStatZndKitDataVM viewModel)
        {
            InitializeComponent();
            KitsCmb.ItemsSource = VMLocator.ModelStatic.SharedData.StatZndKitCollectionVM?.ViewModelCollection;
            DataContext = viewModel;
        }

        private void OkBtn_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
