namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// Tells the main window to show or clear the wait cursor.
    /// </summary>
    internal sealed class BusyStateMessage
    {
        public bool IsBusy { get; set; }
    }
}
