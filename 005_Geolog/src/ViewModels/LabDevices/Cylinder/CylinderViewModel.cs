/*
 * Edits a CylinderTare's weight, diameter and height, and shows its volume read straight from the
 * model. Setters write through to DataObject and signal by name via Modify. Diameter and height
 * also signal Volume, since the shown value follows them. Validation adds one rule per editable
 * field, using names from the nested PropertyNames class.
 */
using System;
using System.Collections.Generic;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices.Cylinder;

namespace Geolog.ViewModels.LabDevices.Cylinder
{
	public sealed class CylinderViewModel : BaseItemVM<CylinderTare>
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

		public double Diameter
		{
			get => DataObject.Diameter;
			set
			{
				if (MathUtils.Equals(DataObject.Diameter, value))
				{
					return;
				}

				DataObject.Diameter = value;
				// Volume has no setter of its own, so each dimension edit also signals it to make
				// bindings re-read DataObject.Volume.
				Modify(PropertyNames.Diameter);
				Modify(PropertyNames.Volume);
			}
		}

		public double Height
		{
			get => DataObject.Height;
			set
			{
				if (MathUtils.Equals(DataObject.Height, value))
				{
					return;
				}

				DataObject.Height = value;
				Modify(PropertyNames.Height);
				Modify(PropertyNames.Volume);
			}
		}

		public double? Volume => DataObject.Volume;

		public CylinderViewModel(CylinderTare cylinderTare, ICollectionViewModel collectionVm)
			: base(cylinderTare, collectionVm)
		{ }

		protected override List<BaseRule> CreateRules()
		{
			var rules = base.CreateRules();
			// Weight here is checked by a delegate rather than a greater-than-zero rule. A null
			// Weight makes the predicate false before MathUtils.LessZero is reached, so an empty
			// field fails. Any other value rests on LessZero alone.
			rules.Add(new DelegateRule(PropertyNames.Weight,
				"Значение поля \"Вес\" должно быть больше или равно нулю",
				() => Weight.HasValue && !MathUtils.LessZero(Weight.Value)));
			// Diameter and Height are plain doubles, so their values go to the rules as they
			// stand.
			rules.Add(new DoubleGreaterThanZero(PropertyNames.Diameter, "Диаметр", () => Diameter));
			rules.Add(new DoubleGreaterThanZero(PropertyNames.Height, "Высота", () => Height));
			return rules;
		}

		protected override string NameFieldTitle => "Номер";

		private static class PropertyNames
		{
			public static string Weight { get; private set; }
			public static string Diameter { get; private set; }
			public static string Height { get; private set; }
			public static string Volume { get; private set; }

			static PropertyNames()
			{
				Weight = CommonHelpers.GetTypePropertyName((CylinderViewModel i) => i.Weight);
				Diameter = CommonHelpers.GetTypePropertyName((CylinderViewModel i) => i.Diameter);
				Height = CommonHelpers.GetTypePropertyName((CylinderViewModel i) => i.Height);
				Volume = CommonHelpers.GetTypePropertyName((CylinderViewModel i) => i.Volume);
			}
		}
	}
}
