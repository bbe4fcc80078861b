/*
 * Wraps a rocky soil catalog entry for editing. The two Kd coefficients and the genesis type are
 * read from and written to the wrapped DataObject, and each write that changes a value is reported
 * through Modify. The genesis type is exposed three ways: as an int for a selector and as two
 * flags, one per genesis kind. Each setter raises change notices for the other forms so that bound
 * controls stay in step. CreateRules adds checks on the Kd values to the base rules.
 */
using System.Collections.Generic;
using Geolog.ViewModels.BaseCode;
using Sybedor.RockySoilsCatalog;
using static Sybedor.Soils.Genesis;
using Geolog.Helpers.Rules;
using GalaSoft.MvvmLight;
using Common.Utils;

namespace Geolog.ViewModels.RockySoilsCatalog
{
	/// <summary>
	/// ViewModel скального грунта
	/// </summary>
	public sealed class RockyTypeVM : BaseItemVM<RockyType>
    {
        public RockyTypeVM(RockyType rockySoilType, RockyTypesCollectionVM parentColl)
            : base(rockySoilType, parentColl)
        {
        }

        public double? KdMultiply
        {
            get { return DataObject.Kd.Multiply; }
            set
            {
                // MathUtils.Equals compares the nullable values, so an unchanged value returns
                // early and no Modify call is made.
                if (MathUtils.Equals(DataObject.Kd.Multiply, value)) return;

                DataObject.Kd.Multiply = value;
                Modify(() => KdMultiply);
            }
        }

        public double? KdMinus
        {
            get { return DataObject.Kd.Minus; }
            set
            {
                if (MathUtils.Equals(DataObject.Kd.Minus, value)) return;

                DataObject.Kd.Minus = value;
                Modify(() => KdMinus);
            }
        }

        public int GeoApiGenesisType
        {
            get { return (int)DataObject.GenesisType; }
            set
            {
                // The old value is kept so that Modify receives both the old and the new value of
                // the change.
                var oldGenesisType = (int)DataObject.GenesisType;

                if (oldGenesisType == value) return;

                // The int is narrowed to a byte before the cast to the enum.
                DataObject.GenesisType = (Types)((byte)value);
                Modify(() => GeoApiGenesisType, oldGenesisType, value);
                // Both flags are derived from GenesisType, so both are announced again after it
                // changes.
                RaisePropertyChanged(() => IsMagmaticAndMetaphorSoil);
                RaisePropertyChanged(() => IsSedimentaryAndVulcanianSoil);
            }
        }

        public bool IsMagmaticAndMetaphorSoil
        {
            get { return DataObject.GenesisType == Types.MagmaticAndMetaphorSoil; }
            set
            {
                if (IsMagmaticAndMetaphorSoil == value) return;

                var oldGenesisType = (int)DataObject.GenesisType;
                DataObject.GenesisType = Types.MagmaticAndMetaphorSoil;
                // The change is recorded under GeoApiGenesisType with int old and new values, so
                // it looks the same as a change made through the selector.
                Modify(() => GeoApiGenesisType, oldGenesisType, (int)DataObject.GenesisType);
                RaisePropertyChanged(() => IsSedimentaryAndVulcanianSoil);
            }
        }

        public bool IsSedimentaryAndVulcanianSoil
        {
            get { return DataObject.GenesisType == Types.SedimentaryAndVulcanianSoil; }
            set
            {
                if (IsSedimentaryAndVulcanianSoil == value) return;

                var oldGenesisType = (int)DataObject.GenesisType;
                DataObject.GenesisType = Types.SedimentaryAndVulcanianSoil;
                Modify(() => GeoApiGenesisType, oldGenesisType, (int)DataObject.GenesisType);
                RaisePropertyChanged(() => IsMagmaticAndMetaphorSoil);
            }
        }

        /// <summary>
        /// Public route to the base Modify for callers outside the class, such as the collection
        /// after it loads the standard types.
        /// </summary>
        public void ModifyObject()
        {
            base.Modify();
        }

        /// <summary>
        /// Название поля наименование грунта
        /// </summary>
        protected override string NameFieldTitle
        {
            get { return "Наименование скального грунта"; }
        }

        public Types GenesisType
        {
            get { return DataObject.GenesisType; }
        }

        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();
            // Kd* is checked by DoubleGreaterThanZero on the nullable value. Kd- passes when it is
            // zero or more, and a null Kd- is read as 0, so it passes too.
            rules.Add(new DoubleGreaterThanZero(GetPropertyName(() => KdMultiply), "Множитель (Kd*)", () => KdMultiply));
            rules.Add(new DelegateRule(GetPropertyName(() => KdMinus), "Вычитаемое значение (Kd-) должно быть положительным", () => MathUtils.GreaterEqual(KdMinus.GetValueOrDefault(), 0)));
            return rules;
        }
    }
}
