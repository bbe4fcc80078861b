using System.Windows;

namespace Geolog.Windows.BaseCode
{
    /// <summary>
    /// Base of the program's dialogs: centred on its owner, sized to its content, not in the
    /// task bar.
    /// </summary>
    public class BaseDlg : Window
    {
        public BaseDlg()
        {
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.CanResizeWithGrip;
        }
    }
}
