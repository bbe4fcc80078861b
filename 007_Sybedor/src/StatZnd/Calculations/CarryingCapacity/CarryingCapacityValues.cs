using System;

namespace Sybedor.StatZnd.Calculations.CarryingCapacity
{
    /// <summary>
    /// Flags: each value is one bit, so several can be combined, for example Q | F is 3.
    /// </summary>
    [Flags]
    public enum CarryingCapacityValues : byte
    {
        None = 0,
        Q = 1,
        F = 1 << 1,
        Fw = 1 << 2,
        Sum = 1 << 3,
        Sumw = 1 << 4,
        Result = 1 << 5,

        // Names the program's views use for the same values; the index and depth columns hold
        // no excludable value.
        Undefined = None,
        StatZndIndex = None,
        Depth = None,
        AverageResistance = Q,
        SideResistance = F,
        SideResistanceWater = Fw,
        SumWet = Sumw,
        PileIsActive = Result,
    }
}
