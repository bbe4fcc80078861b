/*
 * Edits a PycnometerTare's dry weight, weight with water and tare temperature, and shows the
 * model's water density. Setters write through to DataObject and report the change through Modify,
 * using names from the nested PropertyNames class. Water density is shown only while every rule
 * passes, and otherwise reads as 0. Two greater-than-zero rules cover the weights.
 */
using System.Collections.Generic;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Pycnometer;

namespace Geolog.ViewModels.LabDevices.Pycnometer
{
	public sealed class PycnometerViewModel : BaseItemVM<PycnometerTare>
	{
		public double? Weight
		{
			get => DataObject.Weight;
			set
			{
				if (MathUtils.Equals(DataObject.Weight, value))
				{
					return;
				}
				DataObject.Weight = value;
				Modify(PropertyNames.Weight);
			}
		}

		public double WeightWithWater
		{
			get => DataObject.WeightWithWater;
			set
			{
				if (MathUtils.Equals(DataObject.WeightWithWater, value))
				{
					return;
				}

				DataObject.WeightWithWater = value;
				Modify(PropertyNames.WeightWithWater);
			}
		}

		public double TarTemperature
		{
			get => DataObject.TarTemperature;
			set
			{
				if (MathUtils.Equals(DataObject.TarTemperature, value))
				{
					return;
				}

				// Only a temperature edit also signals WaterDensity, so bindings re-read the
				// density after this change.
				DataObject.TarTemperature = value;
				Modify(PropertyNames.TarTemperature);
				Modify(PropertyNames.WaterDensity);
			}
		}

		/// <summary>
		/// While IsValid is false, 0 is shown instead of DataObject.WaterDensity, for example while
		/// a weight rule is failing.
		/// </summary>
		public double WaterDensity => IsValid ? DataObject.WaterDensity : 0;

		public PycnometerViewModel(PycnometerTare pycnometerTare, ICollectionViewModel collectionVm)
			: base(pycnometerTare, collectionVm)
		{ }

		protected override List<BaseRule> CreateRules()
		{
			var rules = base.CreateRules();
			// The dry weight is nullable and reaches its rule as 0 when empty. The weight with
			// water is a plain double and is passed as it is.
			rules.Add(new DoubleGreaterThanZero(PropertyNames.Weight, "Вес сухого пикнометра", () => Weight.GetValueOrDefault()));
			rules.Add(new DoubleGreaterThanZero(PropertyNames.WeightWithWater, "Вес пикнометра с водой", () => WeightWithWater));
			return rules;
		}

		protected override string NameFieldTitle => "Номер";

		private static class PropertyNames
		{
			public static string Weight { get; private set; }
			public static string WeightWithWater { get; private set; }
			public static string TarTemperature { get; private set; }
			public static string WaterDensity { get; private set; }

			static PropertyNames()
			{
				Weight = CommonHelpers.GetTypePropertyName((PycnometerViewModel i) => i.Weight);
				WeightWithWater = CommonHelpers.GetTypePropertyName((PycnometerViewModel i) => i.WeightWithWater);
				TarTemperature = CommonHelpers.GetTypePropertyName((PycnometerViewModel i) => i.TarTemperature);
				WaterDensity = CommonHelpers.GetTypePropertyName((PycnometerViewModel i) => i.WaterDensity);
			}
		}
	}
}
