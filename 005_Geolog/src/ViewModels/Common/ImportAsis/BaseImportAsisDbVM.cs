/*
 * Lets the user pick a folder of ASIS databases, reads its project values through the derived
 * class, and shows them as view models filtered by building site. SelectProjectDirPathCmd, or
 * ContentRenderedCmd with the folder remembered in Options, leads to Load. Load reads the values,
 * fills the distinct site list and the backing collection, then selects the first site. Changing
 * SelectedBuildingSite unchecks the shown values and refreshes the filtered view. The derived
 * class supplies ReadProjectValuesInternal and CreateValueVM, and Initialize copies state from
 * another instance of the same type.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.OptionsVm.Other.ImportAsis;
using ImportASIS.Database;
using ImportASIS.Exceptions;
using System.Collections.Generic;
using System.Linq;

namespace Geolog.ViewModels.Common.ImportAsis
{
    /// <summary>
    /// Базовый импорт Asis
    /// </summary>
    public abstract class BaseImportAsisDbVM<TData, TValueVM, TResults> : BaseImportAsisVM<TResults>
        where TValueVM : AsisProjectValueVM
        where TResults : IStateButtonOkManager, new()
    {
        #region fields

        /// <summary>
        /// Backing store for ProjectValues; Clear and Add here reach the UI only through that view
        /// and its building-site filter.
        /// </summary>
        private readonly System.Collections.ObjectModel.ObservableCollection<TValueVM> _projectValues = new System.Collections.ObjectModel.ObservableCollection<TValueVM>();

        private string _projectDirPath;

        private string[] _buildingSites;

        private string _selectedBuildingSite;

        private TValueVM _selectedProjectValue;

        #endregion fields

        #region functions

        /// <summary>
        /// Считывание проекта
        /// </summary>
        protected abstract AsisProjectValue<TData>[] ReadProjectValuesInternal(string selectFolder);

        /// <summary>
        /// Создание VM объекта
        /// </summary>
        protected abstract TValueVM CreateValueVM(AsisProjectValue<TData> model);

        #endregion functions

        #region contructors

        protected BaseImportAsisDbVM()
        {
            this.ContentRenderedCmd = new RelayCommand(this.ContentRendered);
            this.SelectProjectDirPathCmd = new RelayCommand(this.SelectProjectDirPath);

            // AutoFilter is off, so the building-site filter is applied only when
            // SelectedBuildingSite or Load calls Refresh, not on every change to the list.
            this.ProjectValues = new Geolog.Helpers.ExtendedListCollectionView<TValueVM>(this._projectValues)
            {
                AutoFilter = false,
                Filter = this.FilterValuesByBuildingSite
            };
        }

        #endregion contructors

        #region static functions

        /// <summary>
        /// Asks the view for a folder through the messenger and returns what the callback reported.
        /// selectFolder stays null unless a recipient calls Callback during Send, and callers treat
        /// null as a cancel.
        /// </summary>
        private static string SelectFolder(string selectedPath)
        {
            string selectFolder = null;

            var message = new FolderBrowserWndMessage()
            {
                Description = Properties.Resources.SelectAsisDbPath_SelectFolder,
                SelectedPath = selectedPath,
                Callback = result => selectFolder = result
            };
            Messenger.Default.Send(message);

            return selectFolder;
        }

        #endregion  static functions

        #region functions

        /// <summary>
        /// Returns null both when the reader finds nothing and when it throws ImportAsisException,
        /// after telling the user which. Each message is shown inside a BusyStateHelper(false)
        /// scope, nested in the BusyStateHelper(true) scope that Load opens.
        /// </summary>
        private AsisProjectValue<TData>[] ReadProjectValues(string selectFolder)
        {
            AsisProjectValue<TData>[] projectValues = null;
            try
            {
                projectValues = this.ReadProjectValuesInternal(selectFolder);

                // An empty array counts as no data, just like null, so Load never goes on with
                // zero values.
                if (projectValues == null || !projectValues.Any())
                {
                    using (new Geolog.Helpers.BusyStateHelper(false))
                    {
                        Geolog.Helpers.MsgSender.Warning(Properties.Resources.SelectedProjectHasNoDataToImport);
                    }

                    return null;
                }
            }
            catch (ImportAsisException e)
            {
                // projectValues is still null here because the exception came from the reader, so
                // the method returns null below.
                using (new Geolog.Helpers.BusyStateHelper(false))
                {
                    Geolog.Helpers.MsgSender.ExceptionListMsgBox(e);
                }
            }

            return projectValues;
        }
        /// <summary>
        /// Each site appears once; for sites A, B, A the array is {A, B}.
        /// </summary>
        private void LoadBuildingSites(IEnumerable<AsisProjectValue<TData>> projectValues)
        {
            this.BuildingSites = projectValues.Select(item => item.SampleDatabaseInfo.BuildingSite).Distinct().ToArray();
        }
        /// <summary>
        /// Rebuilds the whole collection, so values from an earlier folder are not mixed with the
        /// new ones.
        /// </summary>
        private void LoadProjectValues(IEnumerable<AsisProjectValue<TData>> projectValues)
        {
            this._projectValues.Clear();

            foreach (var value in projectValues.Select(this.CreateValueVM))
            {
                this._projectValues.Add(value);
            }
        }

        /// <summary>
        /// Returns false and changes nothing when reading yields no values. On success it replaces
        /// the sites, the values and ProjectDirPath together.
        /// </summary>
        private bool Load(string selectFolder)
        {
            using (new Geolog.Helpers.BusyStateHelper(true))
            {
                var projectValues = this.ReadProjectValues(selectFolder);
                if (projectValues == null)
                {
                    return false;
                }

                this.LoadBuildingSites(projectValues);
                this.LoadProjectValues(projectValues);

                this.ProjectDirPath = selectFolder;
                // The first distinct site is chosen by default. The setter refreshes the filter only
                // when the site changes, so the view is refreshed here as well: a reload whose first
                // site equals the selected one would otherwise show none of the new values.
                this.SelectedBuildingSite = this.BuildingSites.FirstOrDefault();
                this.ProjectValues.Refresh();
            }

            return true;
        }

        /// <summary>
        /// Tries the folder remembered in Options when the window first renders; an empty or
        /// missing setting skips loading.
        /// </summary>
        protected virtual void ContentRendered()
        {
            var projectWithDatabaseDir = this.ProjectWithDatabaseDir;
            if (string.IsNullOrEmpty(projectWithDatabaseDir))
            {
                return;
            }

            if (!this.Load(projectWithDatabaseDir))
            {
                // Clears the folder that failed to load, so a later ContentRendered returns early
                // instead of reading it again.
                this.ProjectWithDatabaseDir = null;
            }
        }

        /// <summary>
        /// Copies the folder, the sites and the selected site from another instance straight into
        /// the fields, so no property-change notifications or filter refresh happen here. Values
        /// are rebuilt by passing each source model back through CreateValueVM.
        /// </summary>
        protected virtual void Initialize(BaseImportAsisDbVM<TData, TValueVM, TResults> viewModel)
        {
            this._projectDirPath = viewModel.ProjectDirPath;
            this._buildingSites = viewModel.BuildingSites;

            this.LoadProjectValues(viewModel._projectValues.Select(vm => (AsisProjectValue<TData>)vm.Model));

            this._selectedBuildingSite = viewModel.SelectedBuildingSite;
        }

        #endregion functions

        #region properties

        /// <summary>
        /// Reads and writes the remembered folder in Options; with no Options the getter gives null
        /// and the setter does nothing.
        /// </summary>
        private string ProjectWithDatabaseDir
        {
            get { return this.Options?.ProjectWithDatabaseDir; }
            set
            {
                if (this.Options != null)
                {
                    this.Options.ProjectWithDatabaseDir = value;
                }
            }
        }

        public RelayCommand ContentRenderedCmd { get; private set; }
        public RelayCommand SelectProjectDirPathCmd { get; private set; }

        /// <summary>
        /// Путь к каталогу баз
        /// </summary>
        public string ProjectDirPath
        {
            get { return this._projectDirPath; }
            set
            {
                if (this._projectDirPath == value)
                {
                    return;
                }

                this._projectDirPath = value;
                this.RaisePropertyChanged(() => this.ProjectDirPath);
            }
        }
        public string[] BuildingSites
        {
            get { return this._buildingSites; }
            private set
            {
                if (this._buildingSites == value)
                {
                    return;
                }

                this._buildingSites = value;
                this.RaisePropertyChanged(() => this.BuildingSites);
            }
        }
        public string SelectedBuildingSite
        {
            get { return this._selectedBuildingSite; }
            set
            {
                if (this._selectedBuildingSite == value)
                {
                    return;
                }

                this._selectedBuildingSite = value;
                this.RaisePropertyChanged(() => this.SelectedBuildingSite);

                // Enumerates the view before Refresh, so the checks cleared are those on the
                // values the view yields at this point.
                foreach (var projectValue in this.ProjectValues)
                {
                    projectValue.UncheckAll();
                }

                this.ProjectValues.Refresh();
            }
        }
        public Geolog.Helpers.ExtendedListCollectionView<TValueVM> ProjectValues { get; private set; }
        /// <summary>
        /// Выбранный проект
        /// </summary>
        public TValueVM SelectedProjectValue
        {
            get { return this._selectedProjectValue; }
            set
            {
                if (this._selectedProjectValue == value)
                {
                    return;
                }

                this._selectedProjectValue = value;
                this.RaisePropertyChanged(() => this.SelectedProjectValue);
            }
        }

        #endregion properties

        #region Filter values

        /// <summary>
        /// Runs for SelectProjectDirPathCmd. The dialog starts at the current folder, and a
        /// cancelled dialog or a failed load leaves everything as it was.
        /// </summary>
        private void SelectProjectDirPath()
        {
            var projectDirPath = SelectFolder(this.ProjectDirPath);
            if (string.IsNullOrEmpty(projectDirPath))
            {
                return;
            }

            if (!this.Load(projectDirPath))
            {
                return;
            }

            // This method stores a folder in Options only after that folder has loaded
            // successfully.
            this.ProjectWithDatabaseDir = projectDirPath;
        }

        /// <summary>
        /// Keeps only TValueVM items whose BuildingSite equals the selected site by string
        /// equality. With no site selected, only values whose site is null pass.
        /// </summary>
        private bool FilterValuesByBuildingSite(object obj)
        {
            var value = obj as TValueVM;

            return value != null && this.SelectedBuildingSite == value.BuildingSite;
        }

        #endregion Filter values
    }
}
