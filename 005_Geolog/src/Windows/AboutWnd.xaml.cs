/*
 * Code-behind for the About window. When one of its hyperlinks is clicked, it opens the link
 * through the shell with the program name and version appended as a subject query, and writes any
 * launch error to trace output instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Windows.Navigation;

namespace Geolog.Windows
{
    /// <summary>
    /// Логика взаимодействия для AboutWnd.xaml
    /// </summary>
    internal sealed partial class AboutWnd
    {
        public AboutWnd()
        {
            this.InitializeComponent();
        }

        private void Hyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // For example, with program name N and version V, the link gets "?subject=N (V)"
            // appended before it is escaped.
            var uriString = string.Format("{0}?subject={1} ({2})", e.Uri.AbsoluteUri, Helpers.ApplicationDetails.Instance.ProgramName, Helpers.ApplicationDetails.Instance.Version);
            try
            {
                Process.Start(new ProcessStartInfo(Uri.EscapeUriString(uriString)) { UseShellExecute = true });
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }

            // The navigation request is marked handled so WPF does not route it any further.
            e.Handled = true;
        }
    }
}
