/*
 * Wraps a CupTare so its nullable weight can be edited and validated. The object also serves as an
 * ITareWithWeight and an INamedObject.
 */
using System.Collections.Generic;
using Common.Utils;
using CommonModel;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices;
using Sybedor.LabDevices.Cup;

namespace Geolog.ViewModels.LabDevices.Cup
{
	public sealed class CupViewModel : BaseItemVM<CupTare>, ITareWithWeight, INamedObject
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
		
		public CupViewModel(CupTare cupTare, ICollectionViewModel collectionVm)
			: base(cupTare, collectionVm)
		{ }

		/// <summary>
		/// Adds a weight rule named from the instance property. A null weight reaches the rule as 0
		/// through GetValueOrDefault.
		/// </summary>
		protected override List<BaseRule> CreateRules()
		{
			var rules = base.CreateRules();
			rules.Add(new DoubleGreaterThanZero(CommonHelpers.GetInstancePropertyName(() => Weight), "Вес", 
				() => Weight.GetValueOrDefault()));
			return rules;
		}

		protected override string NameFieldTitle => "Номер";
	}
}
