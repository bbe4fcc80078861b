/*
 * Builds the "CarryingCapacityAll" report dataset from the project's pile carrying-capacity
 * calculations, with one row for each result that is tied to a sounding point. Each calculation
 * gets a 1-based group number. Piles with equal sides share a table number, which FindTableId
 * looks up in the rows collected so far, so the result list is both the output and the lookup
 * state. For each row, the calculation's exclusion flags become asterisked strings, and the
 * calculation's Sum norm statistics are copied onto every one of its rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Comparers;
using Common.Data;
using Common.Utils;
using Sybedor.Models;
using Sybedor.StatZnd.Calculations.CarryingCapacity;
using Sybedor.StatZnd.Points;
using JetBrains.Annotations;

namespace Reports.Models.StatZnd
{
	/// <summary>
	/// One report row. The Exluded* strings stay null unless the matching value is excluded; then
	/// they hold that value with two decimals and a trailing asterisk.
	/// </summary>
	[UsedByReports]
	internal sealed class CarryingCapacityInfo
	{
		public double? Otm { get; set; }

		public double? Depth { get; set; }

		public string ZndPoint { get; set; }

		public string SoilIge { get; set; }

		public double? Q { get; set; }

		public double? F { get; set; }

		public double? FWet { get; set; }

		public double PileA { get; set; }

		public double PileB { get; set; }

		public double? Sum { get; set; }

		public double? SumWet { get; set; }

		public int Count { get; set; }

		public double? Normative { get; set; }

		public double? Variation { get; set; }

		public double? SafetyRatio095 { get; set; }

		public double? Calculated095 { get; set; }

		public int TableId { get; set; }

		public int GroupId { get; set; }

		public int PointId { get; set; }

		public string ExludedQ { get; set; }

		public string ExludedF { get; set; }

		public string ExludedFw { get; set; }

		public string ExludedSum { get; set; }

		public string ExludedSumW { get; set; }

		public bool IsExludedQ { get; set; }

		public bool IsExludedF { get; set; }

		public bool IsExludedSum { get; set; }

		public bool IsExludedFw { get; set; }

		public bool IsExludedSumW { get; set; }
	}

	public sealed class CarryingCapacityInfoAllCollector : BaseInfoCollector
	{
		public CarryingCapacityInfoAllCollector(
			ProjectData projectData,
			TemplatesReports templateReports,
			string projectName,
			string projectDescription)
			: base(projectData, templateReports, projectName, projectDescription)
		{
		}

		protected override void InitDataSets()
		{
			// 1-based group number of the current calculation. It advances even for calculations
			// that add no rows.
			var index = 0;

			var result = new List<CarryingCapacityInfo>();

			// Sorted once so that PointId can give each row the position of its point among all
			// points ordered by name with NaturalStringComparer.
			var probeArray = 
				ProjectData
					.StatZndPointCol
					.OrderBy(point => point.Name, new NaturalStringComparer())
					.ToArray();

			foreach (var calcPile in ProjectData.CarryingCapacityColl)
			{
				index++;

				// Looked up before this calculation adds any rows, so all of its rows get the same
				// table number.
				var tableId = FindTableId(calcPile.PileA, calcPile.PileB, result);

				foreach (var r in calcPile.Results)
				{
					var item = new CarryingCapacityInfo()
					{
						Depth = calcPile.PileLenght,
						Otm = calcPile.ProjectedMark,
						Q = r.Q,
						F = r.F,
						Sum = r.Sum,
						PileA = Math.Round(calcPile.PileA, 2),
						PileB = Math.Round(calcPile.PileB, 2),
						IsExludedQ = false,
						IsExludedF = false,
						IsExludedSum = false
					};

					// Results without a point are dropped and produce no row.
					if (r.ZndPointGuid != Guid.Empty)
					{
						// Array.FindIndex gives -1 when the point is not in the sorted array.
						item.PointId =
							Array.FindIndex(probeArray, delegate(StatZndPoint zndPoint) { return zndPoint.Guid == r.ZndPointGuid; });
						var point = ProjectData.StatZndPointCol.Find(r.ZndPointGuid);
						if (point != null)
						{
							item.ZndPoint = point.Name +
							                (calcPile.IsValueExcluded(r.ZndPointGuid, CarryingCapacityValues.Result) ? "*" : "");
						}

						// The checks add up. Excluding the whole result marks Q, F and Sum, and
						// excluding Q or F alone also marks Sum. For Q = 3.14159 the string
						// becomes "3.14*".
						if (calcPile.IsValueExcluded(r.ZndPointGuid, CarryingCapacityValues.Result))
						{
							item.ExludedQ = Math.Round(r.Q, 2).ToString("F2") + "*";
							item.ExludedF = Math.Round(r.F, 2).ToString("F2") + "*";
							item.ExludedSum = Math.Round(r.Sum, 2).ToString("F2") + "*";
							item.IsExludedQ = true;
							item.IsExludedF = true;
							item.IsExludedSum = true;
						}

						if (calcPile.IsValueExcluded(r.ZndPointGuid, CarryingCapacityValues.Q))
						{
							item.ExludedQ = Math.Round(r.Q, 2).ToString("F2") + "*";
							item.ExludedSum = Math.Round(r.Sum, 2).ToString("F2") + "*";
							item.IsExludedQ = true;
							item.IsExludedSum = true;
						}

						if (calcPile.IsValueExcluded(r.ZndPointGuid, CarryingCapacityValues.F))
						{
							item.ExludedF = Math.Round(r.F, 2).ToString("F2") + "*";
							item.ExludedSum = Math.Round(r.Sum, 2).ToString("F2") + "*";
							item.IsExludedF = true;
							item.IsExludedSum = true;
						}

						// The same Sum statistics go onto every row of this calculation. A null
						// statistic leaves the row's default, which is 0 for Count and null
						// otherwise.
						var sumResults = calcPile.Norms[CarryingCapacityValues.Sum];
						if (sumResults.Count != null)
						{
							item.Count = sumResults.Count.Value;
						}
						if (sumResults.Mean != null)
						{
							item.Normative = sumResults.Mean.Value;
						}
						if (sumResults.VariationCoefficient != null)
						{
							item.Variation = sumResults.VariationCoefficient.Value;
						}
						if (sumResults.Calculated095 != null)
						{
							item.Calculated095 = sumResults.Calculated095.Value;
						}
						if (sumResults.SafetyRatio095 != null)
						{
							item.SafetyRatio095 = sumResults.SafetyRatio095.Value;
						}

						item.GroupId = index;
						item.TableId = tableId;

						result.Add(item);
					}
				}
			}

			AddDataSet("CarryingCapacityAll", result);
		}

		protected override void InitParams()
		{
			AddParam("ProjectDescription", ProjectDescription);
		}

		/// <summary>
		/// Returns 0 for an empty list, or the TableId of the first row whose pile sides match a
		/// and b within 1e-07, or one above the largest TableId so far. Example: rows with tables 0
		/// and 1 and no match give 2.
		/// </summary>
		private static int FindTableId(double a, double b, IReadOnlyCollection<CarryingCapacityInfo> list)
		{
			if (list == null || !list.Any())
			{
				return 0;
			}

			var storedPile =
				list.FirstOrDefault(item => MathUtils.Equals(a, item.PileA, 1e-07) &&
				                            MathUtils.Equals(b, item.PileB, 1e-07));
			if (storedPile != null)
			{
				return storedPile.TableId;
			}

			var maxValue = list.Select(item => item.TableId).Max();
			return ++maxValue;
		}
	}
}
