namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// Text and window caption of a message box that the main window shows.
    /// </summary>
    internal abstract class BaseMsgBox
    {
        protected BaseMsgBox(string message, string caption)
        {
            Message = message;
            Caption = caption;
        }

        public string Message { get; private set; }
        public string Caption { get; private set; }
    }
}
