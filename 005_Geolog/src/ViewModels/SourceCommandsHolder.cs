/*
 * Groups the commands for opening, creating, saving, saving under a new name, refreshing and
 * closing projects, and for working with the temporary buffer project. It also implements
 * IExternalSourceCommandsHolder through the methods ending in _Ext. Commands and _Ext methods
 * alike act on ProjectManager.Instance and its current source, so their effect depends on which
 * source is current when they are called. Work that touches data is wrapped in a ConnectPolicy,
 * and longer steps also in a BusyStateHelper. Opening a local file always goes through
 * InternalOpenFile. The Can* predicates enable commands based on whether a source is open, whether
 * its collections have changes and are all valid, and whether the temp project exists or is itself
 * open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using CommonModel;
using Dal;
using Dal.Helpers;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.DynZnd;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Impeller;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.ImportHelpers;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm;
using Geolog.ViewModels.StatZnd.Points;
using Geolog.ViewModels.Stamp;
using Geolog.Views;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Properties;
using Geolog.ViewModels.Helpers;
using Geolog.Views.DynZnd;
using Geolog.Views.Holes;
using Geolog.Views.Impeller;
using Geolog.Views.Ige;
using Geolog.Views.StatZnd;
using Geolog.Views.Stamp;
using Sybedor;
using Sybedor.Projects;
using Options;
using Options.Other.Connections;

namespace Geolog.ViewModels
{
	public sealed class SourceCommandsHolder : IExternalSourceCommandsHolder
	{
		/// <summary>
		/// Read again from ProjectManager on every access and null when no source is current, which
		/// is why most members check it for null first.
		/// </summary>
		private GeoDal.GeoModelHolder CurrentSource => ProjectManager.Instance.CurrentSource;

		/// <summary>
		/// The database path of the current source, but only when that source is a local project;
		/// otherwise null.
		/// </summary>
		private string CurrentProjectPath {
			get {
				if (IsLocalProject)
					return CurrentSource.PortalAsLocal.DatabasePath;
				return null;
			}
		}

		private static MainVM MainVM => VMLocator.GlobalStatic.MainVM;

		private static GeoModelVM ModelVM => VMLocator.ModelStatic;

		/// <summary>
		/// Used as the starting folder of the open and create dialogs. It is the folder of the
		/// current local project, or null when there is no local project or its path is empty.
		/// </summary>
		private string LastOpenedFolder {
			get {
				//в любом случае - бывает CurrentProjectPath == null или Empty
				if (!string.IsNullOrEmpty(CurrentProjectPath))
				{
					return Path.GetDirectoryName(CurrentProjectPath);
				}
				return null;
			}
		}

		/// <summary>
		/// Checks whether the current local project's file has vanished from disk. Saving and
		/// opening the temp file stop on that check, and SaveAs uses it to rescue such a project.
		/// </summary>
		private DeletedFileSaveHelper _deletedFileHelper = new DeletedFileSaveHelper();

		/// <summary>
		/// Each command gets its Can* predicate except open and new, which are always enabled.
		/// </summary>
		public SourceCommandsHolder()
		{
			LocalWithServerWork  	 = new LocalWithServerWorkCommandsHolder();
			ServerConnectionsWork	 = new ServerConnectionsCommandsHolder();
			ImportExport         	 = new ImportExportCommandsHolder();
			ChangeGeoLayersIge 		 = new ChangeGeoLayersIgeCommandHolder();
			RecalcLaboratoryData	 = new RecalcLaboratoryDataCommandHolder();

			OpenFileCmd		        = new ExceptionHandleRelayCommand(OpenFile);
			NewFileCmd		        = new ExceptionHandleRelayCommand(NewFile);
			SaveModelCmd		    = new ExceptionHandleRelayCommand(SaveModel, CanSaveModel);
            CloseProjectCmd         = new ExceptionHandleRelayCommand(CloseProject, CanCloseProject);
			SaveModelToFileCmd      = new ExceptionHandleRelayCommand(SaveAs, CanSaveModelToFile);
			RefreshModelCmd		    = new ExceptionHandleRelayCommand(RefreshModel, CanRefreshModel);

			InsertFromTempFileCmd   = new ExceptionHandleRelayCommand(InsertFromTempProject, CanInsertFromTempProject);
			OpenTempFileCmd         = new ExceptionHandleRelayCommand(OpenTempFile, CanOpenTempFile);
			ClearTempFileCmd        = new ExceptionHandleRelayCommand(ClearTempFile, CanClearTempFile);

			// Handles open requests arriving through the messenger. The callback reports whether
			// the file exists after the open attempt, so a missing path produces both the error
			// message and false.
			Messenger.Default.Register<OpenProjectFileMessage>(this, msg =>
			{
				InternalOpenFile(msg.FilePath);
				msg.Callback(File.Exists(msg.FilePath));
			});

			SelectCurrentProjectCmd = new ExceptionHandleRelayCommand(SelectCurrentProject, CanSelectCurrentProject);
		}

		public LocalWithServerWorkCommandsHolder LocalWithServerWork { get; private set; }

		public ServerConnectionsCommandsHolder ServerConnectionsWork { get; private set; }

		public ImportExportCommandsHolder ImportExport { get; private set; }

		public ChangeGeoLayersIgeCommandHolder ChangeGeoLayersIge { get; private set; }

		public RecalcLaboratoryDataCommandHolder RecalcLaboratoryData { get; private set; }

		/// <summary>
		/// False when no source is current, so callers need not null-check CurrentSource first.
		/// </summary>
		public bool IsLocalProject {
			get { return CurrentSource != null && CurrentSource.IsLocalProject; }
		}		

		/// <summary>
		/// Only OpenLocalFile triggers any work; None and unknown actions are ignored.
		/// </summary>
		internal void StartupOptionsInvoke(StartupOptions startupOptions)
		{
			switch (startupOptions.Action)
			{
			case StartupActions.OpenLocalFile:
				InternalOpenFile(startupOptions.LocalFileName);
				break;
			case StartupActions.None:
			default:
				break;
			}
		}

		/// <summary>
		/// Makes each open project current in turn, then saves and closes it. It stops at the first
		/// project whose save returns false, leaving that project and the rest open, and returns
		/// false. An exception is shown to the user and also yields false.
		/// </summary>
		public bool SaveAndCloseAllSources()
		{
			try
			{
				foreach (var source in MainVM.OpenProjectsList)
				{
					ProjectManager.Instance.OpenProjectUI(source);
					using (new ConnectPolicy(ProjectManager.Instance))
					{
						if (ProjectManager.Instance.SaveCurrentProject())
							ProjectManager.Instance.CloseCurrentSource();
						else
							return false;
					}
				}
			}
			catch (Exception ex)
			{
				MsgSender.UnhandleExceptionMsgBox(ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Does nothing in external run mode; external callers save through SaveModel_Ext instead.
		/// </summary>
		private void SaveModel()
		{
			if (VMLocator.ExternalRunMode)
				return;
			SaveModel_Ext();
		}

		/// <summary>
		/// Returns false without saving when CanSaveModel rejects the state (no changes, or an
		/// invalid collection) or when the local project's file is gone. Otherwise it saves the
		/// source and returns true.
		/// </summary>
		public bool SaveModel_Ext()
		{
			if (!CanSaveModel())
				return false;

			string filePath;
			if (_deletedFileHelper.IsLocalProjectDeleted(out filePath, true))
				return false;

			using (new BusyStateHelper(true))
			{
				using (new ConnectPolicy(ProjectManager.Instance))
				{
					CurrentSource.SaveModel();

					// After saving, every collection is told to re-raise its modified flags,
					// captions and state, so the UI stops showing objects as unsaved.
					foreach (var coll in GetAvailableCollectionVMs())
					{
						coll.RaiseIsModifiedAndCaptionChangedForAllObjects();
						coll.RaiseStateChanged();
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Closes only when saving the current project succeeds, then makes the first source in the
		/// list current so the application is not left without one.
		/// </summary>
		private void CloseProject()
		{
			if (ProjectManager.Instance.SaveCurrentProject())
			{
				ProjectManager.Instance.CloseCurrentSource();
                ProjectManager.Instance.SetFirstSourceFromListCurrent();
			}
		}

		static private bool CanCloseProject()
		{
            return ModelVM.IsProjectOpened;
		}

		/// <summary>
		/// When a source is open but the model VM has no project opened, only the shared
		/// collections apply; otherwise the model collections do. Callers must make sure
		/// CurrentSource is not null.
		/// </summary>
		IEnumerable<ICollectionViewModel> GetAvailableCollectionVMs()
		{
		    if (CurrentSource.IsOpened && !ModelVM.IsProjectOpened)
				return ModelVM.SharedCollections;

			return ModelVM.ModelCollections;
		}

		#region работа с временным файлом

		/// <summary>
		/// Does nothing if the local project's file has been deleted. Otherwise the temp project is
		/// opened like any local file, but only if it exists.
		/// </summary>
		void OpenTempFile()
		{
			string filePath;
			if (_deletedFileHelper.IsLocalProjectDeleted(out filePath, true))
				return;

            if (GeoDal.TempProject.TempProjectWork.Instance.DoesTempProjectExist())
				InternalOpenFile(GeoDal.TempProject.TempProjectWork.Instance.FilePath);
		}

		bool CanOpenTempFile()
		{
            return GeoDal.TempProject.TempProjectWork.Instance.DoesTempProjectExist();
		}
		#endregion

		/// <summary>
		/// Options are saved before the try block, so they are written even if starting the process
		/// fails. The new process runs the current executable directly, not through the shell. A
		/// start failure is reported in a message box rather than thrown.
		/// </summary>
		static internal void StartNewProgramInstance(string arguments)
		{
			VMLocator.GlobalStatic.Options.Other.Save();
			try
			{
				var newProcess      = new Process();
				newProcess.StartInfo.FileName = Environment.ProcessPath;
				newProcess.StartInfo.UseShellExecute = false;
				newProcess.StartInfo.Arguments = arguments;
				newProcess.Start();
			}
			catch (Exception ex)
			{
				MsgSender.ExceptionListMsgBox(ex, Resources.StartNewProgramInstanceErrorMsg);
			}
		}

		static OtherOptionsVM OtherOpt => VMLocator.GlobalStatic.Options.Other;

		/// <summary>
		/// Unless create is true, a path that does not exist shows an error, is removed from the
		/// recent-files list, and nothing is opened. Creation skips this check because the file is
		/// not there yet.
		/// </summary>
		void InternalOpenFile(string filePath, bool create = false, Project prj = null)
		{
			if (!create && !File.Exists(filePath))
			{
				MsgSender.Error(filePath + "\n" + Resources.FileNotExists);

				OtherOpt.RecentFiles.RemoveFile(filePath);
				return;
			}

			using (new ConnectPolicy(ProjectManager.Instance))
			{
				ProjectManager.Instance.OpenLocalProject(filePath, create, prj);
			}
		}

		#region Копирование данных во временный файл и вставка из временного файла
		/// <summary>
		/// Whether dependent objects are copied along with the chosen objects comes from the
		/// application option CopyDependenciesToBuffer.
		/// </summary>
		public void CopyDataToTmpFile(IEnumerable<SyncObject> syncObjects)
		{
			using (new BusyStateHelper(true))
			{
				GeoDal.TempProject.TempProjectWork.Instance.CopyDataToTempProject(syncObjects, VMLocator.GlobalStatic.Options.App.CopyDependenciesToBuffer);
			}
		}

		/// <summary>
		/// Copying is refused when there is no source, when the temp project itself is open, when
		/// nothing is selected, or when the selected item wraps a Project.
		/// </summary>
		public bool CanCopyDataToTmpFile(IItemViewModel currentVm)
		{
            if (CurrentSource == null)
				return false;

            return !ProjectManager.Instance.IsTempProjectOpened && currentVm != null && !(currentVm.DataSyncObject is Project);
		}
		#endregion

		public RelayCommand SaveModelCmd { get; private set; }
		public RelayCommand RefreshModelCmd { get; private set; }
		public RelayCommand SaveModelToFileCmd { get; private set; }
		public RelayCommand OpenFileCmd { get; private set; }
		public RelayCommand NewFileCmd { get; private set; }

		public RelayCommand InsertFromTempFileCmd { get; private set; }
		public RelayCommand OpenTempFileCmd { get; private set; }
        public RelayCommand ClearTempFileCmd { get; private set; }

		public RelayCommand CloseProjectCmd { get; private set; }
		public RelayCommand SelectCurrentProjectCmd { get; private set; }

		/// <summary>
		/// Any failure of a refresh started by the command is shown in a message box instead of
		/// propagating.
		/// </summary>
		void RefreshModel()
		{
			try
			{ RefreshModel_Ext(false); }
			catch (Exception ex)
			{
				MsgSender.UnhandleExceptionMsgBox(ex);
			}
		}

		/// <summary>
		/// The collection list is taken before the refresh. In-app refreshes ask the user to
		/// confirm when any collection has unsaved changes; external calls skip that question.
		/// Changes are reloaded with comparison into each collection inside one data-update
		/// transaction. When a project is open, the all-probes list, IGE statistics and soil-probe
		/// shift data are recomputed, and the refresh notification is raised inside the
		/// transaction.
		/// </summary>
		public void RefreshModel_Ext(bool external)
		{
			//список всех объектов 
			var availableCollVMs = GetAvailableCollectionVMs().ToArray();

			if (!external)
			{
				if (availableCollVMs.Any(c => c.HasChanges))
				{
					if (!MsgSender.Question(Resources.UnsavedChangesLost_Question))
						return;
				}
			}

			using (new BusyStateHelper(true))
			{
				using (new ConnectPolicy(ProjectManager.Instance))
				{
					CurrentSource.RefreshModel();

					var dataMgr = DataUpdateManager.Instance;
					using (dataMgr.BeginTransaction())
					{
						foreach (var collVM in availableCollVMs)
						{
							//Обновление изменений из модели в ViewModel со сравнением. 
							collVM.LoadChangesFromModel(true);
						}
						if (ModelVM.IsProjectOpened)
						{
							var prjDataVM = ModelVM.ProjectData;
							prjDataVM.AllProbesCollectionVM.RebuildCollection();
							dataMgr.IgePropsManager.UpdateAllIgeStatistics();
							prjDataVM.SoilProbeCollectionVM.ShiftParamsChanged();
							prjDataVM.SoilProbeCollectionVM.ShiftDalniisChanged();
						}

						//Уведомить обо всём.
						dataMgr.RaiseDataRefreshed();
					}
				}
			}
		}

		/// <summary>
		/// Refreshing needs a source that is current and open.
		/// </summary>
		private bool CanRefreshModel()
		{
            return CurrentSource != null && CurrentSource.IsOpened;
		}

		/// <summary>
		/// If the local project's file was deleted, the helper saves the project to a file and the
		/// method ends. Otherwise the current path seeds the dialog's folder and file name.
		/// </summary>
		private void SaveAs()
		{
			string projectPath;
			if (_deletedFileHelper.IsLocalProjectDeleted(out projectPath, false))
			{
				_deletedFileHelper.SaveDeletedProjectToFile(projectPath);
				return;
			}

			var directory = Path.GetDirectoryName(projectPath);
			var fileName = Path.GetFileNameWithoutExtension(projectPath);
			string filePath = null;

			// The dialog repeats until the user cancels (empty result) or picks a file that does
			// not exist yet. Choosing an existing file shows an error and reopens the dialog.
			while (true)
			{
				var msg = new SaveFileDialogMessage
				{
					Title = Resources.SaveProjectToFile,
					Filter = Resources.GeologFileFilter,
					InitialDirectory = directory,
					FileName = fileName,
					Callback = result => filePath = result
				};
				Messenger.Default.Send(msg);

				if (string.IsNullOrEmpty(filePath))
					return;

				if (!File.Exists(filePath))
					break;

				MsgSender.Error(Resources.FileAlreadyExists);
			}

			using (new BusyStateHelper(true))
			{
				// Choosing the current local project's own path, compared case-insensitively,
				// falls back to an ordinary save.
				if (CurrentSource.IsLocalProject && string.Equals(filePath, CurrentProjectPath, StringComparison.InvariantCultureIgnoreCase))
				{
					SaveModel();
					return;
				}

				using (new ConnectPolicy(ProjectManager.Instance))
				{
					CurrentSource.SaveProjectToFile(filePath);
				}

				//move to another project
				ProjectManager.Instance.CloseCurrentSource();
				// The copy just written replaces the closed source, so later edits go to the new
				// file.
				InternalOpenFile(filePath);
			}
		}

		/// <summary>
		/// Unlike a plain save, this needs no pending changes. It only needs a project opened in
		/// the model VM whose model collections are all valid.
		/// </summary>
		private bool CanSaveModelToFile()
		{
			if (CurrentSource == null)
				return false;

			if (CurrentSource.IsOpened && ModelVM.IsProjectOpened)
				return ModelVM.ModelCollections.All(coll => coll.Isvalid);

			return false;
		}

		/// <summary>
		/// Saving needs an open source, at least one changed collection, and every collection
		/// valid.
		/// </summary>
		private bool CanSaveModel()
		{
			if (CurrentSource == null || !CurrentSource.IsOpened)
				return false;

			var availableCollVMs = GetAvailableCollectionVMs().ToArray();
			return availableCollVMs.Any(c => c.HasChanges) &&
				   availableCollVMs.All(c => c.Isvalid);
		}

		#region Создать/открыть/закрыть файл
		/// <summary>
		/// Returns false for a null or empty path, and warns and returns false when the file
		/// already exists. Otherwise it creates the project and returns true.
		/// </summary>
		public bool NewFile_Ext(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
				return false;

			if (File.Exists(filePath))
			{
				MsgSender.Warning(Resources.FileAlreadyExists);
				return false;
			}

			InternalOpenFile(filePath, true);
			return true;
		}

		/// <summary>
		/// The dialog result is left null if the callback never runs, so cancelling returns without
		/// action. An existing file is rejected because creation would overwrite it.
		/// </summary>
		private void NewFile()
		{
			string filePath = null;

			var msg = new SaveFileDialogMessage
			{
				Title            = Resources.CreateProject,
				Filter           = Resources.GeologFileFilter,
				InitialDirectory = LastOpenedFolder,
				Callback         = result => filePath = result
			};
			Messenger.Default.Send(msg);

			if (string.IsNullOrEmpty(filePath))
				return;

			if (File.Exists(filePath))
			{
				MsgSender.Error(Resources.FileAlreadyExists);
				return;
			}

			InternalOpenFile(filePath, true);
		}

		/// <summary>
		/// The selected path is checked for existence again inside InternalOpenFile.
		/// </summary>
		private void OpenFile()
		{
			string filePath = null;
			var msg = new OpenFileDialogMessage
			{
				Title            = Resources.OpenProject,
				Filter           = Resources.GeologFileFilter,
				InitialDirectory = LastOpenedFolder,
				Callback         = result => { filePath = result; }
			};
			Messenger.Default.Send(msg);

			if (string.IsNullOrEmpty(filePath))
				return;

			InternalOpenFile(filePath);
		}

		/// <summary>
		/// If the path already belongs to an open project, that project is made current instead of
		/// opening the file a second time.
		/// </summary>
		public void OpenFile_Ext(string filePath)
		{
			string realFileName;
			var opened = ProjectManager.Instance.FindProjectUI(filePath, out realFileName);
			if (opened != null)
			{
				ProjectManager.Instance.OpenProjectUI(opened);
			}
			else
			{
				InternalOpenFile(filePath);
			}
		}

		/// <summary>
		/// On success the error text is empty, not null.
		/// </summary>
		public bool FileExists_Ext(string filePath, out string error)
		{
			error = string.Empty;
			if (!File.Exists(filePath))
			{
				error = filePath + "\n" + Resources.FileNotExists;
				return false;
			}
			return true;
		}

		public void DisableEditing_Ext()
		{
			ProjectManager.Instance.DisableEditing();
		}

		#endregion

		#region  импорт и экспорт
		/// <summary>
		/// Imports from the buffer into the current source; the null argument is passed to
		/// ImportObjects as is.
		/// </summary>
		private void InsertFromTempProject()
		{
			var helper = new ImportFromBufferCommandHelper(CurrentSource);
			helper.ImportObjects(null);
		}

		/// <summary>
		/// Inserting needs an existing temp project and a current source that is not a server
		/// database. The temp project must also not be open itself, which would make it both source
		/// and target.
		/// </summary>
		private bool CanInsertFromTempProject()
		{
			if (!GeoDal.TempProject.TempProjectWork.Instance.DoesTempProjectExist())
				return false;

			if (CurrentSource == null)
				return false;

			if (CurrentSource.IsServerDb)
				return false;

			return !ProjectManager.Instance.IsTempProjectOpened;
		}
		#endregion

		/// <summary>
		/// Asks the user to confirm, then reports an error if the temp project could not be
		/// cleared.
		/// </summary>
		private void ClearTempFile()
		{
			if (!MsgSender.Question(Resources.TempProject_DeleteProjectQuestion))
				return;

			if (!GeoDal.TempProject.TempProjectWork.Instance.ClearTempProject())
				MsgSender.Error(Resources.TempProject_UnableToDeleteProject);
		}

		/// <summary>
		/// Clearing is blocked while the temp project is open.
		/// </summary>
		private bool CanClearTempFile()
		{
			if (!GeoDal.TempProject.TempProjectWork.Instance.DoesTempProjectExist())
				return false;

			return !ProjectManager.Instance.IsTempProjectOpened;
		}

		private bool CanSelectCurrentProject()
		{
			return CurrentSource != null;
		}

		/// <summary>
		/// Does nothing in external run mode. Cancelling the picker or picking the project that is
		/// already current also leaves everything as it is.
		/// </summary>
		private void SelectCurrentProject()
		{
			if (CurrentSource == null)
				return;

			if (VMLocator.ExternalRunMode)
				return;

			var project = MsgSender.SelectProject();
			if (project == null) return;
			if (project == ProjectManager.Instance.CurrentSource) return;

			ProjectManager.Instance.OpenProjectUI(project);
		}

		#region ISourceCommandsHolder Members

		/// <summary>
		/// A file counts as open only when the current source is a local project.
		/// </summary>
		public bool IsFileOpened_Ext()
		{
			return IsLocalProject;
		}

		public bool IsSourceOpened_Ext()
		{
			if (CurrentSource == null)
				return false;

			return CurrentSource.IsOpened;
		}

		public bool IsDbOpen_Ext(string path)
		{
			string realFileName;
			return ProjectManager.Instance.FindProjectUI(path, out realFileName) != null;
		}

		public bool IsDbOpen_Ext(Connection conn)
		{
			string realFileName;
			return ProjectManager.Instance.FindProjectUI(conn, out realFileName) != null;
		}

		/// <summary>
		/// True only when the project found for the path is the very same object as the current,
		/// open source.
		/// </summary>
		public bool IsCurrentPrj_Ext(string path)
		{
			if (CurrentSource == null)
				return false;
			if (!CurrentSource.IsOpened)
				return false;

			string realFileName;
			var opened = ProjectManager.Instance.FindProjectUI(path, out realFileName);
			return opened != null && ReferenceEquals(opened, CurrentSource);
		}

		public bool IsCurrentPrj_Ext(Connection conn)
		{
			if (CurrentSource == null)
				return false;
			if (!CurrentSource.IsOpened)
				return false;

			string realFileName;
			var opened = ProjectManager.Instance.FindProjectUI(conn, out realFileName);
			return opened != null && ReferenceEquals(opened, CurrentSource);
		}

		/// <summary>
		/// Always returns true, whether the file was already open, was opened, or turned out to be
		/// missing.
		/// </summary>
		public bool SetCurrentPrj_Ext(string path)
		{
			OpenFile_Ext(path);
			return true;
		}

		public bool SetCurrentPrj_Ext(Connection conn)
		{
			return OpenServerDb_Ext(conn);
		}

		/// <summary>
		/// A connection that is already open is made current and yields true; otherwise the result
		/// of opening the server database is returned.
		/// </summary>
		public bool OpenServerDb_Ext(Connection connection)
		{
			string realFileName;
			var opened = ProjectManager.Instance.FindProjectUI(connection, out realFileName);
			if (opened != null)
			{
				ProjectManager.Instance.OpenProjectUI(opened);
				return true;
			}

			return ProjectManager.Instance.OpenServerDb(connection);
		}

		public void SelectServerDb_Ext()
		{
			ServerConnectionsWork.OpenServerDbCmd.Execute(null);	
		}

		/// <summary>
		/// Matches on both the connection and the project Guid, so different projects on one server
		/// are told apart.
		/// </summary>
		public bool OpenServerProject_Ext(Connection connection, Guid prjGuid)
		{
			string realFileName;
			var opened = ProjectManager.Instance.FindProjectUI(connection, prjGuid, out realFileName);
			if (opened != null)
			{
				ProjectManager.Instance.OpenProjectUI(opened);
				return true;
			}

			return ServerConnectionsWork.OpenServerProjectExt(connection, prjGuid);
		}

		public void Close_Ext()
		{
			ProjectManager.Instance.CloseCurrentSource();
		}

		/// <summary>
		/// Unlike ModelHasErrors_Ext, this does not require the source to be open before asking the
		/// collections.
		/// </summary>
		public bool ModelHasChanges_Ext()
		{
			if (CurrentSource == null)
				return false;

			return GetAvailableCollectionVMs().Any(c => c.HasChanges);
		}

		public bool ModelHasErrors_Ext()
		{
			if (CurrentSource == null || !CurrentSource.IsOpened)
				return false;

			var collVMs = GetAvailableCollectionVMs().ToArray();
			return !collVMs.All(c => c.Isvalid);
		}

		/// <summary>
		/// Builds a server connection from the connection settings and hands it to the connectivity
		/// tester.
		/// </summary>
		public void TestSql_Ext(Connection connection)
		{
			var b = connection.CreateServerDbConnectionBuilder();

			DbConnectivityTester.TestSql(b);
		}

		public void TestSqlCe_Ext(string filePath)
		{
			DbConnectivityTester.TestSqlCe(filePath);
		}

		public string[] GetSqlServersList_Ext()
		{
			return SqlDataSourceHelper.GetSqlServersList();
		}

		public IEnumerable<string> GetDataBasesNames_Ext(string serverName, bool useWindowsAutentication, string user, string password)
		{
			return SqlDataSourceHelper.GetDataBasesNames(serverName, useWindowsAutentication, user, password);
		}

		/// <summary>
		/// Works only when a WPF application exists and its main window is a MainWindow. It opens
		/// the list view for the item type and returns whether the item with that Guid could be
		/// made current. Types are compared exactly, so a subclass of a listed view model returns
		/// false.
		/// </summary>
		public bool SelectItemView(Type type, Guid objectGuid)
		{
			var app = Application.Current;
			if (app == null)
				return false;
			
			var window = app.MainWindow;
			if (window == null)
				return false;
			if (!(window is MainWindow))
				return false;

			if (type == typeof(HoleVM))
			{
				MainVM.OpenView(ViewType.HoleCollectionView, true);
				return VMLocator.ModelStatic.ProjectData.HoleCollectionVM.SetCurrent(objectGuid);
			}
			if (type == typeof(StatZndPointVM))
			{
				MainVM.OpenView(ViewType.StatZndView, true);
				return VMLocator.ModelStatic.ProjectData.StatZndPointCollectionVM.SetCurrent(objectGuid);
			}
			if (type == typeof(DynZndPointVM))
			{
				MainVM.OpenView(ViewType.DynZndView, true);
				return VMLocator.ModelStatic.ProjectData.DynZndPointCollectionVM.SetCurrent(objectGuid);
			}
			if (type == typeof(StampVM))
			{
				MainVM.OpenView(ViewType.StampsView, true);
				return VMLocator.ModelStatic.ProjectData.StampCollectionVM.SetCurrent(objectGuid);
			}
			if (type == typeof(ImpellerVM))
			{
				MainVM.OpenView(ViewType.ImpellerView, true);
				return VMLocator.ModelStatic.ProjectData.ImpellerCollectionVM.SetCurrent(objectGuid);
			}
			if (type == typeof(IgeVM))
			{
				MainVM.OpenView(ViewType.IgeCollectionView, true);
				return VMLocator.ModelStatic.ProjectData.IgeCollectionVM.SetCurrent(objectGuid);
			}
			return false;
		}

		/// <summary>
		/// Same window checks and type matching as SelectItemView, but it only opens the list view
		/// without selecting an item.
		/// </summary>
		public bool ShowItemsList(Type type)
		{
			var app = Application.Current;
			if (app == null)
				return false;
			
			var window = app.MainWindow;
			if (window == null)
				return false;
			if (!(window is MainWindow))
				return false;

			if (type == typeof(HoleVM))
			{
				MainVM.OpenView(ViewType.HoleCollectionView, true);
				return true;
			}
			if (type == typeof(StatZndPointVM))
			{
				MainVM.OpenView(ViewType.StatZndView, true);
				return true;
			}
			if (type == typeof(DynZndPointVM))
			{
				MainVM.OpenView(ViewType.DynZndView, true);
				return true;
			}
			if (type == typeof(StampVM))
			{
				MainVM.OpenView(ViewType.StampsView, true);
				return true;
			}
			if (type == typeof(ImpellerVM))
			{
				MainVM.OpenView(ViewType.ImpellerView, true);
				return true;
			}
			if (type == typeof(IgeVM))
			{
				MainVM.OpenView(ViewType.IgeCollectionView, true);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false when the item is not found in its collection. A type matching none of the
		/// branches opens nothing and still returns true.
		/// </summary>
		public bool SelectItemPropertiesView(Type type, Guid objectGuid)
		{
			var app = Application.Current;
			if (app == null)
				return false;

			var window = app.MainWindow;
			if (window == null)
				return false;

			var mainWindow = window as MainWindow;
			if (mainWindow == null)
				return false;

			if (type == typeof(HoleVM))
			{
                var viewModel = VMLocator.ModelStatic.ProjectData.HoleCollectionVM.FindViewModel(objectGuid);
				if (viewModel == null)
					return false;

                // Each branch passes a factory that creates the properties view for its item type
                // to the view manager.
                mainWindow.ViewManager.OpenItemPropsView(VMLocator.ModelStatic.ProjectData.HoleCollectionVM, viewModel, ()=> new HolePropsView());
			}
			else if (type == typeof(StatZndPointVM))
			{
                var viewModel = VMLocator.ModelStatic.ProjectData.StatZndPointCollectionVM.FindViewModel(objectGuid);
				if (viewModel == null)
					return false;

                mainWindow.ViewManager.OpenItemPropsView(VMLocator.ModelStatic.ProjectData.StatZndPointCollectionVM, viewModel, () => new StatZndPropsView());
			}
			else if (type == typeof(DynZndPointVM))
			{
                var viewModel = VMLocator.ModelStatic.ProjectData.DynZndPointCollectionVM.FindViewModel(objectGuid);
				if (viewModel == null)
					return false;

				mainWindow.ViewManager.OpenItemPropsView(VMLocator.ModelStatic.ProjectData.DynZndPointCollectionVM, viewModel, () => new DynZndPointPropsView());
			}
			else if (type == typeof(StampVM))
			{
                var viewModel = VMLocator.ModelStatic.ProjectData.StampCollectionVM.FindViewModel(objectGuid);
				if (viewModel == null)
					return false;

				mainWindow.ViewManager.OpenItemPropsView(VMLocator.ModelStatic.ProjectData.StampCollectionVM, viewModel, () => new StampExperimentView());
			}
			else if (type == typeof(ImpellerVM))
			{
                var viewModel = VMLocator.ModelStatic.ProjectData.ImpellerCollectionVM.FindViewModel(objectGuid);
				if (viewModel == null)
					return false;

                mainWindow.ViewManager.OpenItemPropsView(VMLocator.ModelStatic.ProjectData.ImpellerCollectionVM, viewModel, () => new ImpellerExperimentView());
			}
			else if (type == typeof(IgeVM))
			{
                var viewModel = VMLocator.ModelStatic.ProjectData.IgeCollectionVM.FindViewModel(objectGuid);
				if (viewModel == null)
					return false;

                mainWindow.ViewManager.OpenItemPropsView(VMLocator.ModelStatic.ProjectData.IgeCollectionVM, viewModel, () => new IgePropsView(true));
			}
			return true;
		}

		/// <summary>
		/// Both info methods pass through the ProjectManager values unchanged.
		/// </summary>
		public ConnectInfo CurrentPrjInfo_Ext()
		{
			return ProjectManager.Instance.CurrentPrjInfo;
		}

		public IEnumerable<ConnectInfo> OpenProjects_Ext()
		{
			return ProjectManager.Instance.OpenProjects;
		}
		#endregion
	}
}
