/*
 * Supplies open and close commands for a server database, wrapped in ExceptionHandleRelayCommand,
 * and registers for OpenServerProjectMessage so a project can be opened by connection and project
 * ids. Opening gets a connection from MsgSender.SelectConnection, tests it, opens it through the
 * ProjectManager singleton and, on success, force-opens the projects view. Closing first saves the
 * current project, and only if that succeeds closes the current source and makes the first listed
 * source current.
 */
using System;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Locator;
using Geolog.Views;

using Options.Other.Connections;

namespace Geolog.ViewModels.Helpers
{
    public sealed class ServerConnectionsCommandsHolder
    {
         
        private static MainVM MainVM
        {
            get { return VMLocator.GlobalStatic.MainVM; }
        }

        private static GeoModelVM ModelVM => VMLocator.ModelStatic;

        private void CloseServerDb()
        {
            if (!ProjectManager.Instance.SaveCurrentProject())
                return;

            ProjectManager.Instance.CloseCurrentSource();
            ProjectManager.Instance.SetFirstSourceFromListCurrent();
        }
        /// <summary>
        /// Closing is enabled only when a current source exists and is opened and no project is
        /// open in the model.
        /// </summary>
        private bool CanCloseServerDb()
        {
            return ProjectManager.Instance.CurrentSource != null &&
                   ProjectManager.Instance.CurrentSource.IsOpened && !ModelVM.IsProjectOpened;
        }

        


        private void OpenServerDb()
        {
            var conn = MsgSender.SelectConnection();
            // A null connection or a failed connection test ends the command without further
            // steps.
            if (conn == null)
                return;

            if (!conn.TestSqlServerConnection())
                return;

            if (ProjectManager.Instance.OpenServerDb(conn))
                MainVM.OpenView(ViewType.ProjectsView, forceClose: true);
        }

        public RelayCommand CloseServerDbCmd { get; private set; }
        public RelayCommand OpenServerDbCmd { get; private set; }

        public ServerConnectionsCommandsHolder()
        {
            OpenServerDbCmd = new ExceptionHandleRelayCommand(OpenServerDb);
            CloseServerDbCmd = new ExceptionHandleRelayCommand(CloseServerDb, CanCloseServerDb);
            
            // The handler passes OpenServerProject's result to the message's callback; the
            // registration is tied to this instance.
            Messenger.Default.Register<OpenServerProjectMessage>(this,
                msg => msg.Callback(OpenServerProject(msg.ConnectionId, msg.ProjectId)));
        }

        /// <summary>
        /// Same as OpenServerProject but takes a Connection object instead of a connection id.
        /// </summary>
        internal bool OpenServerProjectExt(Connection conn, Guid projectId)
        {
            return ProjectManager.Instance.OpenServerProjectExt(conn, projectId);
        }

        public bool OpenServerProject(Guid connectionId, Guid projectId)
        {
            return ProjectManager.Instance.OpenServerProject(connectionId, projectId);
        }
    }
}
