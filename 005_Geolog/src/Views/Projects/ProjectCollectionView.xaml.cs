/*
 * Supplies a ProjectPropsView as the property panel for the base collection view and handles
 * double-clicks on project rows. In external run mode a double-click runs the AutoCAD-side server
 * connection command. Otherwise it opens the selected project through the view model's command.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.AdditionalControls;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Projects;

namespace Geolog.Views.Projects
{
    /// <summary>
    /// Логика взаимодействия для ProjectCollectionView.xaml
    /// </summary>
    internal sealed partial class ProjectCollectionView : BaseCollectionView<ProjectCollectionVM>
    {
        public ProjectCollectionView()
        {
            InitializeComponent();
        }

        protected override IItemViewer CreatePropsView()
        {
            return new ProjectPropsView();
        }

        private void OnRowDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks raised by anything other than a data grid row, such as a header, are
            // ignored.
            if (!(sender is DataGridRow)) return;
            ProjectCollectionVM vm = base.DataContext as ProjectCollectionVM;
            if (vm == null) return;

            // Если вызвали из Autocad, то нет смысла вызывать из приложения геолог
            if (App.ExternalRunMode)
            {
                // The connect command gets this view as its parameter, and the return skips the
                // open-project path entirely.
                VMLocator.GlobalStatic.AcadVM.ConnectFServerProjectCommand.Execute(this);
                return;
            }
            // CanExecute is checked first so that a disabled command does nothing. Both calls pass
            // a new empty object as the parameter.
            if (!vm.OpenProjectCommand.CanExecute(new object())) return;
            vm.OpenProjectCommand.Execute(new object());
        }
    }
}
