/*
 * Edits one dynamic sounding equipment entry: the HummerWeight, DropHeight, S and A values of its
 * DynZndDeviceTare, plus its K1 and K2 collections. Changing HummerWeight, DropHeight or S writes
 * the model, marks the item modified and then sets A from DataObject.GetCalcA(), so A follows the
 * other three. K1DataVM and K2DataVM raise Changed, which marks this item modified. The item is
 * valid only when its own rules and both child collections are valid.
 */
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Sybedor.FieldDevices.DynZndDevice;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Common.Data;
using Common.Utils;
using Geolog.Properties;

namespace Geolog.ViewModels.FieldDevices.DynZndDevice
{
    /// <summary>
    ///     Представление данных оборудования для динамического зондирования
    /// </summary>
    public sealed class DynZndDeviceTareViewModel : BaseItemVM<DynZndDeviceTare>
    {
        #region Наименование

        /// <see cref="BaseItemVM{TDataObject}.GetObjectDescription" />
        protected override String GetObjectDescription()
        {
            // Standard devices get a fixed prefix before Name; all others use the base
            // description.
            if (!IsStdDevice)
                return base.GetObjectDescription();
            return "Стандартное оборудование для динамического зондирования: " + Name;
        }

        #endregion

        #region Событие - Объект заменён

        /// <see cref="BaseItemVM{TDataObject}.OnDataObjectChanged" />
        protected override void OnDataObjectChanged()
        {
            base.OnDataObjectChanged();
            // When the data object is replaced, both child collections are refreshed from the new
            // object's K1Collection and K2Collection, so they stop showing the previous device's
            // values.
            K1DataVM.Refresh(DataObject.K1Collection);
            K2DataVM.Refresh(DataObject.K2Collection);
        }

        #endregion

        #region Реализация IsValid

        /// <see cref="IItemViewModel.IsValid" />
        public override Boolean IsValid { get { return base.IsValid && K1DataVM.IsValid && K2DataVM.IsValid; } }

        #endregion

        #region ValidationRules

        /// <see cref="BaseItemVM{DataObjectType}.CreateRules"/>>
        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();
            // HummerWeight, DropHeight and S must each be greater than zero; the lambdas read the
            // current property values at validation time.
            rules.Add(new DoubleGreaterThanZero(
                          CommonHelpers.GetTypePropertyName((DynZndDeviceTareViewModel i) => i.HummerWeight),
                          "Масса молота", () => HummerWeight));

            rules.Add(new DoubleGreaterThanZero(
                          CommonHelpers.GetTypePropertyName((DynZndDeviceTareViewModel i) => i.DropHeight),
                          "Высота падения молота", () => DropHeight));

            rules.Add(new DoubleGreaterThanZero(
                          CommonHelpers.GetTypePropertyName((DynZndDeviceTareViewModel i) => i.S),
                          "Площадь конуса", () => S));

            // K1DataVM and K2DataVM are validated through delegate rules, so their errors are
            // reported under those property names with the given messages.
            rules.Add(new DelegateRule(CommonHelpers.GetTypePropertyName((DynZndDeviceTareViewModel i) => i.K1DataVM),
                                       "Поправочный коэффициент К1 не задан.", () => K1DataVM.IsValid));
            rules.Add(new DelegateRule(CommonHelpers.GetTypePropertyName((DynZndDeviceTareViewModel i) => i.K2DataVM),
                                       "Поправочный коэффициент К2 не задан.", () => K2DataVM.IsValid));

            return rules;
        }

        #endregion

        #region Data

        /// <summary>
        ///     Инкапсулирование свойства <see cref="DynZndDeviceTare.HummerWeight">HummerWeight</see>.
        /// </summary>
        public double HummerWeight
        {
            get { return DataObject.HummerWeight; }
            set
            {
                // A value equal by MathUtils.Equals returns early, so neither modification nor
                // recalculation of A happens.
                if (MathUtils.Equals(DataObject.HummerWeight, value)) return;
                DataObject.HummerWeight = value;
                Modify(() => HummerWeight);
                // A is recalculated after the model holds the new weight, so GetCalcA sees it; the
                // A setter then marks the item modified again.
                A = DataObject.GetCalcA();
            }
        }

        /// <summary>
        ///     Инкапсулирование свойства <see cref="DynZndDeviceTare.DropHeight">DropHeight</see>.
        /// </summary>
        public double DropHeight
        {
            get { return DataObject.DropHeight; }
            set
            {
                if (MathUtils.Equals(DataObject.DropHeight, value)) return;
                DataObject.DropHeight = value;
                Modify(() => DropHeight);
                A = DataObject.GetCalcA();
            }
        }

        /// <summary>
        ///     Инкапсулирование свойства <see cref="DynZndDeviceTare.S">S</see>.
        /// </summary>
        public double S
        {
            get { return DataObject.S; }
            set
            {
                if (MathUtils.Equals(DataObject.S, value)) return;
                DataObject.S = value;
                Modify(() => S);
                A = DataObject.GetCalcA();
            }
        }

        /// <summary>
        ///     Инкапсулирование свойства <see cref="DynZndDeviceTare.A">A</see>.
        /// </summary>
        public double A
        {
            get { return DataObject.A; }
            set
            {
                // Unlike the other setters, this one writes and marks the item modified even when
                // the value is unchanged.
                DataObject.A = value;
                Modify(() => A);
            }
        }


        #endregion Data

        #region Поправочные коэффициенты

        public DynZndDeviceK1CollectionVM K1DataVM { get; private set; }
        public DynZndDeviceK2CollectionVM K2DataVM { get; private set; }

        #endregion

        public Boolean IsStdDevice { get { return DataObject.IsStdDevice; } }

        #region Конструктор

        /// <summary>
        ///     Конструктор.
        /// </summary>
        /// <param name="deviceTare">Данные.</param>
        /// <param name="collectionViewModel">Коллекция, которая содержит данное представление.</param>
        public DynZndDeviceTareViewModel(DynZndDeviceTare deviceTare, ICollectionViewModel collectionViewModel)
            : base(deviceTare, collectionViewModel)
        {
            // Each child collection wraps the device's own K1 or K2 model collection, and its
            // Changed event marks this item modified.
            K1DataVM = new DynZndDeviceK1CollectionVM(deviceTare.K1Collection);
            K1DataVM.Changed += K1DataVM_OnChanged;

            K2DataVM = new DynZndDeviceK2CollectionVM(deviceTare.K2Collection);
            K2DataVM.Changed += K2DataVM_OnChanged;
        }
      

        /// <summary>
        ///     Оповестить об изменениях
        /// </summary>
        private void K1DataVM_OnChanged()
        {
            Modify(() => K1DataVM);
        }

        /// <summary>
        ///     Оповестить об изменениях
        /// </summary>
        private void K2DataVM_OnChanged()
        {
            Modify(() => K2DataVM);
        }

        public void ConvertToNoStdDevice()
        {
            // Switching DevType changes IsStdDevice, so the notification lets bindings and
            // GetObjectDescription reflect the non-standard state.
            DataObject.DevType = DynZndDeviceTare.DeviceType.NoStdDevice;

            RaisePropertyChanged(() => IsStdDevice);
        }

        #endregion
    
        protected override String NameFieldTitle{get { return "Установка"; }}
    }
}
