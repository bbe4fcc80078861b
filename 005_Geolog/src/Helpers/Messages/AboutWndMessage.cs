namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// Asks the main window to show the About window.
    /// </summary>
    internal sealed class AboutWndMessage
    {
    }
}
