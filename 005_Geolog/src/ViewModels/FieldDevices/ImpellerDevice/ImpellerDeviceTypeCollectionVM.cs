/*
 * Manages the shared list of impeller types and can fill it with a fixed set of three standard
 * types. Row creation, clearing and the model collection come from the base class. This class adds
 * the tab caption, a modification stamp on new rows and the command that generates the standard
 * types.
 */
using Geolog.ViewModels.BaseCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.Common;
using Sybedor.FieldDevices.ImpellerDevice;
using Common.Utils;
using Geolog.ViewModels.FieldDevices.DynZndDevice;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceTypeCollectionVM : BaseCollectionVM<ImpellerDeviceTypeTare, ImpellerDeviceTypeViewModel, ImpellerDeviceTypeTareCollection>
    {
        public ImpellerDeviceTypeCollectionVM(ImpellerDeviceTypeTareCollection coll)
            : base(coll)
        {
            GenerateStandardDevicesCommand = new RelayCommand(GenerateStandardDevices);
        }

        protected override string GetTabCaption()
        {
            return  "Типы";
        }

        protected override ImpellerDeviceTypeViewModel CreateViewModel(ImpellerDeviceTypeTare dataItem)
        {
            return new ImpellerDeviceTypeViewModel(dataItem, this);
        }

        /// <summary>
        /// Stamps each newly added type with the current local time and offset.
        /// </summary>
        protected override void OnAddNew(ImpellerDeviceTypeViewModel item)
        {
            item.DataObject.UserInfo.ModifyTime = DateTimeOffset.Now;
        }

        public ICommand GenerateStandardDevicesCommand { get; private set; }

        /// <summary>
        /// Builds new instances on every call, so repeated generation never shares model objects.
        /// </summary>
        private static IEnumerable<ImpellerDeviceTypeTare> GetStandardDevices()
        {
            return new []
            {
                new ImpellerDeviceTypeTare { Name = "I", Height = 120, Width = 60, Thickness = 2 },
                new ImpellerDeviceTypeTare { Name = "II", Height = 150, Width = 75, Thickness = 2.5 },
                new ImpellerDeviceTypeTare { Name = "III", Height = 200, Width = 100, Thickness = 3 },
            };
        }

        /// <summary>
        /// If types already exist, the user must confirm, and everything is cleared before the
        /// presets are added; declining leaves the list as it is. On an empty list no question is
        /// asked. The presets go into the model collection first, and the rows are then rebuilt
        /// from it.
        /// </summary>
        private void GenerateStandardDevices()
        {
            if (ViewModelCollection.Any())
            {
                if (!MsgSender.Question(Properties.Resources.GenerateStandardDevices_AllDevicesWillBeRemoved_Question))
                    return;

                Clear();
            }

            foreach (var d in GetStandardDevices())
                ModelCollection.Add(d);

            FillVmCollection(ModelCollection);
        }
    }
}
