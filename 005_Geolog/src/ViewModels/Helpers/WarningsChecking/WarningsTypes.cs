/*
 * Flag set of warnings; values combine, so SameName | SameDepthAndHole is 3.
 */
using System;

namespace Geolog.ViewModels.Helpers.WarningsChecking
{
    [Flags]
    internal enum WarningsTypes
    {
        None = 0,
        SameName = 1,
        SameDepthAndHole = 2
    }
}
