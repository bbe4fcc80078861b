/*
 * Shows impeller test statistics for one IGE. A row view model formats each normative for one
 * NormParam, computing the value on every read. The container recalculates the parent IGE's
 * normatives from the measurement models and then asks each row to refresh its bindings.
 */
using Common.Data;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Statistics;
using Sybedor.Impeller;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Linq;

namespace Geolog.ViewModels.Impeller
{
	public sealed class ImpellerStatisticsRowVM : StatisticsRowBaseVM<ImpellerNormatives>
	{
		[UsedByActivator]
		public ImpellerStatisticsRowVM([NotNull] ImpellerNormatives model, NormParam param) : base(model, param)
		{ }

		/// <summary>
		/// Rounding by value: N values, Mmax and Pstr use 2 decimals; Mstdy, M0, Taumax and Taustdy
		/// use 3.
		/// </summary>
		public string Nmax => GetValueFormatted(Model.Nmax.GetValue(Param), 2);
		public string Nstdy => GetValueFormatted(this.Model.Nstdy.GetValue(Param), 2);
		public string N0 => GetValueFormatted(Model.N0.GetValue(Param), 2);

		public string Mmax => GetValueFormatted(Model.Mmax.GetValue(Param), 2);
		public string Mstdy => GetValueFormatted(Model.Mstdy.GetValue(Param), 3);
		public string M0 => GetValueFormatted(Model.M0.GetValue(Param), 3);

		public string Taumax => GetValueFormatted(Model.Taumax.GetValue(Param), 3);
		public string Taustdy => GetValueFormatted(Model.Taustdy.GetValue(Param), 3);

		public string Pstr => GetValueFormatted(Model.Pstr.GetValue(Param), 2);
		public string Strength => Model.GetStrength(Param);

		public string PeatTypeStr => Model.GetPeatType(Param).Description();
		public string PeatType1Str => Model.GetPeatType1(Param).Description();
	}

	/// <summary>
	/// Контейнер статистических данных для одного ИГЭ.
	/// </summary>
	public sealed class ImpellerStatisticsVM : StatisticsBaseVM<ImpellerStatisticsRowVM, ImpellerNormatives>
	{
		private readonly IgeVM _parentIgeVm;

		public ImpellerStatisticsVM(ImpellerNormatives model, IgeVM parentIgeVm) : base(model)
		{
			_parentIgeVm = parentIgeVm;
		}

		/// <summary>
		/// Перерасчёт статистики на основании данных списка измерений.
		/// </summary>
		public void Recalculate(IEnumerable<ImpellerMeasureVM> measuresVm)
		{
			// The normatives are read from the parent IGE's DataObject on each call, then assigned
			// to Model so the rows read the recalculated object.
			var model = _parentIgeVm.DataObject.ImpellerNormatives;
			model.Recalculate(measuresVm.Select(measureVm => measureVm.MeasureModel).ToArray());
			Model = model;
			// Row values are computed getters, so the view sees new figures only after each row's
			// UpdateBindings.
			foreach (var statisticsRowVm in this.Rows) statisticsRowVm.UpdateBindings();
		}
	}
}
