/*
 * Runs one delegate at a time on a BackgroundWorker and mirrors its progress in a WPF progress
 * bar, status text and cancel button, all reached through a single lazily created instance.
 * Callers assign Bar, StatusBarTextPanel, CancelButton and Maximum, pass the work to
 * SetExecuteFunction, then call Run. The work reports through StepIt, and the worker's progress
 * and completion handlers apply each update through the controls' dispatchers. On completion the
 * controls are hidden and any exception is shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Geolog.Properties;

// ReSharper disable once CheckNamespace
namespace Geolog.Helpers
{
    public class Progress
    {
        #region Singleton

        /// <summary>
        /// Created on the first read of Instance and reused for every later call.
        /// </summary>
        private static Progress _instance;

        private readonly BackgroundWorker _worker;

        /// <summary>
        /// Cleared when the worker completes, so each Run needs a fresh SetExecuteFunction call or
        /// DoWork does nothing.
        /// </summary>
        private DoWork _functionToExecute;

        private Progress()
        {
            _worker = new BackgroundWorker { WorkerReportsProgress = true };
            _worker.DoWork += worker_DoWork;
            _worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            _worker.ProgressChanged += worker_ProgressChanged;
        }

        public int Maximum { get; set; }
        /// <summary>
        /// Reset to false at the start of each Run.
        /// </summary>
        public bool InterruptOperation { get; set; }
        public ProgressBar Bar { get; set; }
        public TextBlock StatusBarTextPanel { get; set; }
        public Button CancelButton { get; set; }
        public static Progress Instance => _instance ?? (_instance = new Progress());

        #endregion
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; an exception thrown here reaches the completion handler
            // through e.Error.
            _functionToExecute?.Invoke();
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The reported number is used as the raw bar value on the Maximum scale: with Maximum
            // 200, StepIt(50) fills a quarter of the bar.
            Bar.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                new Action(() => { Bar.Value = e.ProgressPercentage; }));
            StatusBarTextPanel.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                new Action(() => { StatusBarTextPanel.Text = (string)e.UserState; }));
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Bar.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                new Action(() => { Bar.Value = Bar.Maximum; Bar.Visibility = Visibility.Hidden; }));
            CancelButton.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                new Action(() => { CancelButton.Visibility = Visibility.Hidden; }));
            StatusBarTextPanel.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                new Action(() => { StatusBarTextPanel.Visibility = Visibility.Hidden; }));
            _functionToExecute = null;
            if (e.Error != null)
                MsgSender.ExceptionListMsgBox(e.Error, Resources.OperationHasFailedMsg, null);
        }

        public void SetExecuteFunction(DoWork func)
        {
            _functionToExecute = func;
        }

        public void StepIt(int i, string msg = "")
        {
            // Without a message the user state is null, so the status text is set to null.
            if (msg == "")
            {
                _worker.ReportProgress(i);
                return;
            }

            _worker.ReportProgress(i, msg);
        }

        public void Run()
        {
            // A call while work is still running returns without changing the controls or starting
            // anything.
            if (_worker.IsBusy) return;
            InterruptOperation = false;
            CancelButton.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                new Action(() => { CancelButton.Visibility = Visibility.Visible; }));
            Bar.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                new Action(() =>
                {
                    Bar.Visibility = Visibility.Visible;
                    Bar.Maximum = Maximum;
                    Bar.Value = 0;
                }));
            StatusBarTextPanel.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                new Action(() =>
                {
                    StatusBarTextPanel.Visibility = Visibility.Visible;
                    StatusBarTextPanel.Text = string.Empty;
                }));
            _worker.RunWorkerAsync();
        }
    }
}
