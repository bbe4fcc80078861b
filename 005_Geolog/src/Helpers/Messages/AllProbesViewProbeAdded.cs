namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// Tells the probes table of a hole that a probe was added and selected, so that its depth
    /// cell is edited.
    /// </summary>
    internal sealed class AllProbesViewProbeAdded
    {
    }
}
