using System;
using System.ComponentModel;

namespace Geolog.Windows.BaseCode
{
    /// <summary>
    /// Dialog that keeps its position and size in the UI options between runs.
    /// </summary>
    public class SaveStateDlg : BaseDlg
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
