using Geolog.AdditionalControls;

namespace Geolog.Helpers;

/// <summary>
/// Класс: методы, общие для разных классов.
/// </summary>
public static class CommonFunctions
{
    /// <summary>
    /// Appends the RTF of str2 at the end of str1 by placing a zero-length selection after the last
    /// character and replacing it.
    /// </summary>
    public static string ConcatRtfStrings(string str1, string str2)
    {
        var rtfObj = new FormattingRichTextBox { Rtf = str1 };
        rtfObj.Select(rtfObj.TextLength, 0);
        rtfObj.SelectedRtf = str2;
        return rtfObj.Rtf;
    }
}
