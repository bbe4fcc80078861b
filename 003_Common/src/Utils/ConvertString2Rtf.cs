using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Common.Utils
{
    /// <summary>
    /// Conversion of the RTF text that rich-text fields hold.
    /// </summary>
    public static class ConvertString2Rtf
    {
        /// <summary>
        /// Destinations whose text is not part of the document's content.
        /// </summary>
        private static readonly HashSet<string> SkippedDestinations = new HashSet<string>
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "listtable",
            "listoverridetable", "rsidtbl", "generator", "xmlnstbl", "themedata", "latentstyles"
        };

        /// <summary>
        /// The plain text of an RTF document: paragraphs become line breaks, \'hh escapes are
        /// read in the document's code page and \uN as Unicode. Text that is not RTF comes back
        /// as it is; null gives null.
        /// </summary>
        public static string RtfToPlainText(string rtf)
        {
            // Leading whitespace before the RTF header is allowed.
            if (rtf == null || !rtf.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
                return rtf;

            // Registering the provider makes code pages such as 1252 available; 1252 is used until
            // \ansicpg names another.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var encoding = Encoding.GetEncoding(1252);
            var text = new StringBuilder();
            var bytes = new List<byte>();
            // Depth at which a skipped destination started; -1 when none is being skipped.
            var skipFrom = -1;
            var depth = 0;
            var fallbackChars = 1;
            var toSkip = 0;

            void FlushBytes()
            {
                if (bytes.Count == 0) return;
                text.Append(encoding.GetString(bytes.ToArray()));
                bytes.Clear();
            }

            for (var i = 0; i < rtf.Length; i++)
            {
                var c = rtf[i];
                if (c == '{' || c == '}')
                {
                    FlushBytes();
                    depth += c == '{' ? 1 : -1;
                    // A skip ends when its group closes: {\*\foo ...} opened at depth 2 sets
                    // skipFrom to 2, and its closing brace brings depth to 1, so 2 > 1 clears it;
                    // closing a nested group at depth 3 only brings depth to 2 and the skip goes
                    // on.
                    if (c == '}' && skipFrom > depth) skipFrom = -1;
                    continue;
                }
                if (c == '\r' || c == '\n') continue;
                if (c != '\\')
                {
                    if (toSkip > 0) { toSkip--; continue; }
                    FlushBytes();
                    if (skipFrom < 0) text.Append(c);
                    continue;
                }
                // A backslash at the very end of the text ends the conversion.
                if (i + 1 >= rtf.Length) break;
                var next = rtf[i + 1];
                if (next == '\\' || next == '{' || next == '}')
                {
                    i++;
                    if (toSkip > 0) { toSkip--; continue; }
                    FlushBytes();
                    if (skipFrom < 0) text.Append(next);
                    continue;
                }
                if (next == '\'')
                {
                    // Two hex digits are needed; when the text ends sooner no byte is added, and a
                    // pending fallback count still takes this escape as one character.
                    var hex = i + 3 < rtf.Length ? rtf.Substring(i + 2, 2) : "";
                    i += 3;
                    if (toSkip > 0) { toSkip--; continue; }
                    if (skipFrom < 0 && byte.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var b))
                        bytes.Add(b);
                    continue;
                }
                if (next == '*')
                {
                    i++;
                    // \* marks an ignorable destination, so the rest of the current group is
                    // skipped; an outer skip already in force keeps its own depth.
                    if (skipFrom < 0) skipFrom = depth;
                    continue;
                }
                // A control word: letters, an optional signed number, an optional space.
                var start = i + 1;
                var j = start;
                while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
                var word = rtf.Substring(start, j - start);
                var numStart = j;
                if (j < rtf.Length && rtf[j] == '-') j++;
                while (j < rtf.Length && char.IsDigit(rtf[j])) j++;
                int? number = j > numStart ? int.Parse(rtf.Substring(numStart, j - numStart), CultureInfo.InvariantCulture) : (int?)null;
                if (j < rtf.Length && rtf[j] == ' ') j++;
                // The loop's i++ then lands just past the control word and its delimiting space.
                i = j - 1;
                // i is moved to the symbol's own character so it is consumed; only \~ yields text,
                // and any other symbol is dropped.
                if (word.Length == 0)
                {
                    // A control symbol such as \~ (non-breaking space) or \- (optional hyphen).
                    i = start;
                    if (skipFrom < 0 && rtf[start] == '~') text.Append(' ');
                    continue;
                }
                // Bytes are decoded before the word is applied, so a later \ansicpg does not
                // change how earlier bytes are read.
                FlushBytes();
                if (SkippedDestinations.Contains(word))
                {
                    if (skipFrom < 0) skipFrom = depth;
                    continue;
                }
                switch (word)
                {
                    case "ansicpg" when number.HasValue:
                        encoding = Encoding.GetEncoding(number.Value);
                        break;
                    case "uc" when number.HasValue:
                        fallbackChars = number.Value;
                        break;
                    case "u" when number.HasValue:
                        if (skipFrom < 0) text.Append((char)(number.Value < 0 ? number.Value + 65536 : number.Value));
                        toSkip = fallbackChars;
                        break;
                    case "par":
                    case "line":
                        if (skipFrom < 0) text.Append('\n');
                        break;
                    case "tab":
                        if (skipFrom < 0) text.Append('\t');
                        break;
                }
            }
            FlushBytes();
            // Trailing line breaks from closing \par words are removed; line breaks inside the
            // text stay.
            return text.ToString().TrimEnd('\n');
        }
    }
}
