/*
 * Edits a RingTare's weight, diameter and height, shows its volume, and hosts an editable table of
 * deformation corrections backed by the tare's DeformationCorrectionTable. The table view model is
 * built, subscribed and loaded in the constructor, and again when the base reports a new
 * DataObject. Any row change in it is reported through Modify under the CorrectionViewModel name.
 * Dimension edits also signal Volume, and each of the three values gets a greater-than-zero rule.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.LabDevices.DeformationCorrection;
using Sybedor.LabDevices.Ring;

namespace Geolog.ViewModels.LabDevices.Ring
{
	public sealed class RingViewModel : BaseItemVM<RingTare>
	{
		public DeformationCorrectionCollectionViewModel CorrectionViewModel { get; private set; }

		public double? Weight
		{
			get => DataObject.Weight;
			set
			{
				if (MathUtils.Equals(value, DataObject.Weight))
				{
					return;
				}

				DataObject.Weight = value;
				Modify(PropertyNames.Weight);
			}
		}

		public double? Diameter
		{
			get => DataObject.Diameter;
			set
			{
				if (MathUtils.Equals(value, DataObject.Diameter))
				{
					return;
				}

				// Volume is read from the model, so a diameter change also signals it.
				DataObject.Diameter = value;
				Modify(PropertyNames.Diameter);
				Modify(PropertyNames.Volume);
			}
		}

		public double? Height
		{
			get => DataObject.Height;
			set
			{
				if (MathUtils.Equals(value, DataObject.Height))
				{
					return;
				}

				DataObject.Height = value;
				Modify(PropertyNames.Height);
				Modify(PropertyNames.Volume);
			}
		}

		public double? Volume => DataObject.Volume;

		public RingViewModel(RingTare ringTare, ICollectionViewModel collectionVm)
			: base(ringTare, collectionVm)
		{
			// The order is: subscribe, attach the model's own list, then load. Rows are built from
			// that list, and later row edits, inserts and removes change it directly.
			CorrectionViewModel = new DeformationCorrectionCollectionViewModel();
			CorrectionViewModel.ChangeColl += DeformationCorrection_OnChanged;
			CorrectionViewModel.DeformationCorrectionItems = DataObject.DeformationCorrectionTable;
			CorrectionViewModel.LoadDeformationCollection();
		}

		protected override List<BaseRule> CreateRules()
		{
			var rules = base.CreateRules();
			rules.Add(new DoubleGreaterThanZero(PropertyNames.Weight, "Вес", () => Weight.GetValueOrDefault()));
			// All three values are nullable here, and GetValueOrDefault hands 0 to each rule when
			// its field is empty.
			rules.Add(new DoubleGreaterThanZero(PropertyNames.Diameter, "Диаметр", () => Diameter.GetValueOrDefault()));
			rules.Add(new DoubleGreaterThanZero(PropertyNames.Height, "Высота", () => Height.GetValueOrDefault()));
			return rules;
		}

		protected override string NameFieldTitle => "Номер";

		/// <summary>
		/// A replaced DataObject brings its own table, so the correction view model is rebuilt from
		/// it rather than reused.
		/// </summary>
		protected override void OnDataObjectChanged() => Refreshing();

		/// <summary>
		/// Any row edit, insert or delete in the table arrives here, so the ring itself is reported
		/// modified.
		/// </summary>
		private void DeformationCorrection_OnChanged() => Modify(PropertyNames.CorrectionViewModel);

		private void Refreshing()
		{
			CorrectionViewModel = new DeformationCorrectionCollectionViewModel();
			CorrectionViewModel.ChangeColl += DeformationCorrection_OnChanged;
			CorrectionViewModel.DeformationCorrectionItems = DataObject.DeformationCorrectionTable;
			CorrectionViewModel.LoadDeformationCollection();

			// The CorrectionViewModel setter raises nothing itself, so the new instance is
			// announced here for bindings to pick it up.
			RaisePropertyChanged(PropertyNames.CorrectionViewModel);
		}
		
		private static class PropertyNames
		{
			public static string Weight { get; private set; }
			public static string Diameter { get; private set; }
			public static string Height { get; private set; }
			public static string CorrectionViewModel { get; private set; }
			public static string Volume { get; private set; }

			static PropertyNames()
			{
				Weight = CommonHelpers.GetTypePropertyName((RingViewModel i) => i.Weight);
				Diameter = CommonHelpers.GetTypePropertyName((RingViewModel i) => i.Diameter);
				Height = CommonHelpers.GetTypePropertyName((RingViewModel i) => i.Height);
				// The name is taken from the property expression, so it matches what
				// RaisePropertyChanged and Modify report for the table.
				CorrectionViewModel = CommonHelpers.GetTypePropertyName((RingViewModel i) => i.CorrectionViewModel);
				Volume = CommonHelpers.GetTypePropertyName((RingViewModel i) => i.Volume);
			}
		}
	}
}
