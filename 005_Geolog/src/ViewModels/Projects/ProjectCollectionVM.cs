/*
 * Presents the project collection as a tab captioned "Проекты" and adds an open command that works
 * only on a single, already stored project that is not the current one. Opening goes through the
 * server connections holder and happens only when the project manager holds a non-empty connection
 * Guid.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Sybedor.Projects;

namespace Geolog.ViewModels.Projects
{
    public sealed class ProjectCollectionVM : BaseCollectionVM<Project, ProjectVM, ProjectCollection>
    {
        public ProjectCollectionVM(ProjectCollection coll)
            : base(coll)
        {
            OpenProjectCommand = new RelayCommand(OpenProject, CanOpenProject, false);
        }

        protected override string GetTabCaption()
        {
            return "Проекты";
        }
        protected override ProjectVM CreateViewModel(Project dataItem)
        {
            return new ProjectVM(dataItem, this);
        }
        public override bool CanDelete()
        {
			// Deletion is refused while the navigator reports an open project, on top of the base
			// class checks.
			return base.CanDelete() && !VMLocator.GlobalStatic.MainVM.NavigatorVM.IsProjectOpened;
        }

        private bool CanOpenProject()
        {
            // Rejects zero or multiple selection and reselecting the project that is already
            // current.
            if (!SelectionData.HasSingleSelection || VMLocator.ModelStatic.CurrentProjectVM == SelectionData.SingleSelected)
                return false;
            var vm = Current as ProjectVM;
            if (vm == null)
                return false;
            var project = vm.DataObject;
            // Projects flagged IsAdded cannot be opened.
            return project != null && !project.IsAdded;
        }

        public RelayCommand OpenProjectCommand { get; private set; }
        private void OpenProject()
        {
            var vm = Current as ProjectVM;
            if (vm == null)
                return;
            // With an empty connection Guid the command does nothing.
            if (ProjectManager.Instance.Connection != System.Guid.Empty)//если открытие из серверного менеджера
                VMLocator.SourceCmdsHolderStatic.ServerConnectionsWork.OpenServerProject(ProjectManager.Instance.Connection, vm.Guid);
        }
        /// <summary>
        /// возвращает true в случае, если приложение запущено не внешней программой
        /// </summary>
        public static bool NotExternalRunMode
        {
            get
            {
                return !App.ExternalRunMode;
            }
        }

        
    }
}
