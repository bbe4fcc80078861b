/*
 * Binds a collection of ring tares to the view through the shared base collection view model,
 * giving it a fixed tab caption and a factory for item view models.
 */
using Sybedor.LabDevices.Ring;
using Geolog.ViewModels.BaseCode;

namespace Geolog.ViewModels.LabDevices.Ring
{
    /// <summary>
    /// VM коллекции колец
    /// </summary>
    public sealed class RingCollectionViewModel : BaseCollectionVM<RingTare, RingViewModel, 
        RingTareCollection>
    {
        public RingCollectionViewModel(RingTareCollection modelColl) : 
            base(modelColl)
        { }

        #region - Надстройки для упрощения привязки во View -
        protected override string GetTabCaption()
        {
            return "Кольца";
        }
        #endregion

        protected override RingViewModel CreateViewModel(RingTare dataItem)
        {
            // Each ring view model gets this collection as its parent.
            return new RingViewModel(dataItem, this);
        }
    }
}
