/*
 * Builds the carrying-capacity check report for one calculation variant. InitDataSets turns each
 * variant result into a row, and InitParams publishes pile geometry and the statistics of the five
 * values. Each row names its sounding point and the soil at pile toe depth. Values the variant
 * marks as excluded are copied into text fields with a trailing star, and the matching flag is
 * set. A null variant yields no data set, only the project description parameter and the base file
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Models;
using Sybedor.StatZnd.Calculations.CarryingCapacity;
using JetBrains.Annotations;

namespace Reports.Models.StatZnd
{
	/// <summary>
	/// Проверка несущей способности кс по данным статического зондирования
	/// </summary>
	public sealed class CarryingCapacityInfoCollector : BaseInfoCollector
	{
		/// <summary>
		/// May be null. InitDataSets, InitParams and GenerateFileName check for that; AddIfHasValue
		/// only runs after InitParams has checked.
		/// </summary>
		private readonly CarryingCapacityCalcVariant _calcVariant;

		public CarryingCapacityInfoCollector(ProjectData projectData, TemplatesReports templateReports,
			string projectName, string projectDescription, CarryingCapacityCalcVariant calcVariant)
			: base(projectData, templateReports, projectName, projectDescription)
		{
			_calcVariant = calcVariant;
		}

		protected override void InitDataSets()
		{
			if (_calcVariant == null)
				return;
			var list = new List<CarryingCapacityInfo>();
			foreach (CarryingCapacityResult carryingCapacityResult in _calcVariant.Results)
			{
				var info = new CarryingCapacityInfo
				{
					Q = carryingCapacityResult.Q,
					F = carryingCapacityResult.F,
					FWet = carryingCapacityResult.FWet,
					Sum = carryingCapacityResult.Sum,
					SumWet = carryingCapacityResult.SumWet,
					IsExludedQ = false,
					IsExludedF = false,
					IsExludedFw = false,
					IsExludedSum = false,
					IsExludedSumW = false,
				};
				// Results with an empty point Guid are dropped, because the Add sits inside this
				// block. A Guid that matches no point still adds a row, but one without a point
				// name or soil.
				if (carryingCapacityResult.ZndPointGuid != Guid.Empty)
				{
					var statZznd = ProjectData.StatZndPointCol.Find(carryingCapacityResult.ZndPointGuid);
					if (statZznd != null)
					{
						// The star marks a point whose whole result is excluded, so a point named
						// P1 appears as "P1*".
						info.ZndPoint = statZznd.Name +
						                (_calcVariant.IsValueExcluded(carryingCapacityResult.ZndPointGuid,
							                CarryingCapacityValues.Result)
							                ? "*"
							                : string.Empty);
						var layers = statZznd.Layers;
						if (layers != null && layers.Count > 0)
						{
							// Picks the layer that holds the pile toe, with both bounds inclusive.
							// With a 5 m pile and layers 0–5 and 5–10, both match, and the one
							// listed first wins.
							foreach (var gl in layers.Where(layer => _calcVariant.PileLenght >= layer.Top &&
							                                         _calcVariant.PileLenght <= layer.Depth &&
							                                         layer.Ige != Guid.Empty)
								.Select(layer => ProjectData.IgeCol.Find(layer.Ige)))
							{
								// Only the first match is used; a layer whose Ige is not found in
								// IgeCol yields null here and leaves SoilIge unset.
								info.SoilIge = gl?.Name;
								break;
							}
						}
					}
					// Whole-result exclusion fills all five texts and flags. The single-value
					// checks below can only add to this, and they rewrite the same text when both
					// apply. Each text is the value rounded to two places with a star, so Q =
					// 3.14159 gives "3.14*".
					if (_calcVariant.IsValueExcluded(carryingCapacityResult.ZndPointGuid, CarryingCapacityValues.Result))
					{
						info.ExludedQ = Math.Round(carryingCapacityResult.Q, 2).ToString("F2") + "*";
						info.ExludedF = Math.Round(carryingCapacityResult.F, 2).ToString("F2") + "*";
						info.ExludedFw = Math.Round(carryingCapacityResult.FWet, 2).ToString("F2") + "*";
						info.ExludedSum = Math.Round(carryingCapacityResult.Sum, 2).ToString("F2") + "*";
						info.ExludedSumW = Math.Round(carryingCapacityResult.SumWet, 2).ToString("F2") + "*";
						info.IsExludedQ = true;
						info.IsExludedF = true;
						info.IsExludedFw = true;
						info.IsExludedSum = true;
						info.IsExludedSumW = true;
					}
					if (_calcVariant.IsValueExcluded(carryingCapacityResult.ZndPointGuid,
						CarryingCapacityValues.F))
					{
						info.ExludedF = Math.Round(carryingCapacityResult.F, 2).ToString("F2") + "*";
						info.IsExludedF = true;
					}
					if (_calcVariant.IsValueExcluded(carryingCapacityResult.ZndPointGuid, CarryingCapacityValues.Fw))
					{
						info.ExludedFw = Math.Round(carryingCapacityResult.FWet, 2).ToString("F2") + "*";
						info.IsExludedFw = true;
					}
					if (_calcVariant.IsValueExcluded(carryingCapacityResult.ZndPointGuid, CarryingCapacityValues.Q))
					{
						info.ExludedQ = Math.Round(carryingCapacityResult.Q, 2).ToString("F2") + "*";
						info.IsExludedQ = true;
					}
					if (_calcVariant.IsValueExcluded(carryingCapacityResult.ZndPointGuid, CarryingCapacityValues.Sum))
					{
						info.ExludedSum = Math.Round(carryingCapacityResult.Sum, 2).ToString("F2") + "*";
						info.IsExludedSum = true;
					}
					if (_calcVariant.IsValueExcluded(carryingCapacityResult.ZndPointGuid, CarryingCapacityValues.Sumw))
					{
						info.ExludedSumW = Math.Round(carryingCapacityResult.SumWet, 2).ToString("F2") + "*";
						info.IsExludedSumW = true;
					}
					list.Add(info);
				}
			}
			// Added even when no result produced a row, which gives an empty data set.
			AddDataSet("CarryingCapacityCalc", list);
		}

		protected override void InitParams()
		{
			// Added before the null check, so the description appears even without a variant.
			AddParam("ProjectDescription", ProjectDescription);
			if (_calcVariant == null)
				return;
			AddParam("PileB", _calcVariant.PileB.ToString("F1"));
			AddParam("PileA", _calcVariant.PileA.ToString("F1"));
			// Pile length and section are passed as they are, unlike widths A and B, which are
			// formatted to one decimal.
			AddParam("PileLenght", _calcVariant.PileLenght);
			AddParam("PileSection", _calcVariant.PileSection);
			if (_calcVariant.ProjectedMark.HasValue)
				AddParam("ProjectedMark", _calcVariant.ProjectedMark);
			// Each statistic expands into up to five parameters, one per value: "Max" gives Max_F,
			// Max_FWet, Max_Q, Max_Sum and Max_SumWet.
			AddParams("NormativeValue",StatPackIds.NormativeValue);
			AddParams("Max", StatPackIds.Max);
			AddParams("Min", StatPackIds.Min);
			AddParams("Average", StatPackIds.Average);
			AddParams("Count", StatPackIds.Count);
			AddParams("Variation", StatPackIds.VariationCoeff);
			AddParams("Calculated085", StatPackIds.Calculated085);
			AddParams("Calculated090", StatPackIds.Calculated090);
			AddParams("Calculated095", StatPackIds.Calculated095);
			AddParams("Calculated0975", StatPackIds.Calculated0975);
			AddParams("Calculated098", StatPackIds.Calculated098);
			AddParams("Calculated099", StatPackIds.Calculated099);
			AddParams("SafetyRatio085", StatPackIds.SafetyRatio085);
			AddParams("SafetyRatio090", StatPackIds.SafetyRatio090);
			AddParams("SafetyRatio095", StatPackIds.SafetyRatio095);
			AddParams("SafetyRatio0975", StatPackIds.SafetyRatio0975);
			AddParams("SafetyRatio098", StatPackIds.SafetyRatio098);
			AddParams("SafetyRatio099", StatPackIds.SafetyRatio099);
		}

		private void AddParams(string name, NormParam p)
		{
			AddIfHasValue(name, "_F", CarryingCapacityValues.F, p);
			AddIfHasValue(name, "_FWet", CarryingCapacityValues.Fw, p);
			AddIfHasValue(name, "_Q", CarryingCapacityValues.Q, p);
			AddIfHasValue(name, "_Sum", CarryingCapacityValues.Sum, p);
			AddIfHasValue(name, "_SumWet", CarryingCapacityValues.Sumw, p);
		}

		/// <summary>
		/// Reads statistic p from the norms of value val. It adds the result as name + subName only
		/// when present, so a missing statistic produces no parameter.
		/// </summary>
		private void AddIfHasValue(string name, string subName, CarryingCapacityValues val, NormParam p)
		{
			var value = _calcVariant.Norms[val].GetValue(p);
			if (value.HasValue)
				AddParam(name + subName, value);
		}

		public override string GenerateFileName()
		{
			if (_calcVariant == null)
				return base.GenerateFileName();
			// Prefixes the cleaned variant name, giving "Вариант <name>-" followed by the base
			// file name.
			return $"Вариант {CleanFileName(_calcVariant.Name)}-{base.GenerateFileName()}";
		}
	}
}
