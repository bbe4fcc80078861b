using System.Windows;

namespace Geolog.Windows
{
    /// <summary>
    /// Selects which icon the message box window shows.
    /// </summary>
    internal enum MessageBoxWndIcon
    {
        Info,
        Warning,
        Error,
        Question
    }
}
