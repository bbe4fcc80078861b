/*
 * Edits one impeller device tare record: its type, indicator number, arm length and a nested grid
 * of calibration rows. The type is stored as a Guid and resolved against the shared type
 * collection obtained from the locator, and deleting types there clears a dangling reference here.
 * Calibration edits reach this object through CalibrationChanged and mark it modified together
 * with NAverage. Changes to the data object or to the arm length rebuild the calibration rows from
 * the model. The constructor subscribes to the shared type collection, and UnsubscribeEvents
 * detaches that handler.
 */
using System;
using System.Collections.Generic;
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using Sybedor.FieldDevices.ImpellerDevice;
using Common.Utils;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.Locator;


namespace Geolog.ViewModels.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceViewModel : BaseItemVM<ImpellerDeviceTare>
    {
        /// <summary>
        /// Read through the static locator on every access, so all devices use one type collection.
        /// </summary>
        private static ImpellerDeviceTypeCollectionVM ImpellerDeviceTypeCollectionVM
        {
            get { return VMLocator.ModelStatic.SharedData.ImpellerDeviceTypeCollectionVM; }
        }

        public ImpellerDeviceCalibrationCollectionViewModel ImpellerDeviceCalibration { get; set; }

        public Guid Type
        {
            get
            {
                return DataObject.Type;
            }
            set
            {
                // Assigning the same Guid returns early. Otherwise TypeName is raised as well,
                // because it is looked up from the Guid.
                if (DataObject.Type == value)
                    return;
                DataObject.Type = value;
                Modify(PropertyNames.Type);
                RaisePropertyChanged(() => TypeName);
            }
        }

        /// <summary>
        /// Setting null stores Guid.Empty, which the Type rule rejects; a row with the current Guid
        /// is ignored without notification.
        /// </summary>
        public ImpellerDeviceTypeViewModel TypeVM
        {
            get { return ImpellerDeviceTypeCollectionVM.FindViewModel(Type); }
            set
            {
                if (value == null)
                {
                    Type = Guid.Empty;
                    RaisePropertyChanged(() => TypeVM);
                    return;
                }
                if (value.Guid == Type)
                    return;
                Type = value.Guid;
                RaisePropertyChanged(() => TypeVM);
            }
        }

        /// <summary>
        /// Empty for Guid.Empty and for a Guid that is no longer present in the type collection.
        /// </summary>
        public string TypeName
        {
            get
            {
                if (Type == Guid.Empty)
                    return string.Empty;
                var t = ImpellerDeviceTypeCollectionVM.FindViewModel(Type);
                return t != null ? t.Name : string.Empty;
            }
        }

        public string IndicatorNumber
        {
            get
            {
                return DataObject.IndicatorNumber;
            }
            set
            {
                if (DataObject.IndicatorNumber == value)
                    return;
                DataObject.IndicatorNumber = value;
                Modify(() => IndicatorNumber);
            }
        }

        public double ArmLenght
        {
            get { return DataObject.ArmLenght; }
            set
            {
                // A change within 1e-07 records nothing. Otherwise the calibration rows are
                // rebuilt from the model list so the grid re-reads every row, and NAverage is
                // reported as modified.
                if (MathUtils.Equals(DataObject.ArmLenght, value, 1e-07))
                    return;
                DataObject.ArmLenght = value;
                Modify(PropertyNames.ArmLenght);
                ImpellerDeviceCalibration.RefreshCalibration(DataObject.ImpellerDeviceTareCalibrationCollection);
                Modify(() => NAverage);
            }
        }
        public double? NAverage
        {
            get
            {
                return DataObject.NAverage;
            }
        }

        /// <summary>
        /// The calibration collection starts empty and is filled by RefreshCalibration. Because the
        /// refresh runs with its refreshing flag set, it raises no CalibrationChanged before this
        /// object subscribes.
        /// </summary>
        public ImpellerDeviceViewModel(ImpellerDeviceTare impellerDeviceTare, ICollectionViewModel collectionVm)
            : base(impellerDeviceTare, collectionVm)
        {
            ImpellerDeviceCalibration = new ImpellerDeviceCalibrationCollectionViewModel(this, DataObject.ImpellerDeviceTareCalibrationCollection);
            ImpellerDeviceCalibration.RefreshCalibration(DataObject.ImpellerDeviceTareCalibrationCollection);

            ImpellerDeviceCalibration.CalibrationChanged += Calibration_OnChanged;
            ImpellerDeviceTypeCollectionVM.ObjectsDeleted += OnTypeDeleted;
        }

        /// <summary>
        /// Any deletion re-checks the current type; if that type is gone, Type becomes Guid.Empty
        /// and is marked modified. Type and TypeName are raised in both cases so the bindings
        /// refresh.
        /// </summary>
        private void OnTypeDeleted(System.Collections.Generic.IReadOnlyCollection<IItemViewModel> deletedTypes)
        {
            if (ImpellerDeviceTypeCollectionVM.FindViewModel(Type) == null)
            {
                Type = Guid.Empty;
            }
            RaisePropertyChanged(() => Type);
            RaisePropertyChanged(() => TypeName);
        }

        protected override List<BaseRule> CreateRules()
        {
            List<BaseRule> rules = base.CreateRules();

            rules.Add(new DelegateRule(PropertyNames.Type, "Тип крыльчатки не может быть пустым.", () => Type != Guid.Empty));
            rules.Add(new DoubleGreaterThanZero(PropertyNames.ArmLenght, "Плечо нагрузки", () => ArmLenght));

            return rules;
        }

        /// <summary>
        /// Any row edit, insertion or removal marks the calibration and NAverage as modified.
        /// </summary>
        private void Calibration_OnChanged(object sender, EventArgs e)
        {
            Modify(() => ImpellerDeviceCalibration);
            Modify(() => NAverage);
        }

        /// <summary>
        /// Runs after the base handling, so the rows are rebuilt from the current data object's
        /// calibration list.
        /// </summary>
        protected override void OnDataObjectChanged()
        {
            base.OnDataObjectChanged();
            ImpellerDeviceCalibration.RefreshCalibration(DataObject.ImpellerDeviceTareCalibrationCollection);
        }

        /// <summary>
        /// Removes the handler the constructor added to the shared type collection.
        /// </summary>
        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            ImpellerDeviceTypeCollectionVM.ObjectsDeleted -= OnTypeDeleted;
        }

        #region Визуализация

        /// <summary>
        /// Names passed to Modify and to the rules, so validation results attach to the bound
        /// properties.
        /// </summary>
        static class PropertyNames
        {
            public static readonly string Type = Geolog.Helpers.CommonHelpers.GetTypePropertyName<ImpellerDeviceViewModel>(i => i.Type);
            public static readonly string ArmLenght = Geolog.Helpers.CommonHelpers.GetTypePropertyName<ImpellerDeviceViewModel>(i => i.ArmLenght);
        }

        protected override string NameFieldTitle
        {
            get { return "Номер"; }
        }
        #endregion
    }
}
