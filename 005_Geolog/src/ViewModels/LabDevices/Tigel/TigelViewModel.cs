/*
 * Wraps a TigelTare so its nullable weight can be edited and validated. The object also serves as
 * an ITareWithWeight and an INamedObject.
 */
using System.Collections.Generic;
using Common.Utils;
using CommonModel;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Sybedor.LabDevices;
using Sybedor.LabDevices.Tigel;

namespace Geolog.ViewModels.LabDevices.Tigel
{
	public sealed class TigelViewModel : BaseItemVM<TigelTare>, ITareWithWeight, INamedObject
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

		public TigelViewModel(TigelTare tigelTare, ICollectionViewModel collectionVm)
			: base(tigelTare, collectionVm)
		{ }

		/// <summary>
		/// Adds a weight rule named from the instance property. An empty weight reaches the rule as
		/// 0 through GetValueOrDefault.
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
