/*
 * Wraps one tare calibration model as a grid row. Each editable reading is written straight to the
 * model, after which the row announces the values the model derives from it and tells the owning
 * collection, so the device can update its average. P affects Mkr and NConst, and N1 to N3 affect
 * N and NConst.
 */
using GalaSoft.MvvmLight;
using Sybedor.FieldDevices.ImpellerDevice;
using JetBrains.Annotations;

namespace Geolog.ViewModels.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceCalibrationViewModel : ObservableObject
    {
        public ImpellerDeviceTareCalibration Item { get; private set; }

        /// <summary>
        /// Write-only from outside. The setters below call RaiseItemsChanged on it, so it has to be
        /// set before any edit.
        /// </summary>
        public ImpellerDeviceCalibrationCollectionViewModel ParentCollection { private get; set; }

        /// <summary>
        /// Stores only the device's data object on the model; the view model itself is not kept.
        /// </summary>
        public ImpellerDeviceViewModel ParentViewModel
        {
            set { Item.ParentDevice = value.DataObject; }
        }

        /// <summary>
        /// Creates a row with a fresh model and no parents; the collection's change handler
        /// attaches both when the row is added to the grid.
        /// </summary>
        [UsedImplicitly]
        public ImpellerDeviceCalibrationViewModel()
        {
            Item = new ImpellerDeviceTareCalibration();
        }

        public ImpellerDeviceCalibrationViewModel(ImpellerDeviceTareCalibration item, ImpellerDeviceCalibrationCollectionViewModel parentCollViewModel)
        {
            Item = item;
            ParentCollection = parentCollViewModel;

            // Must follow the ParentCollection assignment, because the device is read from that
            // collection.
            ParentViewModel = ParentCollection.ParentViewModel;
        }

        public double P
        {
            get { return Item.P; }
            set
            {
                Item.P = value;
                RaisePropertyChanged(() => P);
                RaisePropertyChanged(() => Mkr);
                RaisePropertyChanged(() => NConst);
                ParentCollection.RaiseItemsChanged();
            }
        }


        public double? N1
        {
            get { return Item.N1; }
            set
            {
                Item.N1 = value;
                RaisePropertyChanged(() => N1);
                RaisePropertyChanged(() => N);
                RaisePropertyChanged(() => NConst);
                ParentCollection.RaiseItemsChanged();
            }
        }
        public double? N2
        {
            get { return Item.N2; }
            set
            {
                Item.N2 = value;
                RaisePropertyChanged(() => N2);
                RaisePropertyChanged(() => N);
                RaisePropertyChanged(() => NConst);
                ParentCollection.RaiseItemsChanged();
            }
        }
        public double? N3
        {
            get { return Item.N3; }
            set
            {
                Item.N3 = value;
                RaisePropertyChanged(() => N3);
                RaisePropertyChanged(() => N);
                RaisePropertyChanged(() => NConst);
                ParentCollection.RaiseItemsChanged();
            }
        }
        /// <summary>
        /// Read-only values computed by the model; the setters above raise their change
        /// notifications.
        /// </summary>
        public double? N { get { return Item.N; } }

        public double Mkr { get { return Item.Mkr; } }

        public double? NConst { get { return Item.NConst; } }

    }
}
