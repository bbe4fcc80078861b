/*
 * Collection of WaterProbe items whose experiments are handled by
 * WaterProbeExperimentsHelper.Instance.
 */
namespace Sybedor.Probes
{
    public sealed class WaterProbeCollection : BaseProbeCollection<WaterProbe>
    {
        public WaterProbeCollection() : base(ExperimentsHelper.WaterProbeExperimentsHelper.Instance)
        {
        }
    }
}
