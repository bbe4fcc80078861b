/*
 * Lists impeller device tare records on their own tab, relying on the base collection for
 * everything except the tab caption and row creation.
 */
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.FieldDevices.ImpellerDevice;
using Common.Utils;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceCollectionViewModel : BaseCollectionVM<ImpellerDeviceTare, ImpellerDeviceViewModel, ImpellerDeviceTareCollection>
    {
        public ImpellerDeviceCollectionViewModel(ImpellerDeviceTareCollection modelColl)
            : base(modelColl)
        {
        }
        protected override string GetTabCaption() { return "Градуировки"; }

        /// <summary>
        /// Each row receives this collection as its owner.
        /// </summary>
        protected override ImpellerDeviceViewModel CreateViewModel(ImpellerDeviceTare dataItem)
        {
            return new ImpellerDeviceViewModel(dataItem, this);
        }
    }
}
