/*
 * Buffers WPF data-binding error messages while a debugger is attached and writes them to
 * BindingErrors.txt. Initialize stores the output folder and, under a debugger, registers the
 * single lazily created instance on the binding trace source at Error level. WriteLine then
 * appends each message to a list, and Save rewrites the file from that list in UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Geolog.Logs
{
    /// <summary>
    /// For debugging WPF bindings.
    /// Allows to see binding errors.
    /// Original source, see http://stackoverflow.com/questions/678128/is-there-a-way-to-catch-binding-errors 
    /// </summary>
    public class DebugBindingErrorListener : TraceListener
    {
        private static readonly Lazy<DebugBindingErrorListener> LazyInstance
            = new Lazy<DebugBindingErrorListener>(() => new DebugBindingErrorListener());

        public static DebugBindingErrorListener Instance => LazyInstance.Value;

        private string AppDir { get; set; }
        private List<string> BindingErrorList { get; set; }

        private DebugBindingErrorListener()
        {
            BindingErrorList = new List<string>();
        }

        #region Overrides
        /// <summary>
        /// Output passed to Write is discarded, so only text passed to WriteLine is kept.
        /// </summary>
        public override void Write(string s)
        {
        }

        public override void WriteLine(string message)
        {
            if (!Debugger.IsAttached)
            {
                return;
            }
            BindingErrorList.Add(message);
        }
        #endregion

        #region Public methods
        public void Initialize(string appDir)
        {
            // AppDir is stored even without a debugger; Save then returns before using it.
            AppDir = appDir;
            if (!Debugger.IsAttached)
            {
                return;
            }
            PresentationTraceSources.Refresh();
            PresentationTraceSources.DataBindingSource.Switch.Level = SourceLevels.Error;
            PresentationTraceSources.DataBindingSource.Listeners.Add(this);
        }

        public void Save()
        {
            if (!Debugger.IsAttached)
            {
                return;
            }

            // FileMode.Create truncates any earlier file, so each Save writes the full list from
            // the start; the list itself is never cleared.
            using (var fs = new FileStream(Path.Combine(AppDir, "BindingErrors.txt"), FileMode.Create))
            {
                foreach (var error in BindingErrorList)
                {
                    var info = new UTF8Encoding(true).GetBytes(error + "\n");
                    fs.Write(info, 0, info.Length);
                }
                fs.Flush();
            }
        }
        #endregion
    }
}
