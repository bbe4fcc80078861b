using System;
using System.ComponentModel;
using System.Windows;

namespace Geolog.Windows.BaseCode
{
    /// <summary>
    /// Window that keeps its position, size and state in the UI options between runs.
    /// </summary>
    public class SaveStateWnd : Window
    {
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            WindowStateKeeper.Restore(this);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel)
                WindowStateKeeper.Save(this);
        }
    }
}
