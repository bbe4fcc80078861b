/*
 * Exposes WPF relay commands for a drawing host. Two of the paths carry data out through events.
 * The plan-paste command raises PasteHolesToPlanCmd with the holes selected in the open project.
 * The connect commands build a ConnectInfo for a local file or a server project and raise
 * ConnectPrjToPipeLineCmd. All inputs are read at call time from VMLocator.ModelStatic and
 * ProjectManager.Instance, and there is no state of its own beyond the commands and events.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.ViewModels.Locator;
using Sybedor;
using Options.Other.Connections;
using Geolog.ViewModels.Holes;
using Geolog.Properties;
using Geolog.Helpers;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers.Messages;

namespace Geolog.ViewModels
{
    /// <summary>
    /// Для акада
    /// </summary>
    public sealed class AcadVM
    {
        public RelayCommand PasteHolesFromModelToPlanCmd { get; private set; }

        public RelayCommand ConnectFileCommand { get; private set; }
        public RelayCommand ConnectFServerProjectCommand { get; private set; }

        public event Action<IEnumerable<HoleVM>> PasteHolesToPlanCmd;
        public event Action<ConnectInfo> ConnectPrjToPipeLineCmd;

        public AcadVM()
        {
            ConnectFileCommand = new RelayCommand(ConnectFile);
            ConnectFServerProjectCommand = new RelayCommand(ConnectServerProject, CanConnectServerProject);

            PasteHolesFromModelToPlanCmd = new RelayCommand(PasteHolesFromModelToPlan, CanPasteHolesFromModelToPlan);
            PasteHolesFromModelToProfileCmd = new RelayCommand(PasteHolesFromModelToProfile, CanPasteHolesFromModelToProfile);
            ShowHolesOnDwgCmd = new RelayCommand(ShowHolesOnDwg, CanShowHolesOnDwg);
            RefreshModelCmd = new RelayCommand(RefreshModel, CanRefreshModel);
            ShowHoleSchemeCmd = new RelayCommand(ShowHoleScheme, CanShowHoleScheme);
            HoleCoordsFromDwgToModelCmd = new RelayCommand(HoleCoordsFromDwgToModel, CanHoleCoordsFromDwgToModel);
            HoleYCoordFromDwgToModelCmd = new RelayCommand(HoleYCoordFromDwgToModel, CanHoleYCoordFromDwgToModelCmd);
        }

        private void PasteHolesFromModelToPlan()
        {
            // Passes the live Selected collection. When this runs through the command,
            // CanPasteHolesFromModelToPlan has already required an open project and a non-empty
            // selection.
            PasteHolesToPlanCmd?.Invoke(VMLocator.ModelStatic.ProjectData.HoleCollectionVM.SelectionData.Selected);
        }


        private void ConnectFile()
        {
            // Without a subscriber the file dialog is never requested, so nothing is shown to the
            // user.
            if (ConnectPrjToPipeLineCmd != null)
            {
                string filePath = null;
                var msg = new OpenFileDialogMessage
                {
                    Title = Resources.OpenProject,
                    Filter = Resources.GeologFileFilter,
                    InitialDirectory = null,
                    Callback = result =>
                    {
                        filePath = result;
                    }
                };

                Messenger.Default.Send(msg);

                // A cancelled dialog leaves filePath null or empty, and the method stops before
                // any ConnectInfo is built.
                if (string.IsNullOrEmpty(filePath)) return;

                var info = new ConnectInfo(filePath);
                ConnectPrjToPipeLineCmd.Invoke(info);
            }
        }

        private void ConnectServerProject()
        {
            if (ConnectPrjToPipeLineCmd != null)
            {
                // Three guards must all pass before anything is raised: the current source is a
                // server database, its saved connection Guid is set, and that Guid still resolves
                // to a profile in the options.
                if (!ProjectManager.Instance.CurrentSource.IsServerDb) return;
                if (ProjectManager.Instance.Connection == Guid.Empty) return;
                var connection = VMLocator.GlobalStatic.Options.Other.ConnectProfiles.GetConnection(ProjectManager.Instance.Connection);
                if (connection == null) return;

                // The as-cast yields null when nothing, or something other than a ProjectVM, is
                // current; the user is then told to pick a project instead.
                var itm = VMLocator.ModelStatic.SharedData.ProjectCollectionVM.Current as Projects.ProjectVM;
                if (itm != null)
                {
                    // The ConnectInfo combines the server connection profile with the selected
                    // project's Guid and name.
                    var pipeName = new ConnectInfo(new ConnectInfo.ServerPrjInfo(connection)
                    {
                        ProjectGuid = itm.Guid,
                        ProjectName = itm.Name
                    });

                    ConnectPrjToPipeLineCmd.Invoke(pipeName);
                }
                else
                {
                    MsgSender.Info("Для подключения выберите соотв.проект в списке базы данных!");
                }
            }
        }

        private bool CanConnectServerProject()
        {
            // CurrentSource is null-checked first, because the && short-circuit keeps IsServerDb
            // from being read on a missing source.
            return ProjectManager.Instance.CurrentSource != null &&
                ProjectManager.Instance.CurrentSource.IsServerDb &&
                VMLocator.ModelStatic.SharedData.ProjectCollectionVM.HasSingleSelection;
        }

        private bool CanPasteHolesFromModelToPlan()
        {
            // IsProjectOpened is tested first, so ProjectData's selection is only read while a
            // project is open.
            return VMLocator.ModelStatic.IsProjectOpened &&
                VMLocator.ModelStatic.ProjectData.HoleCollectionVM.SelectionData.HasSelection;
        }

        public RelayCommand PasteHolesFromModelToProfileCmd { get; private set; }

        private void PasteHolesFromModelToProfile()
        {
        }

        private bool CanPasteHolesFromModelToProfile()
        {
            return true;
        }

        public RelayCommand ShowHolesOnDwgCmd { get; private set; }

        private void ShowHolesOnDwg()
        {

        }

        private bool CanShowHolesOnDwg()
        {
            return true;
        }

        public RelayCommand RefreshModelCmd { get; private set; }

        private void RefreshModel()
        {

        }

        private bool CanRefreshModel()
        {
            return true;
        }

        public RelayCommand ShowHoleSchemeCmd { get; private set; }

        private void ShowHoleScheme()
        {

        }

        private bool CanShowHoleScheme()
        {
            return true;
        }



        public RelayCommand HoleCoordsFromDwgToModelCmd { get; private set; }

        private void HoleCoordsFromDwgToModel()
        {

        }

        private bool CanHoleCoordsFromDwgToModel()
        {
            return true;
        }


        public RelayCommand HoleYCoordFromDwgToModelCmd { get; private set; }

        private void HoleYCoordFromDwgToModel()
        {

        }

        private bool CanHoleYCoordFromDwgToModelCmd()
        {
            return true;
        }
    }
}
