using Sybedor.Common;

namespace Sybedor.Impeller
{
    /// <summary>
    /// Vane tests of a project.
    /// </summary>
    public sealed class ImpellerExperimentsCollection : GeoSyncCollection<ImpellerExperiment>
    {
    }
}
