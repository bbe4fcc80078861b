/*
 * Routes property-change notifications for soil probes. Six listed SoilProbeVM properties are
 * written to the view-model items through WriteValueToVmItems, inside a statistics transaction and
 * an API transaction. Every other property goes to the base helper's handling.
 */
using System.ComponentModel;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Probes;

namespace Geolog.ViewModels.BaseCode
{
    internal class SoilProbeItemViewerSelectionHelper : ItemViewerSelectionHelper
    {
        public SoilProbeItemViewerSelectionHelper(ICollectionViewModel collectionVm, bool needGroupEditing)
            : base(collectionVm, needGroupEditing)
        {

        }

        protected override void OnPropChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsPropertyExpName(e.PropertyName))
            {
                // Both transactions open before the write and are disposed in reverse order once
                // WriteValueToVmItems returns or throws.
                using (DataUpdateManager.Instance.IgePropsManager.BeginIgeStatisticsTransaction())
                using (GeoApiTransactManager.Instance.BeginTransaction())
                {
                    WriteValueToVmItems(e, sender);
                }
                // Returning here keeps the base handler from also processing these six properties.
                return;
            }
            base.OnPropChanged(sender, e);
        }

        /// <summary>
        /// Uses exact, case-sensitive string comparison, so a null property name matches none of
        /// the six.
        /// </summary>
        private bool IsPropertyExpName(string prop)
        {
            return prop == SoilProbeVM.PropertyNames.IrOrganicSubstance
                   || prop == SoilProbeVM.PropertyNames.IrPeatType 
                    || prop == SoilProbeVM.PropertyNames.IrPeatSubtype
                     || prop == SoilProbeVM.PropertyNames.GaLargeSoilParticlesType
                      || prop == SoilProbeVM.PropertyNames.GaIsSharpAngleParticles 
                       || prop == SoilProbeVM.PropertyNames.CompressionProbeStartingState;
        }
    }
}
