/*
 * Code-behind for the geological age and index dialog: it uses the given view model as its
 * DataContext, closes with a positive result on OK, and forwards mouse presses on list items to
 * the view model of the clicked entry.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.ViewModels.Classificator;
using Geolog.Windows.BaseCode;

namespace Geolog.Views.Ige
{
    internal sealed partial class GeoAgeDialogView : SaveStateDlg
    {
        public GeoAgeDialogView(GeoIndexDialogViewModel viewModel)
        {
            this.InitializeComponent();
            // The view model is reached through DataContext, which is set after the XAML content
            // is built.
            this.DataContext = viewModel;
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        public GeoIndexDialogViewModel ViewModel { get; private set; }

        /// <summary>
        /// Runs on the preview (tunnelling) mouse-down, so the epoch reacts before the list item
        /// handles the click itself; senders that are not a ListViewItem, or items whose content is
        /// not a GeoAgeEpochViewModel, are ignored.
        /// </summary>
        private void ListItemPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var item = sender as ListViewItem;
            if (item == null)
            {
                return;
            }
            var vm = item.Content as GeoAgeEpochViewModel;
            if (vm == null)
            {
                return;
            }
            vm.ChangeIt();
        }

        /// <summary>
        /// Same pattern as the epoch list, but for the genetic index list, whose items must hold a
        /// GeneticIndexViewModel.
        /// </summary>
        private void IndexListItemPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var item = sender as ListViewItem;
            if (item == null)
            {
                return;
            }
            var vm = item.Content as GeneticIndexViewModel;
            if (vm == null)
            {
                return;
            }
            vm.ChangeIt();
        }
    }
}
