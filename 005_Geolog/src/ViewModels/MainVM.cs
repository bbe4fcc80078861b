/*
 * View model for the main window: it exposes the window caption, the navigator and report view
 * models, and commands for opening views, the help page, the about dialog and a list of loaded
 * modules. The window handles the OnOpenView and OnCloseView events to open and close views, and
 * dialogs are requested through the MVVM Light messenger. The project properties read
 * ProjectManager state directly and are re-announced together whenever ProjectManager reports a
 * change in its project list. When the group report dialog is confirmed, its callback sends the
 * selection to either the DOCX or the RDL report generator.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GeoDal;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
// ReSharper disable ExplicitCallerInfoArgument

using Geolog.ViewModels.GroupReport;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Projects;
using Geolog.ViewModels.Reports;
using Geolog.ViewModels.ViewNavigator;
using Geolog.Views;

namespace Geolog.ViewModels
{
    public sealed class MainVM : ObservableObject
    {
        // ReSharper disable once InconsistentNaming
        private const string RelativeReferencePath = @"Help\geolog\index.html";

        /// <summary>
        /// Absolute path of the help index, resolved against the application base directory rather
        /// than the working directory.
        /// </summary>
        private readonly string _referencePath;

        public string Caption
        {
            get
            {
                // Example: with no open project the caption is just the program name; with a
                // project named Site A it becomes "<program name> - Site A". Bindings see a new
                // caption only after RaiseAppCaptionChanged is called.
                string titlePrefix = ApplicationDetails.Instance.ProgramName;
                ProjectVM project = VMLocator.ModelStatic.CurrentProjectVM;
                if (project is null)
                {
                    return titlePrefix;
                }

                return titlePrefix + " - " + project.Name;
            }
        }

        #region Navigation (элементы привязанны к главному окну для доступа к главной странице, к виду).
        public ViewNavigatorVM NavigatorVM { get; private set; }
        #endregion

        #region Reports
        public ReportsVM ReportsVM { get; private set; }
        public DocxReportsVM DocxReportsVM { get; private set; }
        #endregion

        #region OpenViewCmd

        public RelayCommand<ViewType> OpenViewCmd { get; private set; }

        public RelayCommand OpenReferenceCmd { get; private set; }
        public RelayCommand AboutDialogCmd { get; private set; }
        public RelayCommand AboutLoadedModulesCmd { get; private set; }

        #endregion

        public MainVM()
        {
            // OpenViewCmd is guarded by CanOpenView, and OpenReferenceCmd is enabled only while
            // the help file exists on disk.
            OpenViewCmd = new RelayCommand<ViewType>(OpenViewFromCmd, CanOpenView);
            OpenReferenceCmd = new RelayCommand(OpenReference, CanOpenReference);
            AboutDialogCmd = new RelayCommand(OpenAboutWnd);
            AboutLoadedModulesCmd = new RelayCommand(OpenLoadedModulesListWnd);

            NavigatorVM = new ViewNavigatorVM();
            ReportsVM = new ReportsVM();
            DocxReportsVM = new DocxReportsVM();
            _referencePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RelativeReferencePath);

            // Every change to ProjectManager's project list re-raises the four project properties,
            // since none of them is stored here.
            ProjectManager.Instance.ProjectListChanged += OnChangedOpenProjectList;
            GroupReportCommand = new RelayCommand<object>(ShowGroupReportDialog, IsProjectOpened);
        }

        private void OnChangedOpenProjectList()
        {
            RaisePropertyChanged(() => OpenProjectsList);
            RaisePropertyChanged(() => CurrentProject);
            RaisePropertyChanged(() => OpenProjectsCount);
            RaisePropertyChanged(() => CanChangeCurrentProject);
        }

        public bool IsTopMostWnd
        {
            get => VMLocator.GlobalStatic.Options.App.TopMostWnd;
            set => VMLocator.GlobalStatic.Options.App.TopMostWnd = value;
        }

        public void RaiseAppCaptionChanged()
        {
            RaisePropertyChanged(() => Caption);
        }

        #region OnOpenView
        public event Action<ViewType, bool> OnOpenView;
        private bool CanOpenView(ViewType viewType)
        {
            // Because && binds tighter than ||, the blank view and the UI options view can always
            // be opened, and any other view needs both a source and a project open.
            return viewType == ViewType.BlankView ||
                   viewType == ViewType.UiOptionsView ||
                   NavigatorVM.IsSourceOpened && NavigatorVM.IsProjectOpened;
        }
        public event Action<ViewType> OnCloseView;

        /// <summary>
        /// With forceClose the view is closed first, so that it opens anew.
        /// </summary>
        public void OpenView(ViewType view, bool isSelected = true, bool forceClose = false)
        {
            // Close is raised before open, so a handler that removes the view on close and creates
            // it on open ends up with a fresh instance.
            if (forceClose)
                OnCloseView?.Invoke(view);
            OnOpenView?.Invoke(view, isSelected);
        }

         /// <summary>
         /// The command path always selects the opened view and never force-closes it first.
         /// </summary>
         private void OpenViewFromCmd(ViewType view)
        {
            OnOpenView?.Invoke(view, true);
        }
        #endregion
        #region HELP
        private void OpenReference()
        {
            // UseShellExecute hands the HTML file to the shell, which opens it with the associated
            // program.
            Process.Start(new ProcessStartInfo(_referencePath) { UseShellExecute = true });
        }

        private bool CanOpenReference()
        {
            return File.Exists(_referencePath);
        }

        private static void OpenAboutWnd()
        {
            // The null payload only signals the request; the listener for AboutWndMessage shows
            // the window.
            Messenger.Default.Send<AboutWndMessage>(null);
        }

        private static void OpenLoadedModulesListWnd()
        {
            try
            {
                var finder = new LoadedModulesFinder();
                List<string> references = finder.GetList();
                // The CSV is written to the reports build folder taken from options, and
                // FileMode.Create overwrites any LoadedModules.csv already there.
                string filePath = VMLocator.GlobalStatic.Options.App.ReportsBuildFolderPath + "\\LoadedModules.csv";
                using (var xwr = new FileStream(filePath, FileMode.Create))
                {
                    foreach (string reference in references)
                    {
                        // Each module entry is encoded as UTF-8 and written as one line ending in
                        // "\n".
                        Byte[] info = new UTF8Encoding(true).GetBytes(reference + "\n");
                        xwr.Write(info, 0, info.Length);
                    } 
                    xwr.Flush();
                }
                // After the stream is closed, the file is opened through the shell with its
                // associated program.
                Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // Any failure while listing, writing or opening is shown to the user as an error
                // message instead of propagating.
                MsgSender.Error(ex.Message, null);
            }
        }
        #endregion

        #region Projects
        /// <summary>
        /// Switching projects is allowed only when at least one source is buffered and
        /// VMLocator.AppRunMode is true.
        /// </summary>
        public bool CanChangeCurrentProject => ProjectManager.Instance.SourceBuffer.Count > 0 &&
                                               VMLocator.AppRunMode;
        public GeoModelHolder CurrentProject => ProjectManager.Instance.CurrentSource;
        /// <summary>
        /// Example: with three buffered sources, the text is the fixed label followed by "3".
        /// </summary>
        public string OpenProjectsCount => "Активно проектов: " + Convert.ToString(ProjectManager.Instance.SourceBuffer.Count);

        public IEnumerable<GeoModelHolder> OpenProjectsList
        {
            get
            {
                // The current source comes first, followed by every other buffered source in the
                // buffer's enumeration order.
                List<GeoModelHolder> returnValue = new List<GeoModelHolder>();
                GeoModelHolder currentSource = ProjectManager.Instance.CurrentSource;
                if (currentSource != null)
                {
                    returnValue.Add(currentSource);
                }

                foreach (KeyValuePair<string, SourceInfo> source in ProjectManager.Instance.SourceBuffer)
                {
                    // Reference comparison skips the current source so it is not listed twice;
                    // when there is no current source, every buffered source is added.
                    if (!ReferenceEquals(source.Value.Source, ProjectManager.Instance.CurrentSource))
                    {
                        returnValue.Add(source.Value.Source);
                    }
                }

                return returnValue;
            }
        }
        #endregion //Projects        

        #region GroupReportCommand
        public RelayCommand<object> GroupReportCommand { get; private set; }

        private void ShowGroupReportDialog(object invocator)
        {
            // The invocator is sent along with the new dialog model and the callback, so the
            // message receiver can show the dialog and report the result back.
            var pattern = new ModalDialogMessage<GroupReportDialogViewModel>(new GroupReportDialogViewModel(), GroupReportDialogCallback, invocator);
            Messenger.Default.Send(pattern);
        }

        private void GroupReportDialogCallback(bool confirmed, GroupReportDialogViewModel dialogVm)
        {
            // Nothing happens on cancel. On confirm, the dialog's settings are saved before its
            // selected templates are read.
            if (confirmed)
            {
                dialogVm.SaveChanges();
                var selectedObjects = dialogVm.GetTemplates();
                // DOCX mode is checked first, so if both modes are set only the DOCX report is
                // produced; if neither is set, no report is created.
                if (dialogVm.IsDocxMode)
                {
                    // The whole-collection flag is true only when the dialog's Type is
                    // AppOptionsView.
                    DocxReportsVM.GenerateReportFromAllCol = dialogVm.Type == ViewType.AppOptionsView;
                    
                    DocxReportsVM.CreateReport(selectedObjects);
                }
                else if (dialogVm.IsRdlMode)
                {
                    ReportsVM.GenerateReportFromAllCol = dialogVm.Type == ViewType.AppOptionsView;
                    // The forms generator is used only for a single workbook with Excel selected;
                    // for example, one workbook with another format chosen gives false.
                    var useFormsGen = dialogVm.OneWorkbook && dialogVm.IsExcelSelected;
                    ReportsVM.CreateGroupReport(selectedObjects, useFormsGen);
                }
            }
        }

        /// <summary>
        /// The command parameter is ignored, and availability depends only on whether a project is
        /// open.
        /// </summary>
        private bool IsProjectOpened(object obj)
        {
            return VMLocator.ModelStatic.IsProjectOpened;
        }
        #endregion
    }
}
