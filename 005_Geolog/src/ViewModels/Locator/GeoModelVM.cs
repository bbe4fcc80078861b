/*
 * Holds the view models of the shared data and of the opened project, and tracks which project
 * view model is current. At run time the constructor does nothing, and callers fill the containers
 * later. In design mode it builds a sample model with a new project so that bindings have data to
 * show. RegisterCurrentProject looks the project up in SharedData, so shared view models have to
 * be registered first. GlobalVMContainer registers factories for three application-wide view
 * models and returns their instances by type.
 */
namespace Geolog.ViewModels.Locator
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using CommonModel;
    using Helpers;
    using Geolog.Helpers;
    using Sybedor;
    using Sybedor.Projects;
    using Projects;
    using BaseCode;

    /// <summary>
    /// Класс-локатор для ViewModel. Содержит ссылки на ViewModel и ViewModel-коллекции.
    /// </summary>
    public sealed class GeoModelVM
    {
        private readonly SharedDataVMContainer _sharedData = new SharedDataVMContainer();
        private readonly ProjectDataVMContainer _projectData = new ProjectDataVMContainer();

        public GeoModelVM()
        {
            // Only the designer gets sample data here.
            if (!CommonHelpers.IsInDesignMode) return;

            InitIsInDesignMode();
        }

        private void InitIsInDesignMode()
        {
	        // The order matters: shared view models are registered before RegisterCurrentProject,
	        // which searches SharedData.ProjectCollectionVM for the project's Guid. Project data
	        // is registered last, from the model's ProjectData.
	        try
	        {
		        GeoLabModel geoModel = new GeoLabModel();
		        Project project = geoModel.Projects.Create();
		        ((IModel)geoModel).Project = project;

		        SharedData.RegisterViewModels(geoModel);

		        RegisterCurrentProject(project);

		        ProjectData.RegisterViewModels(geoModel.ProjectData);
			}
	        catch (System.Exception e)
	        {
		        // A failure while building sample data is only traced, so the designer still gets
		        // a locator, possibly only partly filled.
		        Trace.WriteLine(e.Message);
	        }

        }

        /// <summary>
        /// VMContainer для общих данных (пользователей, характеристик)
        /// </summary>
        public SharedDataVMContainer SharedData
        {
            get { return _sharedData; }
        }

        /// <summary>
        /// ViewModel открытого проекта
        /// </summary>
        public ProjectVM CurrentProjectVM { get; private set; }

        /// <summary>
        /// Проект открыт в данный момент
        /// </summary>
        public bool IsProjectOpened
        {
            get { return CurrentProjectVM != null; }
        }

        /// <summary>
        /// VMContainer для данных проекта
        /// </summary>
        public ProjectDataVMContainer ProjectData
        {
            get { return _projectData; }
        }

        /// <summary>
        /// Регистрирует открываемый проект. В результате этой операции можно получить доступ к ViewModel проекта.
        /// </summary>
        public void RegisterCurrentProject(Project project)
        {
            // CurrentProjectVM takes whatever FindViewModel returns for the Guid, and
            // IsProjectOpened is true exactly when that result is not null.
            CurrentProjectVM = SharedData.ProjectCollectionVM.FindViewModel(project.Guid);
        }

        /// <summary>
        /// Отменяет регистрацию проекта
        /// </summary>
        public void UnregisterCurrentProject()
        {
            CurrentProjectVM = null;
        }

        public IEnumerable<ICollectionViewModel> SharedCollections
        {
            // Keeps only those items of the shared container that are collection view models.
            get { return SharedData.OfType<ICollectionViewModel>(); }
        }

        public IEnumerable<ICollectionViewModel> ModelCollections
        {
            get
            {
                // Shared collections come first, then the project's. The sequence is deferred, so
                // it reflects what the containers hold at the time it is enumerated.
                return SharedCollections.Concat(
                    ProjectData.OfType<ICollectionViewModel>());
            }

        }
    }

    /// <summary>
    /// Container for application-wide view models. The three properties fetch by type the view
    /// models that RegisterViewModels registers.
    /// </summary>
    public sealed class GlobalVMContainer : VMContainer
    {
        public void RegisterViewModels()
        {
            this.Register(() => new MainVM());
            this.Register(() => new AcadVM());
            this.Register(() => new OptionsVm.OptionsViewModel());
        }

        public MainVM MainVM { get { return GetInstance<MainVM>(); } }
        public AcadVM AcadVM { get { return GetInstance<AcadVM>(); } }
        public OptionsVm.OptionsViewModel Options { get { return GetInstance<OptionsVm.OptionsViewModel>(); } }
    }
}
