/*
 * Wraps a BuksaTare so its nullable weight can be edited and validated. The same object also
 * serves callers as an ITareWithWeight and an INamedObject.
 */
using System.Collections.Generic;
using Common.Utils;
using CommonModel;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices;
using Sybedor.LabDevices.Buksa;

namespace Geolog.ViewModels.LabDevices.Buksa
{
	public sealed class BuksaViewModel : BaseItemVM<BuksaTare>, ITareWithWeight, INamedObject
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
				Modify(() => Weight);
			}
		}
		
		public BuksaViewModel(BuksaTare buksaTare, ICollectionViewModel collectionVm)
			: base(buksaTare, collectionVm)
		{ }

		/// <summary>
		/// Extends the base rule list with one weight rule. GetValueOrDefault turns an empty weight
		/// into 0 before the check, so a null field is judged as zero.
		/// </summary>
		protected override List<BaseRule> CreateRules()
		{
			var rules = base.CreateRules();
			rules.Add(new DoubleGreaterThanZero(CommonHelpers.GetTypePropertyName((BuksaViewModel i) => i.Weight),
				"Вес", () => Weight.GetValueOrDefault()));
			return rules;
		}
		
		protected override string NameFieldTitle => "Номер";
	}
}
