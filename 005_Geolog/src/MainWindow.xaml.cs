/*
 * Hosts the main application window: the constructor wraps the dock manager in a ViewManager,
 * registers messenger handlers and hands the progress bar, status text panel and cancel button to
 * the shared Progress instance. After the first render, startup handlers and startup options run
 * once. Closing depends on mode: external quit calls Close_Ext, external run hides the window and
 * cancels, and otherwise closing is cancelled when the sources cannot be saved and closed. After
 * closing, views are closed, the dock manager is detached, messages are unregistered and options
 * are saved.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shell;
using Geolog.Helpers;
using Geolog.Properties;
using Geolog.ViewModels;
using Geolog.ViewModels.Locator;
using Geolog.Views;
using Microsoft.Win32;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;
using Geolog.Windows.BaseCode;

namespace Geolog
{
	/// <summary>
	/// Логика взаимодействия для MainWindow.xaml
	/// </summary>
	internal sealed partial class MainWindow: SaveStateWnd
	{
		/// <summary>
		/// Yields null when there is no current application or when its main window is not a
		/// MainWindow.
		/// </summary>
		public static MainWindow MainWnd { get { return (Application.Current?.MainWindow as MainWindow); } }

		/// <summary>
		/// Открытые документы
		/// </summary>
		public ViewManager ViewManager { get; private set; }

		public MainWindow()
		{
			InitializeComponent();

			// DockManager is created by InitializeComponent, so the ViewManager can only be built
			// after it.
			ViewManager = new ViewManager(DockManager);
			
			ContentRendered += Window_Rendered;

			MainWindowMessenger.RegisterMessages(this);
			// These controls are shared through a singleton, so any code using Progress.Instance
			// drives this window's status bar.
			Progress.Instance.Bar = ProgressBar;
			Progress.Instance.StatusBarTextPanel = StatusBarTextPanel;
			Progress.Instance.CancelButton = CancelButton;
		}

		protected override void OnClosed(EventArgs e)
		{
			// Views are closed before the dock manager is removed from the grid and before
			// messages are unregistered.
			ViewManager.CloseAllViews();

			RemoveAvalonDockControl();
			
			MainWindowMessenger.UnRegisterMessages(this);
			
			base.OnClosed(e);
			// Options are saved last, after the base close handling has run.
			VMLocator.GlobalStatic.Options.Save();
		}
        

		/// <summary>
		/// При закрытии окна освобождаем экземпляры удаляемых объектов
		/// (документы, представления документов, ячейки главного окна и тд.)
		/// </summary>
		private void RemoveAvalonDockControl()
		{
			this.MainWindowGrid.Children.Remove(DockManager);
		}

		private void ViewNavigator_OnExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			if (ViewNavigatorPanel.IsHidden)
			{
				ViewNavigatorPanel.Show();
			}
			else
			{
				ViewNavigatorPanel.Hide();
			}
		}

		private static SourceCommandsHolder SourceCommandsHolder => VMLocator.SourceCmdsHolderStatic;

		private void Window_Rendered(object sender, EventArgs e)
		{
			// The handler removes itself, so startup runs on the first render only and not on
			// later re-renders.
			ContentRendered -= this.Window_Rendered;

			LoadedMainWindowEventHandler.OnMainWindowRendered();
			SourceCommandsHolder.StartupOptionsInvoke(Geolog.ViewModels.Helpers.StartupOptions.Instance);
		}

		private void Close_OnExecute(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

        private void MainMenu_OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Handling the preview event stops keyboard focus from moving into the main menu.
            e.Handled = true;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            this.Focus();
        }

        private void CloseAllViews_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Both close commands only forward to the ViewManager commands, passing the sender as
			// the parameter.
			e.CanExecute = ViewManager.CloseAllDocsCmd.CanExecute(sender);
		}

		private void CloseAllViews_OnExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			ViewManager.CloseAllDocsCmd.Execute(sender);
		}

		private void CloseAllViewsButCurrent_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = ViewManager.CloseAllButThisCmd.CanExecute(sender);
		}

		private void CloseAllViewsButCurrent_OnExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			ViewManager.CloseAllButThisCmd.Execute(sender);
		}

		private void OnCancelOperation(object sender, RoutedEventArgs e)
		{
			// This only sets the interrupt flag on the shared Progress instance; no operation is
			// stopped here directly.
			Progress.Instance.InterruptOperation = true;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (VMLocator.ExternalQuitAppMode)
			{
				SourceCommandsHolder.Close_Ext();
			}
			else if (VMLocator.ExternalRunMode)
			{
				// In external run mode the window is only hidden and the close is cancelled, so
				// the application stays alive.
				this.Hide();
				e.Cancel = true;
			}
            else if (!SourceCommandsHolder.SaveAndCloseAllSources())
            {
                // A false result from saving and closing sources keeps the window open.
                e.Cancel = true;
            }

            base.OnClosing(e);
		}
	}
}
