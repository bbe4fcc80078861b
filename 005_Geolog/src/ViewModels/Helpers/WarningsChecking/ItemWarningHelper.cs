/*
 * Base class for per-item warning helpers that expose a flag, its text and a recheck method. Its
 * static helper turns duplicate-warning flags into text.
 */
using System;
using Geolog.Properties;

namespace Geolog.ViewModels.Helpers.WarningsChecking
{
    internal abstract class ItemWarningHelper
    {
        internal abstract bool HasWarning { get; set; }

        internal abstract string GetWarningText();

        internal abstract void CheckWarnings();

        /// <summary>
        /// With both flags set, the result is the name text, a newline, then the hole/depth text.
        /// With only SameDepthAndHole, the hole/depth text alone is returned. With neither flag,
        /// the result is null.
        /// </summary>
        public static string CreateWarningsText(WarningsTypes warningsTypes)
        {
            string warning1 = null;
            if ((warningsTypes & WarningsTypes.SameName) != 0)
            {
                warning1 = Resources.NameDuplicatesWarningText;
            }

            var warning2 = Resources.HoleAndDepthDuplicatesWarningText;
            if ((warningsTypes & WarningsTypes.SameDepthAndHole) != 0)
            {
                warning1 = warning1 == null ? warning2 : String.Join(Environment.NewLine, warning1, warning2);
            }

            return warning1;
        }
    }
}
