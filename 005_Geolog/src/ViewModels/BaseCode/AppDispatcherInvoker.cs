/*
 * Runs a delegate on the WPF application dispatcher. With no current application, or when the
 * caller already owns the dispatcher thread, the delegate runs directly. Otherwise the dispatcher
 * call is made from a newly started worker thread.
 */
using System.Threading;
using System;
using System.Windows;

namespace Geolog.ViewModels.BaseCode {
    public static class AppDispatcherInvoker {
        public static bool Invoke(Func<bool> func) {
            var app = Application.Current;
            if (app == null) {
                return func();
            }
            if (app.Dispatcher.CheckAccess()) {
                return func();
            }
            var res = false;
            // The dispatcher call runs on a new thread, and this method waits for it to finish.
            var thread = new Thread(x => {
                res = app.Dispatcher.Invoke(func);
            });
            thread.Start();
            thread.Join();
            return res;
        }

        /// <summary>
        /// Unlike the bool overload, this one starts the worker thread and returns without waiting,
        /// so func may run after the caller has moved on.
        /// </summary>
        public static void Invoke(Action func) {
            var app = Application.Current;
            if (app == null) {
                func();
                return;
            }
            new Thread(x => app.Dispatcher.Invoke(func)).Start();
        }
    }
}
