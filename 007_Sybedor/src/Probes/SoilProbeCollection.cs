/*
 * Collection of SoilProbe items whose experiments are handled by
 * SoilProbeExperimentsHelper.Instance.
 */
namespace Sybedor.Probes
{
    public sealed class SoilProbeCollection : BaseProbeCollection<SoilProbe>
    {
        public SoilProbeCollection() : base(ExperimentsHelper.SoilProbeExperimentsHelper.Instance)
        {
        }
    }
}
