/*
 * Holds two string constants, "RDL" and "DOCX", used as fixed codes.
 */
namespace Reports
{
    public static class ReportModeDesc
    {
        /// <summary>
        /// Constants are compiled into callers, so changing values requires recompiling them.
        /// </summary>
        public const string Rdl = "RDL";
        public const string Docx = "DOCX";
    }
}
