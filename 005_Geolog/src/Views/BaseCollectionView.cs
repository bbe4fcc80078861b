using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;

namespace Geolog.Views
{
    /// <summary>
    /// Base of the views that list a collection: the data context is the collection view model of
    /// type <typeparamref name="T"/> registered in the locator, and the view carries out the
    /// routed commands of the collection's context menu.
    /// </summary>
    internal class BaseCollectionView<T> : UserControl, ICollectionViewer
        where T : class, ICollectionViewModel
    {
        public BaseCollectionView()
        {
            ViewModel = VMLocator.ModelStatic.ModelCollections.OfType<T>().FirstOrDefault();
            DataContext = ViewModel;

            CommandBindings.Add(new CommandBinding(CustomRoutedCommands.OpenItemPropsInNewWindowCmd,
                (s, e) => OpenItemProps(), (s, e) => e.CanExecute = ViewModel != null && ViewModel.HasSingleSelection));
            CommandBindings.Add(new CommandBinding(CustomRoutedCommands.DuplicateElementsCmd,
                (s, e) => ViewModel.DuplicateItems(ViewModel.GetSelectedItems().ToList(), Properties.Resources.DuplicateObjectSuffix),
                (s, e) => e.CanExecute = ViewModel != null && ViewModel.HasSelectedItems));
            CommandBindings.Add(new CommandBinding(CustomRoutedCommands.ExportToTmpCmd,
                (s, e) => VMLocator.SourceCmdsHolderStatic.CopyDataToTmpFile(ViewModel.GetSelectedItems().Select(i => i.DataSyncObject).ToList()),
                (s, e) => e.CanExecute = ViewModel != null && VMLocator.SourceCmdsHolderStatic.CanCopyDataToTmpFile(ViewModel.Current)));
            InputBindings.Add(new KeyBinding(CustomRoutedCommands.OpenItemPropsInNewWindowCmd, Key.F6, ModifierKeys.None));
        }

        public T ViewModel { get; }

        ICollectionViewModel ICollectionViewer.ViewModel => ViewModel;

        /// <summary>
        /// The view that shows one item of this collection in a tab of its own.
        /// </summary>
        protected virtual IItemViewer CreatePropsView()
        {
            return null;
        }

        private void OpenItemProps()
        {
            MainWindow.MainWnd?.ViewManager.OpenItemPropsView(ViewModel, ViewModel.Current, CreatePropsView);
        }
    }
}
