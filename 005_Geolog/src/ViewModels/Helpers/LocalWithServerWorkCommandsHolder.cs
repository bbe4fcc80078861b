/*
 * Provides the commands that exchange a local project database with a server: refresh from the
 * server, save to the server, and show the local change log. The public refresh and save commands
 * do not talk to the server themselves. They build a LocalWithServerDataExchangeVm that carries
 * the matching internal command and a freshly built change-log description, subscribe it to
 * SaveOrRefreshCommandInvoked, and send it out as an ExchangeLocalDataWithServerMessage. When an
 * internal command later runs, it asks for a connection and loads or saves under a busy state. It
 * then raises the event with the updated link info (true for save, false for refresh) and makes
 * the change-log command re-query whether it can run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Dal;
using Dal.DataPortal;
using Dal.ServerProjectLinkInfo;
using GalaSoft.MvvmLight.CommandWpf;
using GeoDal;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.WeakEvents;
using CommonModel.SyncCollection;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Properties;
using Options;

namespace Geolog.ViewModels.Helpers
{
    public sealed class LocalWithServerWorkCommandsHolder
    {
        /// <summary>
        /// Backs SaveOrRefreshCommandInvoked; the bool argument is true after a save to the server
        /// and false after a refresh from it.
        /// </summary>
        private readonly WeakEventImplAction<bool, ServerProjectLinkInfoRecord>
            _saveOrRefreshCommandInvoked =
                new WeakEventImplAction<bool, ServerProjectLinkInfoRecord>();

        /// <summary>
        /// Null when no project is open; the CanExecute methods check this before the commands
        /// touch the project.
        /// </summary>
        private GeoModelHolder CurrentProject
        {
            get { return ProjectManager.Instance.CurrentSource; }
        }

        private string CurrentProjectPath
        {
            get
            {
                var prj = ProjectManager.Instance.CurrentSource;
                return prj == null ? null : prj.PortalAsLocal.DatabasePath;
            }
        }

        /// <summary>
        /// Runs the project's change-log manager over every project data collection plus the
        /// Projects collection, and fills a description with the added, modified and deleted
        /// objects.
        /// </summary>
        private ChangeLogRecordsDescription CreateInitedLogDescription()
        {
            var desc = new ChangeLogRecordsDescription();
            // Enumerable.Repeat(x, 1) appends the single Projects collection so it is processed
            // together with the project data collections.
            var allCollections = GeoModelDataPortal.GetAllProjectCollections(CurrentProject.Model.ProjectData)
                .Concat(Enumerable.Repeat(CurrentProject.Model.Projects, 1)).ToArray();
            CurrentProject.CreateChangeLogManager().ProcessChangeLogRecords(allCollections, desc);

            return desc;
        }

        /// <summary>
        /// A null connection means the selection was cancelled, so nothing happens. A failed load
        /// returns before any refresh or event.
        /// </summary>
        private void RefreshLocalDbFromServerInternal()
        {
            var connection = MsgSender.SelectConnection();
            if (connection == null)
                return;

            ServerProjectLinkInfoRecord updatedLinkInfo;

            // The busy state ends when the using block is left, including the early return after a
            // failed load.
            using (new BusyStateHelper(true))
            {
                if (!CurrentProject.LoadLocalProjectFromDb(connection.CreateServerDbConnectionBuilder(),
                    out updatedLinkInfo))
                    return;

                // All collections reload, the IGE statistics are recomputed and the refresh notice
                // is raised inside one update transaction.
                using (DataUpdateManager.Instance.BeginTransaction())
                {
                    foreach (var collection in ModelCollections)
                    {
                        collection.LoadChangesFromModel(true);
                    }

                    DataUpdateManager.Instance.IgePropsManager.UpdateAllIgeStatistics();
                    DataUpdateManager.Instance.RaiseDataRefreshed();
                }
            }

            // Subscribers hear about the refresh only when the server returned new link info.
            if (updatedLinkInfo != null)
                _saveOrRefreshCommandInvoked.Invoke(false, updatedLinkInfo);

            // The local project state changed, so the change-log command must re-evaluate
            // CanShowChangeLog.
            ShowLocalChangeLogCmd.RaiseCanExecuteChanged();
        }

        private static IEnumerable<ICollectionViewModel> ModelCollections
        {
            get { return VMLocator.ModelStatic.ModelCollections; }
        }

        /// <summary>
        /// Aborts if the local project file is reported deleted or no connection is chosen. A save
        /// rejected by the data layer (conflicts go to SaveConflictsResolver) returns before the
        /// event is raised.
        /// </summary>
        private void SaveLocalDbToServerInternal()
        {
            string message;
            if (_deletedFileHelper.IsLocalProjectDeleted(out message, true))
                return;

            var connection = MsgSender.SelectConnection();
            if (connection == null)
                return;

            ServerProjectLinkInfoRecord updatedLinkInfo;
            using (new BusyStateHelper(true))
            {
                if (!CurrentProject.SaveLocalProjectToDb(connection.CreateServerDbConnectionBuilder(),
                    new SaveConflictsResolver(),
                    out updatedLinkInfo))
                {
                    return;
                }
            }

            if (updatedLinkInfo != null)
                _saveOrRefreshCommandInvoked.Invoke(true, updatedLinkInfo);

            ShowLocalChangeLogCmd.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Refresh is allowed only for an opened, non-temporary local project whose server link is
        /// not marked deleted; saving skips the link check.
        /// </summary>
        private bool CanRefreshFileFromServer()
        {
            if (CurrentProject == null)
                return false;

            return CurrentProject.IsOpened && CurrentProject.IsLocalProject && !ProjectManager.Instance.IsTempProjectOpened
                   && !LinkInfoHelper.IsLinkMarkedAsDeleted();
        }

        /// <summary>
        /// Null when no project is open or the current source has no local portal.
        /// </summary>
        public LinkInfoWorkHelper LinkInfoHelper
        {
            get
            {
                var lprj = CurrentProject == null ? null : CurrentProject.PortalAsLocal;
                return lprj == null ? null : lprj.LinkInfoHelper;
            }
        }

        /// <summary>
        /// Only prepares and announces the exchange; serverOpCommand is handed to the view model
        /// and runs only when whoever handles the message invokes it.
        /// </summary>
        private void ExecuteServerOperation(bool isSaveOperation, RelayCommand serverOpCommand)
        {
            var vm = new LocalWithServerDataExchangeVm(serverOpCommand, ShowLocalChangeLogCmd,
                LinkInfoHelper.LinkInfo, CreateInitedLogDescription(), CurrentProjectPath);
            SaveOrRefreshCommandInvoked += vm.OnSaveOrRefreshCommandInvoked;

            Messenger.Default.Send(new ExchangeLocalDataWithServerMessage(isSaveOperation, vm));
        }

        /// <summary>
        /// Opens the refresh exchange through ExecuteServerOperation; the actual load is done by
        /// the internal refresh command.
        /// </summary>
        public ExceptionHandleRelayCommand RefreshFileFromServerCmd { get; private set; }

        private void RefreshFileFromServer()
        {
            string message;
            if (_deletedFileHelper.IsLocalProjectDeleted(out message, true))
                return;

            using (var connectionPolicy = new ConnectPolicy(ProjectManager.Instance))
            {
                ExecuteServerOperation(false, _refreshLocalDbFromServerInternalCommand);
            }
        }

        private bool CanSaveFileToServer()
        {
            if (CurrentProject == null)
                return false;

            return CurrentProject.IsOpened && CurrentProject.IsLocalProject && !ProjectManager.Instance.IsTempProjectOpened;
        }

        public ExceptionHandleRelayCommand SaveFileToServerCmd { get; private set; }

        /// <summary>
        /// Any collection with unsaved in-memory changes blocks the save; the user gets an info
        /// message and nothing is sent.
        /// </summary>
        private void SaveFileToServer()
        {
            string message;
            if (_deletedFileHelper.IsLocalProjectDeleted(out message, true))
                return;

            if (ModelCollections.Any(coll => coll.HasChanges))
            {
                MsgSender.Info(Resources.HasChangesInfo, null);
                return;
            }
            using (var connectionPolicy = new ConnectPolicy(ProjectManager.Instance))
            {
                ExecuteServerOperation(true, _saveLocalDbToServerInternalCommand);
            }
        }

        private bool CanShowChangeLog()
        {
            return CurrentProject != null && CurrentProject.IsLocalProject;
        }

        public ExceptionHandleRelayCommand ShowLocalChangeLogCmd { get; private set; }

        /// <summary>
        /// Writes the added, modified and deleted descriptions to a temp text file, one per line,
        /// with a blank line after the first two sections. A null section is skipped. The file is
        /// then opened with the shell.
        /// </summary>
        private void ShowChangeLog()
        {
            string message;
            if (_deletedFileHelper.IsLocalProjectDeleted(out message, true))
                return;


            // The file name holds the project name and a timestamp to the second, so a second call
            // within the same second overwrites the earlier file through StreamWriter.
            var newFile = Path.Combine(Path.GetTempPath(),
                String.Format("Журнал изменений проекта {0} {1:dd-MM-yyyy HH-mm-ss}.txt",
                    CurrentProject.Model.Project.Name, DateTime.Now));

            using (var connectionPolicy = new ConnectPolicy(ProjectManager.Instance))
            {
                var desc = CreateInitedLogDescription();

                using (var stream = new StreamWriter(newFile))
                {
                    if (desc.AddedObjectsDescription != null)
                    {
                        foreach (string addedDescription in desc.AddedObjectsDescription)
                        {
                            stream.Write(addedDescription);
                            stream.Write(Environment.NewLine);
                        }
                        stream.Write(Environment.NewLine);
                    }

                    if (desc.ModifiedObjectsDescription != null)
                    {
                        foreach (string updatedDescription in desc.ModifiedObjectsDescription)
                        {
                            stream.Write(updatedDescription);
                            stream.Write(Environment.NewLine);
                        }
                        stream.Write(Environment.NewLine);
                    }

                    if (desc.DeletedObjectsDescription != null)
                    {
                        foreach (string deletedDescription in desc.DeletedObjectsDescription)
                        {
                            stream.Write(deletedDescription);
                            stream.Write(Environment.NewLine);
                        }
                    }
                }
            }

            // UseShellExecute lets the operating system open the .txt file with its associated
            // program.
            Process.Start(new ProcessStartInfo(newFile) { UseShellExecute = true });
        }

        /// <summary>
        /// Unlinks the local project from the server: it resets the local project GUIDs and marks
        /// the link info deleted. After this, CanRefreshFileFromServer returns false.
        /// </summary>
        public void DeleteLocalPrjLinkToServer()
        {
            using (var connectionPolicy = new ConnectPolicy(ProjectManager.Instance))
            {
                CurrentProject.ResetLocalProjectGuids();
                LinkInfoHelper.MarkLinkInfoAsDeleted();
            }
        }

        public event Action<bool, ServerProjectLinkInfoRecord> SaveOrRefreshCommandInvoked
        {
            add { _saveOrRefreshCommandInvoked.AddSubscriber(value); }
            remove { _saveOrRefreshCommandInvoked.RemoveSubscriber(value); }
        }

        /// <summary>
        /// Each internal command reuses the CanExecute predicate of its public command.
        /// </summary>
        public LocalWithServerWorkCommandsHolder()
        {
            RefreshFileFromServerCmd = new ExceptionHandleRelayCommand(RefreshFileFromServer, CanRefreshFileFromServer);
            SaveFileToServerCmd = new ExceptionHandleRelayCommand(SaveFileToServer, CanSaveFileToServer);
            ShowLocalChangeLogCmd = new ExceptionHandleRelayCommand(ShowChangeLog, CanShowChangeLog);
            _refreshLocalDbFromServerInternalCommand = new ExceptionHandleRelayCommand(RefreshLocalDbFromServerInternal,
                CanRefreshFileFromServer);
            _saveLocalDbToServerInternalCommand = new ExceptionHandleRelayCommand(SaveLocalDbToServerInternal,
                CanSaveFileToServer);
        }

        private readonly RelayCommand _refreshLocalDbFromServerInternalCommand;
        private readonly RelayCommand _saveLocalDbToServerInternalCommand;
        /// <summary>
        /// Its IsLocalProjectDeleted(out message, true) guards most entry points; a true result
        /// aborts the operation.
        /// </summary>
        private DeletedFileSaveHelper _deletedFileHelper = new DeletedFileSaveHelper();
    }
}
