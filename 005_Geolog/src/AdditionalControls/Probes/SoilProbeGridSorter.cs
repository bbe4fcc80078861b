/*
 * Configures the base probe grid sorter for soil probes by adding two keys beyond lab number and
 * depth: the IGE name path fixed by SoilProbeVM and a classification property whose name the
 * caller passes in.
 */
using Geolog.Helpers;
using Geolog.ViewModels.Probes;

namespace Geolog.AdditionalControls.Probes
{
    /// <summary>
    /// Вспомогательный класс для сортировки таблицы пробы почвы.  
    /// </summary>
    public sealed class SoilProbeGridSorter : BaseProbeGridSorter
    {
        #region Public constructor

        public SoilProbeGridSorter(IExtendedListCollectionView collectionView, string labNumPropName, string depthPropName, 
            string classPropName)
            : base(collectionView, labNumPropName, depthPropName)
        {
            // Both pairs are created with the flag set to true.
            IgeNamePair = new ExtendedKeyvaluePair<string, bool>(SoilProbeVM.PropertyNames.IgeNamePath, true);
            ClassifyNamePair = new ExtendedKeyvaluePair<string, bool>(classPropName, true);
        }
        #endregion Public constructor
    }
}
