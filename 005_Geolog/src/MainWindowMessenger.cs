/*
 * Connects view-model requests to WPF windows and dialogs: RegisterMessages subscribes the main
 * window, as recipient, to many message types on the MvvmLight default Messenger. Each handler
 * builds a window owned by the currently active window, shows it modally and hands the outcome
 * back through the message's callback, so the sender never touches WPF types. RegisterMessages
 * must run before view models send these messages, and UnRegisterMessages detaches everything
 * registered for that window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.ImportHelpers;
using Geolog.ViewModels.Locator;
using Geolog.Views.GroupReport;
using Geolog.Windows;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.GroupReport;
using Geolog.ViewModels;
using Geolog.ViewModels.Common;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Probes;
using Microsoft.Win32;

namespace Geolog
{
    /// <summary>
    /// Перечень обработки сообщений, поступающих в главное окно,
    /// реализующих взаимодействие с окнами и другими "представителями" WPF объектов.
    /// Позволяет отделить код от тела главного окна.
    /// </summary>
    static class MainWindowMessenger
    {
        /// <summary>
        /// Every registration passes the main window as recipient, which lets UnRegisterMessages
        /// remove them all at once; most pass false as the final Register argument.
        /// </summary>
        public static void RegisterMessages(MainWindow mainWindow)
        {
            // Два состояния курсора. Может вызываться в разных потоках.
            Messenger.Default.Register<BusyStateMessage>(mainWindow, msg =>
            {
                // A null cursor clears the override, so Mouse.OverrideCursor is either the wait
                // cursor or removed.
                var newCursor = msg.IsBusy ? Cursors.Wait : null;
                System.Action apply = () =>
                {
                    // Assigning only on a real change avoids a redundant command requery when
                    // several busy messages with the same state arrive in a row.
                    if (Mouse.OverrideCursor != newCursor)
                    {
                        // The requery is queued on the main window's dispatcher, which this code
                        // always runs on.
                        Mouse.OverrideCursor = newCursor;
                        // Немедленное обновление состояния. Однако, получается часто и не всегда: где-то остается старый курсор.
                        mainWindow.Dispatcher.BeginInvoke(DispatcherPriority.Input, new System.Action(CommandManager.InvalidateRequerySuggested));
                    }
                };
                // Off the UI thread the update is queued with BeginInvoke rather than Invoke, so
                // the sending thread is not blocked waiting for the dispatcher.
                if (mainWindow.Dispatcher.CheckAccess())
                    apply();
                else
                    mainWindow.Dispatcher.BeginInvoke(apply);
            }, false);

            // Запрос на показ диалоговых окон.
            Messenger.Default.Register<InfoMsgBox>(mainWindow, msg => new MessageBoxWnd(msg.Message, msg.Caption, MessageBoxButton.OK, MessageBoxWndIcon.Info) 
                                                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) }.ShowDialog(), false);

            // The three plain boxes differ only in icon; each shows OK only and returns nothing to
            // the sender.
            Messenger.Default.Register<WarningMsgBox>(mainWindow, msg => new MessageBoxWnd(msg.Message, msg.Caption, MessageBoxButton.OK, MessageBoxWndIcon.Warning)
                                                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) }.ShowDialog(), false);

            Messenger.Default.Register<ErrorMsgBox>(mainWindow, msg => new MessageBoxWnd(msg.Message, msg.Caption, MessageBoxButton.OK, MessageBoxWndIcon.Error)
                                                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) }.ShowDialog(), false);

            // Reported exceptions reuse the same box as the fatal-error path but without shutting
            // the application down.
            Messenger.Default.Register<ExceptionMsgBox>(mainWindow, msg => new UnhandleExceptionMessageBox(msg.Exception, msg.Caption, msg.Message)
                                                                { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) }.ShowDialog(), false);

            // A Yes/No question that always reports a plain bool to the callback.
            Messenger.Default.Register<QuestionMsgBox>(mainWindow, msg =>
            {
                var wnd = new MessageBoxWnd(msg.Message, msg.Caption, MessageBoxButton.YesNo, MessageBoxWndIcon.Question)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                wnd.ShowDialog();
                // A null Result, for example when the window is closed without a button, is
                // reported as false, the same as No.
                msg.Callback(wnd.Result ?? false);
            }, false);

            // Unlike the Yes/No case, Result goes to the callback unchanged, so a null can reach
            // the sender as a distinct third outcome.
            Messenger.Default.Register<CancellableQuestionMsgBox>(mainWindow, msg =>
            {
                var wnd = new MessageBoxWnd(msg.Message, msg.Caption, MessageBoxButton.YesNoCancel, MessageBoxWndIcon.Question)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                wnd.ShowDialog();
                msg.Callback(wnd.Result);
            }, false);

            // CheckFileExists and CheckPathExists make the dialog itself reject names of files
            // that are not there.
            Messenger.Default.Register<OpenFileDialogMessage>(mainWindow, msg =>
            {
                var dlg = new OpenFileDialog
                {
                    Title = msg.Title, Filter = msg.Filter, InitialDirectory = msg.InitialDirectory,
                    Multiselect = msg.Multiselect, CheckFileExists = true, CheckPathExists = true
                };
                var result = dlg.ShowDialog() == true;
                // Multiselect decides which callback fires: FileNames gets the array, Callback
                // gets a single name; either gets null on cancel.
                if (msg.Multiselect)
                    msg.FileNames(result ? dlg.FileNames : null);
                else
                    msg.Callback(result ? dlg.FileName : null);
            }, false);

            // On cancel the callback receives null, so a null file name means the user chose
            // nothing.
            Messenger.Default.Register<SaveFileDialogMessage>(mainWindow, msg =>
            {
                var dlg = new SaveFileDialog
                {
                    Title = msg.Title, Filter = msg.Filter,
                    DefaultExt = msg.DefaultExt, FileName = msg.FileName, InitialDirectory = msg.InitialDirectory,
                    OverwritePrompt = msg.OverwritePrompt, CheckPathExists = true
                };
                var result = dlg.ShowDialog() == true;
                msg.Callback(result ? dlg.FileName : null);
            }, false);

            // Whatever FolderBrowserWnd.Show returns is forwarded as is to the callback.
            Messenger.Default.Register<FolderBrowserWndMessage>(mainWindow, msg => msg.Callback(FolderBrowserWnd.Show(msg.SelectedPath, msg.Description)), false);

            // The same profiles object is passed to the window and then updated by SaveData, so
            // LastConnection must be read only after SaveData has run.
            Messenger.Default.Register<SelectConnectionMessage>(mainWindow, msg =>
            {
                var profiles = VMLocator.GlobalStatic.Options.Other.ConnectProfiles;

                var wnd = new ConnectToServerWnd(profiles)
                          {
                              Owner = ApplicationExtensions.GetActiveWindow(Application.Current)
                          };
                // Any result other than true, including null, counts as cancel and yields a null
                // connection.
                if (wnd.ShowDialog() != true)
                    msg.Callback(null);
                else
                {
                    wnd.SaveData(profiles);
                    msg.Callback(profiles.LastConnection);
                }
            }, false);

            Messenger.Default.Register<SelectProjectMessage>(mainWindow, msg =>
            {
                // The project list is taken from the source ProjectManager currently holds.
                var wnd = new SelectProjectWnd(ProjectManager.Instance.CurrentSource)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                if (wnd.ShowDialog() != true)
                    msg.Callback(null);
                else
                    msg.Callback(wnd.SelectedProject);
            }, false);

            // The About window returns nothing and the message has no callback.
            Messenger.Default.Register<AboutWndMessage>(mainWindow, msg => new AboutWnd
                                                            { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) }.ShowDialog(), false);

            // Modal-dialog messages pass the sender's view model to the view and return it, with a
            // bool result where null becomes false, so the sender reads edits from the same
            // object.
            Messenger.Default.Register<ModalDialogMessage<ChangeGeoLayersIgeDialogVM>>(mainWindow, msg =>
            {
                var dlg = new Views.Ige.ChangeGeoLayersIgeDialogView(msg.ViewModel)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                msg.Callback(dlg.ShowDialog() ?? false, msg.ViewModel);
            }, false);

            Messenger.Default.Register<ModalDialogMessage<RecalcLaboratoryDataDialogVM>>(mainWindow, msg =>
            {
                var dlg = new Views.Probes.RecalcLaboratoryDataDialogView(msg.ViewModel)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                msg.Callback(dlg.ShowDialog() ?? false, msg.ViewModel);
            }, false);

            Messenger.Default.Register<SaveConflictsResolverMessage>(mainWindow, msg =>
            {
                // The three conflict collections from the message are wrapped in a new view model;
                // only the bool result goes back.
                var dlg = new SaveConflictsResolverWnd(new SaveConflictsResolverVM
                                                           (
                                                             msg.ObjectVersionConflicts,
                                                             msg.DeletedObjectsConflicts,
                                                             msg.SavingObjectsConflicts
                                                           )
                                                       )
                          { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };

                msg.Callback(dlg.ShowDialog() ?? false);

            }, false);

            // No callback: the exchange window does its work through the supplied view model and
            // its dialog result is ignored.
            Messenger.Default.Register<ExchangeLocalDataWithServerMessage>(mainWindow, msg =>
            {
                new ExchangeLocalDataWithServerWnd(msg.IsSaveOperation, msg.ViewModel) 
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) }.ShowDialog();
            }, false);

            // Both import windows work on the import view model from the message and report only
            // whether the dialog ended with true.
            Messenger.Default.Register<ImportExperimentsWndMessage>(mainWindow, msg =>
            {
                var dlg = new ImportExperimentsWnd(msg.ImportDataVm)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                msg.Callback(dlg.ShowDialog() ?? false);

            }, false);

            Messenger.Default.Register<ImportHolesWndMessage>(mainWindow, msg =>
            {
                var dlg = new ImportHolesWnd(msg.ImportDataVm)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                msg.Callback(dlg.ShowDialog() ?? false);

            }, false);

            // This registration omits the trailing false argument, so Register uses its default
            // for that parameter.
            Messenger.Default.Register<ModalDialogMessage<XmlImportErrorsResolverVM>>(mainWindow, msg =>
            {
                var dlg = new XmlImportErrorsResolverWnd(msg.ViewModel) { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                // GetValueOrDefault turns a null dialog result into false, the same as the ??
                // false used elsewhere.
                msg.Callback(dlg.ShowDialog().GetValueOrDefault(), msg.ViewModel);
            });

            Messenger.Default.Register<ImportLabDataConflictsMessage>(mainWindow, msg =>
            {
                // The conflict report is passed as ready text; the callback gets the user's bool
                // decision.
                var dlg = new ImportLabDataConflictsWnd(msg.ConflictsText)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                msg.Callback(dlg.ShowDialog() ?? false);
            }, false);

            Messenger.Default.Register<ModalDialogMessage<CopyExperimentsVm>>(mainWindow, msg =>
            {
                // The copy-experiments view model drives source probe selection and is returned
                // with the result.
                var dlg = new SelectSourceProbeWnd(msg.ViewModel)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                msg.Callback(dlg.ShowDialog() ?? false, msg.ViewModel);
            }, false);

            Messenger.Default.Register<ModalDialogMessage<ProbesToLayersVm>>(mainWindow, msg =>
            {
                // IgeSelectWnd has no view-model constructor, so the view model is set through
                // LayersViewModel in the initializer.
                var dlg = new IgeSelectWnd()
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current), LayersViewModel = msg.ViewModel };
                bool result = dlg.ShowDialog() ?? false;
                msg.Callback(result, msg.ViewModel);
            }, false);

            Messenger.Default.Register<ModalDialogMessage<GroupReportDialogViewModel>>(mainWindow, msg =>
            {
                // Sender is unboxed to Views.ViewType, so this message must be sent with a
                // ViewType value as its sender.
                var view = (Views.ViewType)msg.Sender;
                // For any view other than Site the handler returns without invoking the callback,
                // so the sender gets no answer at all.
                if(view != Views.ViewType.Site)
                    return;

                // Type must be set before SetReportList, and both before the view is built, so the
                // dialog opens with the report list for that view.
                msg.ViewModel.Type = view;
                msg.ViewModel.SetReportList();
                var dlg = new GroupReportDialogView(msg.ViewModel)
                    { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                var result = dlg.ShowDialog();
                msg.Callback(result ?? false, msg.ViewModel);
            }, false);
        }

        /// <summary>
        /// Unregister with only the recipient removes that window's handlers for every message type
        /// registered above.
        /// </summary>
        public static void UnRegisterMessages(MainWindow mainWindow)
        {
            Messenger.Default.Unregister(mainWindow);
        }
    }
}
