using System;

namespace Sybedor.StatZnd.Calculations.Modules
{
    /// <summary>
    /// Flags: Interval is bit 6 (64); the byte allows one more bit.
    /// </summary>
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
    }
}
