/*
 * Builds the report of sounding module results for one Ige. InitDataSets walks every sounding
 * point, takes its modules belonging to that Ige and turns each into a StatZndModuleInfo row,
 * marking excluded values with a star and a flag. InitParams gathers the same Ige's modules across
 * all points, recalculates ModuleStatistics on them and publishes each statistic for the six
 * values, plus formats for E, C, Phi and Il. With no Ige set, only the project description is
 * added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.StatZnd.Calculations.Modules;
using Sybedor.StatZnd.Points;
using JetBrains.Annotations;

namespace Reports.Models.StatZnd
{
	/// <summary>
	/// One report row per module result. Each Exluded* text holds the starred value for an excluded
	/// entry, and the matching IsExluded* flag is set alongside it.
	/// </summary>
	[UsedByReports]
	public sealed class StatZndModuleInfo
	{
		public string ZndPointName { get; set; }
		public double? Depth { get; set; }
		public double? Qc { get; set; }
		public double? Fc { get; set; }
		public double? E { get; set; }
		public double? C { get; set; }
		public double? Phi { get; set; }
		public double? Il { get; set; }
		public string RoSand { get; set; }

		public string ExludedQ { get; set; }
		public string ExludedF { get; set; }
		public string ExludedE { get; set; }
		public string ExludedC { get; set; }
		public string ExludedPhi { get; set; }
		public string ExludedIl { get; set; }

		public bool IsExludedQ { get; set; }
		public bool IsExludedF { get; set; }
		public bool IsExludedE { get; set; }
		public bool IsExludedC { get; set; }
		public bool IsExludedPhi { get; set; }
		public bool IsExludedIl { get; set; }
	}

	public sealed class StatZndModuleCollector : BaseIgeCollector
	{
		/// <summary>
		/// Scratch array shared by both overrides. InitDataSets overwrites it for each point, and
		/// InitParams replaces it with the modules of all points before computing statistics.
		/// </summary>
		private ModuleResult[] _moduleResults;

		protected override void InitDataSets()
		{
			// Without an Ige no data set is added at all, not even an empty one.
			if (Ige == null)
				return;

			var list = new List<StatZndModuleInfo>();
			foreach (var sPoint in ProjectData.StatZndPointCol)
			{
				// Takes only the modules this point assigns to the Ige, so a point with none
				// contributes no rows.
				_moduleResults = sPoint.GetModulesByIge(Ige).ToArray();
				foreach (var moduleResult in _moduleResults)
				{
					var info = new StatZndModuleInfo
					{
						Depth = moduleResult.Depth,
						C = moduleResult.C,
						E = moduleResult.E,
						Fc = moduleResult.Fc,
						Il = moduleResult.Il,
						Phi = moduleResult.Phi,
						Qc = moduleResult.Qc,
						RoSand = moduleResult.RhoSand,
						ZndPointName = sPoint.Name +
						               (Ige.ExcludedModuleIntervalsColl.IsValueExcluded(moduleResult,
							               ModuleResultValues.Interval)
							               ? "*"
							               : string.Empty),
						IsExludedQ = false,
						IsExludedF = false,
						IsExludedE = false,
						IsExludedC = false,
						IsExludedPhi = false,
						IsExludedIl = false,
					};

					// An excluded interval stars the point name and every value. Qc and Fc go
					// through ReportHelper with two places; E, C, Phi and Il go through
					// RoundToStringExludedResult with each one's own SoilProbeParams entry.
					if (Ige.ExcludedModuleIntervalsColl.IsValueExcluded(moduleResult, ModuleResultValues.Interval))
					{
						info.ExludedQ = ReportHelper.RoundToStringResult(moduleResult.Qc, 2);
						info.ExludedF = ReportHelper.RoundToStringResult(moduleResult.Fc, 2);
						info.ExludedE = RoundToStringExludedResult(moduleResult.E, SoilProbeParams.E);
						info.ExludedC = RoundToStringExludedResult(moduleResult.C, SoilProbeParams.SnipC);
						info.ExludedPhi = RoundToStringExludedResult(moduleResult.Phi, SoilProbeParams.SnipFi);
						info.ExludedIl = RoundToStringExludedResult(moduleResult.Il, SoilProbeParams.Il);
						info.IsExludedQ = true;
						info.IsExludedF = true;
						info.IsExludedE = true;
						info.IsExludedC = true;
						info.IsExludedPhi = true;
						info.IsExludedIl = true;
					}

					// The single-value checks run after the interval check and overwrite its text.
					// Qc, Fc and E are formatted here with F2 and a star, so an E excluded both
					// ways ends in two-decimal form. If rounding gives null, the earlier text
					// stays, but the flag is still set.
					if (Ige.ExcludedModuleIntervalsColl.IsValueExcluded(moduleResult, ModuleResultValues.Qc))
					{
						var value = ReportHelper.RoundResult(moduleResult.Qc, 2);
						if (value.HasValue)
							info.ExludedQ = value.Value.ToString("F2") + "*";
						info.IsExludedQ = true;
					}

					if (Ige.ExcludedModuleIntervalsColl.IsValueExcluded(moduleResult, ModuleResultValues.Fc))
					{
						var value = ReportHelper.RoundResult(moduleResult.Fc, 2);
						if (value.HasValue)
							info.ExludedF = value.Value.ToString("F2") + "*";
						info.IsExludedF = true;
					}

					if (Ige.ExcludedModuleIntervalsColl.IsValueExcluded(moduleResult, ModuleResultValues.E))
					{
						var value = ReportHelper.RoundResult(moduleResult.E, 2);
						if (value.HasValue)
							info.ExludedE = value.Value.ToString("F2") + "*";
						info.IsExludedE = true;
					}

					// C, Phi and Il keep their parameter-specific formatting even when excluded
					// singly.
					if (Ige.ExcludedModuleIntervalsColl.IsValueExcluded(moduleResult, ModuleResultValues.C))
					{
						info.ExludedC = RoundToStringExludedResult(moduleResult.C, SoilProbeParams.SnipC);
						info.IsExludedC = true;
					}

					if (Ige.ExcludedModuleIntervalsColl.IsValueExcluded(moduleResult, ModuleResultValues.Phi))
					{
						info.ExludedPhi = RoundToStringExludedResult(moduleResult.Phi, SoilProbeParams.SnipFi);
						info.IsExludedPhi = true;
					}

					if (Ige.ExcludedModuleIntervalsColl.IsValueExcluded(moduleResult, ModuleResultValues.Il))
					{
						info.ExludedIl = RoundToStringExludedResult(moduleResult.Il, SoilProbeParams.Il);
						info.IsExludedIl = true;
					}

					list.Add(info);
				}
			}
			AddDataSet("StatZndModuleDataSet", list);
		}

		/// <summary>
		/// Adds six parameters named paramName plus the value key: "Max" gives MaxQc, MaxFc, MaxE,
		/// MaxC, MaxPhi and MaxIl. Values are added even when empty, unlike AddIfHasValue in the
		/// carrying-capacity collector.
		/// </summary>
		private void AddParameters(string paramName, ModuleStatistics stats, NormParam normParam)
		{
			AddParam(paramName + "Qc", stats[ModuleResultValues.Qc].GetValue(normParam));
			AddParam(paramName + "Fc", stats[ModuleResultValues.Fc].GetValue(normParam));
			AddParam(paramName + "E", stats[ModuleResultValues.E].GetValue(normParam));
			AddParam(paramName + "C", stats[ModuleResultValues.C].GetValue(normParam));
			AddParam(paramName + "Phi", stats[ModuleResultValues.Phi].GetValue(normParam));
			AddParam(paramName + "Il", stats[ModuleResultValues.Il].GetValue(normParam));
		}

		protected override void InitParams()
		{
			AddParam("ProjectDescription", ProjectDescription);
			if (Ige == null)
				return;
			AddParam("igeName", Ige.Name);
			// The classification is skipped when null, while the description is added as it is.
			if (Ige.ClassificationString != null)
				AddParam("igeClassification", Ige.ClassificationString);
			// Statistics use the collection-wide module query over every point, and are
			// recalculated from these modules before any is read.
			_moduleResults = ProjectData.StatZndPointCol.GetModulesByIge(Ige).ToArray();
			AddParam("IgeDescription", Ige.Description);
			var resultAndNormModule = new ModuleStatistics(Ige);
			resultAndNormModule.Recalculate(_moduleResults);
			AddParam("NormativeValueRoSand", resultAndNormModule.RhoSand);
			AddParameters("NormativeValue", resultAndNormModule, StatPackIds.NormativeValue);
			AddParameters("Max", resultAndNormModule, StatPackIds.Max);
			AddParameters("Min", resultAndNormModule, StatPackIds.Min);
			AddParameters("Count", resultAndNormModule, StatPackIds.Count);
			AddParameters("Average", resultAndNormModule, StatPackIds.Average);
			AddParameters("Variation", resultAndNormModule, StatPackIds.VariationCoeff);
			AddParameters("Calculated085", resultAndNormModule, StatPackIds.Calculated085);
			AddParameters("Calculated090", resultAndNormModule, StatPackIds.Calculated090);
			AddParameters("Calculated095", resultAndNormModule, StatPackIds.Calculated095);
			AddParameters("Calculated0975", resultAndNormModule, StatPackIds.Calculated0975);
			AddParameters("Calculated098", resultAndNormModule, StatPackIds.Calculated098);
			AddParameters("Calculated099", resultAndNormModule, StatPackIds.Calculated099);
			AddParameters("SafetyRatio085", resultAndNormModule, StatPackIds.SafetyRatio085);
			AddParameters("SafetyRatio090", resultAndNormModule, StatPackIds.SafetyRatio090);
			AddParameters("SafetyRatio095", resultAndNormModule, StatPackIds.SafetyRatio095);
			AddParameters("SafetyRatio0975", resultAndNormModule, StatPackIds.SafetyRatio0975);
			AddParameters("SafetyRatio098", resultAndNormModule, StatPackIds.SafetyRatio098);
			AddParameters("SafetyRatio099", resultAndNormModule, StatPackIds.SafetyRatio099);
			// Publishes the formats of E, C, Phi and Il, taken from their SoilProbeParams entries.
			AddParam("FormatCompressEk", GetParamFormat(SoilProbeParams.E));
			AddParam("FormatC", GetParamFormat(SoilProbeParams.SnipC));
			AddParam("FormatFi", GetParamFormat(SoilProbeParams.SnipFi));
			AddParam("FormatIl", GetParamFormat(SoilProbeParams.Il));
		}

		/// <summary>
		/// The precision function is only passed on to the base constructor; this class does not
		/// call it itself.
		/// </summary>
		public StatZndModuleCollector(ProjectData projectData, TemplatesReports templateReports, string projectName,
			string projectDescription, Ige ige, Func<SoilProbeParams, int> getSoilProbeParamPrecision)
			:base(projectData, templateReports, projectName, projectDescription, ige, getSoilProbeParamPrecision)
		{
		}
	}
}
