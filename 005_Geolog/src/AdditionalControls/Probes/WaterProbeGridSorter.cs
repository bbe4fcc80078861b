/*
 * Sorter for water probes; it sets only the water-horizon key, so the horizon, hole, depth sort
 * has all its keys.
 */
using Geolog.Helpers;
using Geolog.ViewModels.Probes;
using Geolog.ViewModels.WaterHorizons;

namespace Geolog.AdditionalControls.Probes
{
    public sealed class WaterProbeGridSorter : BaseProbeGridSorter
    {
        public WaterProbeGridSorter(IExtendedListCollectionView collectionView, string labNumPropName, string depthPropName)
            : base(collectionView, labNumPropName, depthPropName)
        {
            // A dotted path from the probe to its horizon's Name, so sorting compares horizon
            // names.
            WhNamePair = new ExtendedKeyvaluePair<string, bool>(WaterProbeVM.PropertyNames.WaterHorizonVM + "." + WaterHorizonVM.PropertyNames.Name, true);
        }
    }
}
