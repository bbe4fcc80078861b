/*
 * Edits one impeller type's dimensions and validates them. Each setter ignores a change within
 * 1e-07 of the stored value and otherwise reports it through Modify. Height and Width also report
 * ImpellerConstant, whose getter depends on them. CreateRules extends the base rules with one
 * positivity check per dimension.
 */
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight;
using Sybedor.FieldDevices.ImpellerDevice;
using Common.Utils;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceTypeViewModel : BaseItemVM<ImpellerDeviceTypeTare>
    {
        public double Height
        {
            get { return DataObject.Height; }
            set
            {
                // Tolerance comparison: changing 120 to 120.00000001 counts as no change, so the
                // item is not marked modified.
                if (MathUtils.Equals(DataObject.Height, value, 1e-07))
                    return;
                DataObject.Height = value;
                Modify(() => Height);
                Modify(() => ImpellerConstant);
            }
        }

        public double Width
        {
            get { return DataObject.Width; }
            set
            {
                if (MathUtils.Equals(DataObject.Width, value, 1e-07))
                    return;
                DataObject.Width = value;
                Modify(() => Width);
                Modify(() => ImpellerConstant);
            }
        }

        public double Thickness
        {
            get { return DataObject.Thickness; }
            set
            {
                if (MathUtils.Equals(DataObject.Thickness, value, 1e-07))
                    return;
                DataObject.Thickness = value;
                // Unlike Height and Width, this setter reports no ImpellerConstant change.
                Modify(() => Thickness);
            }
        }

        /// <summary>
        /// Shows 0 when Height or Width is zero within 1e-07, for example a new type with Width 0;
        /// only in that case is the model's own value bypassed.
        /// </summary>
        public double ImpellerConstant
        {
            get
            {
                if (MathUtils.Equals(DataObject.Height, 0d, 1e-07) || MathUtils.Equals(DataObject.Width, 0d, 1e-07))
                    return 0;
                return DataObject.ImpellerConstant;
            }
        }


        public ImpellerDeviceTypeViewModel(ImpellerDeviceTypeTare krilchatkaTypeTareTare, ICollectionViewModel collectionVm)
            : base(krilchatkaTypeTareTare, collectionVm)
        {
        }

        protected override string NameFieldTitle
        {
            get { return "Тип крыльчатки"; }
        }

        /// <summary>
        /// Property names are resolved once from lambdas, so the rules below use the same names the
        /// bindings see and stay correct after a rename.
        /// </summary>
        static class PropertyNames
        {
            static PropertyNames()
            {
                Height = Geolog.Helpers.CommonHelpers.GetTypePropertyName<ImpellerDeviceTypeViewModel>(i => i.Height);
                Width = Geolog.Helpers.CommonHelpers.GetTypePropertyName<ImpellerDeviceTypeViewModel>(i => i.Width);
                Thickness = Geolog.Helpers.CommonHelpers.GetTypePropertyName<ImpellerDeviceTypeViewModel>(i => i.Thickness);
            }
            public static string Height { get; private set; }
            public static string Width { get; private set; }
            public static string Thickness { get; private set; }
        }

        /// <summary>
        /// Each rule fails for zero or negative values; for example, Height 0 produces the
        /// missing-height message.
        /// </summary>
        protected override System.Collections.Generic.List<BaseRule> CreateRules()
        {
            System.Collections.Generic.List<BaseRule> rules = base.CreateRules();

            rules.Add(new DelegateRule(PropertyNames.Height, "Не задана высота крыльчатки.", () => Height > 0));
            rules.Add(new DelegateRule(PropertyNames.Width, "Не задана ширина крыльчатки.", () => Width > 0));
            rules.Add(new DelegateRule(PropertyNames.Thickness, "Не задана толщина лопасти крыльчатки.", () => Thickness > 0));

            return rules;
        }
    }
}
