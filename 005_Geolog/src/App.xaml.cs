using System;
using System.Diagnostics;
using System.Reflection;
using System.Timers;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Logs;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog
{
    /// <summary>
    /// Основная программа приложения. Реализует программную линию запуска и закрытия приложения. 
    /// В её задачи входит отлов исключений, инициализация, запуск различных вспомогательных объектов
    /// </summary>
    public sealed partial class App
    {
        /// <summary>
        /// False by default, so a plain startup shows the splash, parses the arguments and opens
        /// the main window; an external host sets it to true before OnStartup.
        /// </summary>
        private static bool _externalRunMode;
        private static bool _externalQuitAppMode;

        /// <summary>
        /// Обработка еще остающихся, но необработанных исключений. 
        /// Как правило, приводит к закрытию приложения и завершению работы с БД
        /// </summary>
        public void ShowUnhandleErrorMessageAndExit(Exception ex)
        {
            // The dialog blocks until closed. Binding errors are saved only after that, and then
            // the application shuts down with exit code -1.
            new UnhandleExceptionMessageBox(ex, null, null)
                { Owner = ApplicationExtensions.GetActiveWindow(Current) }.ShowDialog();

            DebugBindingErrorListener.Instance.Save();
            /* Неловкость. Вызов Current.Shutdown не обеспечивает нормального закрытия приложения.
             * А если закрывать форму (окно) в методе MainWindow_Closing (штатной ситуацией),
             * то придется вмешиваться в это закрытие, что не всегда оправдано, так как 
             * оно может вызываться из разных точек. Как варант, можно управлять этим, например,
             * через App.IsExternalApplicationExit = true/false, но эта логика уносит нас в "тину": 
             * "а если самоубьется form.Show(), ..." и т.д., поэтому мы используем тяжелый путь
             * завершения приложения
             */
            Current.Shutdown(-1);
        }

        #region Перехват необработанных исключений

        /// <summary>
        /// Marking the exception handled keeps WPF from terminating at once, so the report can be
        /// shown before the explicit shutdown.
        /// </summary>
        private void AppDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // В любом случае находимся в ожидании закрытия приложения.
            e.Handled = true;
            ShowUnhandleErrorMessageAndExit(e.Exception);
        }

        #endregion // Перехват необработанных исключений

        #region Загрузка

        /// <summary>
        /// Отображение заставки при загрузке приложения.
        /// </summary>
        private void ShowSplashScreen()
        {
            // The image path is relative, resolved against the assembly. The splash closes itself
            // after one second.
            var sp = new AppSplashScreen(Assembly.GetAssembly(GetType()),
                                         @"Resources\GeologSplashScreen.png");
            sp.Show(TimeSpan.FromSeconds(1), true);
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // 1. Визуальный режим - приложение запущено не внешним исполнителем.
            bool visualRunMode = !ExternalRunMode;

            // 2. В визуальном режиме показываем, что приложение загружается.
            if (visualRunMode)
            {
                ShowSplashScreen();
            }
            // 3. Анализ параметров запуска: проект, список скважин и т.д.
            if (e != null && visualRunMode)
                StartupOptions.Instance.ParseArgs(e.Args);
            // 4. Обработка событий начала загрузки приложения.
            base.OnStartup(e);
            // 5. Создание главного окна.
            if (visualRunMode)
            {
                // The main window is created only after base.OnStartup, so the Startup event
                // handlers run first.
                CreateMainWindow();
            }
        }

        #endregion // Загрузка

        #region Строитель

        public App()
        {
            // Убрана тормозная отрисовка.
            HwndSource.DefaultAcquireHwndFocusInMenuMode = false;
            Keyboard.DefaultRestoreFocusMode = RestoreFocusMode.None;
            // These overrides change metadata for the whole process. They must run before any
            // control is created, which is why they sit in the constructor.
            ToolTipService.ShowOnDisabledProperty.OverrideMetadata(typeof(Control),
                                                                   new FrameworkPropertyMetadata(true));
            ScrollViewer.FocusableProperty.OverrideMetadata(typeof(ScrollViewer),
                                                            new FrameworkPropertyMetadata(false));

            // Under a debugger the handler is left off, so exceptions break in the debugger
            // instead of ending in the report dialog.
            if (!Debugger.IsAttached)
                DispatcherUnhandledException += AppDispatcherUnhandledException;
        }

        #endregion // Строитель

        /// <summary>
        /// Создание и показ главного окна.
        /// </summary>
        public Window CreateMainWindow()
        {
            var window = new MainWindow();
            window.Show();
            return window;
        }

        /// <summary>
        /// Режим работы экстернал-апликейшена.
        /// </summary>
        public static bool ExternalQuitAppMode
        {
            get { return _externalQuitAppMode; }
            set { _externalQuitAppMode = value; }
        }

        /// <summary>
        /// Режим работы внешних исполнителей.
        /// </summary>
        public static bool ExternalRunMode
        {
            get { return _externalRunMode; }
            set { _externalRunMode = value; }
        }

        private void txtbox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            LostKeyBoardFocusHelper.LostKeyboardFocus(sender, e);
        }

        /// <summary>
        /// Выход из внешне контролируемого режима работы.
        /// </summary>
        public void Quit()
        {
            // The flag is raised only for the duration of Close. The finally block resets it even
            // if closing throws.
            ExternalQuitAppMode = true;
            try
            {
                // The cast throws if MainWindow holds a different window type. The null check
                // covers the case where no main window was created.
                var wnd = (MainWindow)MainWindow;
                if(wnd != null)
                    wnd.Close();
            }
            finally
            {
                ExternalQuitAppMode = false;
            }
        }
    }
}
