/*
 * Byte flags naming module results. Each value is a single bit, so a set such as E|Phi is 1|16 =
 * 17, and the aliases reuse those same bits.
 */
using System;

namespace Sybedor.StatZnd.Calculations.Modules
{
    [Flags]
    public enum ModuleResultValues : byte
    {
        None = 0,
        E = 1,
        C = 1 << 1,
        Fc = 1 << 2,
        Qc = 1 << 3,
        Phi = 1 << 4,
        Il = 1 << 5,
        Interval = 1 << 6,

        // Names the program's views use for the same values.
        Undefined = None,
        ModuleValue_E = E,
        ModuleValue_C = C,
        ModuleValue_F = Fc,
        ModuleValue_Q = Qc,
        ModuleValue_Phi = Phi,
        ModuleValue_IL = Il,
        ModuleValue_Interval = Interval,
        ExcludedAll = Interval,
    }
}
