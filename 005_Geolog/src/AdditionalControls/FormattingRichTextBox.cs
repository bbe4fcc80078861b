namespace Geolog.AdditionalControls
{
    /// <summary>
    /// A rich text box used off screen to edit RTF text.
    /// </summary>
    internal sealed class FormattingRichTextBox : System.Windows.Forms.RichTextBox
    {
    }
}
