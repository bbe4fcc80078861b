/*
 * Prepares report data for one soil layer's dynamic sounding sand results. The constructor
 * recalculates the layer's DynZndSandCalcs from the project's points, layers and holes.
 * InitDataSets turns each calculated result into a DynZndSandInfo row labeled with its point's
 * name. InitParams publishes the layer's name, description, classification with a density word,
 * and per-measure statistics as named parameters. The statistics come in four groups, and each
 * quantity is emitted once per group. A null layer yields an empty data set and only the project
 * description parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Models.DynZnd
{
	public sealed class DynZndSandInfoCollector : BaseIgeCollector
	{
		protected override void InitDataSets()
		{
			// With no layer the data set is still registered, empty, so the report finds
			// DynZndSandDataSet in both branches.
			if (Ige == null)
			{
				AddDataSet("DynZndSandDataSet", new List<DynZndSandInfo>());
				return;
			}

			// Each result is paired with the sounding point whose Guid it carries. When no point
			// is found, the row gets an empty DynZndName instead of failing. Rows keep the order
			// of SandsCalcsResults.
			var dataSetList =
					Ige.DynZndSandCalcs.SandsCalcsResults
							.Select(measurement =>
									new
									{
										measurement,
										p = ProjectData.DynZndPointCol.Find(measurement.DynZndPointGuid)
									})
							.Select(a => new DynZndSandInfo(a.measurement)
							{
								DynZndName = a.p?.Name ?? string.Empty
							})
							.ToList();

			AddDataSet("DynZndSandDataSet", dataSetList);
		}

		protected override void InitParams()
		{
			// ProjectDescription is added before the null check so it is present even without a
			// layer. ProjectName is not added by this collector.
			AddParam("ProjectDescription", ProjectDescription);

			if (Ige == null)
			{
				return;
			}

			AddParam("IgeName", Ige.Name);

			// The mean of AveragePdResults is used twice, as the input to the density word and as
			// NormativeValueAverage below, so the two always agree.
			var pd = Ige.DynZndSandCalcs.Statistics.AveragePdResults.Mean;
			var igeDensityString = GetIgeDensityString(Ige.Classification, pd);
			
			// When ClassificationString is null the parameter is empty. Otherwise a space and the
			// density word follow. A null density word adds nothing, leaving one trailing space,
			// and the single-space result of the default case leaves two.
			AddParam("IgeClassification", Ige.ClassificationString != null
					? Ige.ClassificationString + $" {igeDensityString}"
					: "");
			
			AddParam("IgeDescription", Ige.Description);

			// Parameter names follow a Quantity-plus-Group scheme in which the suffixes Min,
			// Average, E and Phi map to MinPdResults, AveragePdResults, EResults and PhiResults.
			// MaxMin is therefore the largest value in MinPdResults.
			AddParam("MaxMin", Ige.DynZndSandCalcs.Statistics.MinPdResults.Max);
			AddParam("MaxAverage", Ige.DynZndSandCalcs.Statistics.AveragePdResults.Max);
			AddParam("MaxE", Ige.DynZndSandCalcs.Statistics.EResults.Max);
			AddParam("MaxPhi", Ige.DynZndSandCalcs.Statistics.PhiResults.Max);
			AddParam("MinMin", Ige.DynZndSandCalcs.Statistics.MinPdResults.Min);
			AddParam("MinAverage", Ige.DynZndSandCalcs.Statistics.AveragePdResults.Min);
			AddParam("MinE", Ige.DynZndSandCalcs.Statistics.EResults.Min);
			AddParam("MinPhi", Ige.DynZndSandCalcs.Statistics.PhiResults.Min);

			AddParam("CountMin", Ige.DynZndSandCalcs.Statistics.MinPdResults.Count);
			AddParam("CountAverage", Ige.DynZndSandCalcs.Statistics.AveragePdResults.Count);
			AddParam("CountE", Ige.DynZndSandCalcs.Statistics.EResults.Count);
			AddParam("CountPhi", Ige.DynZndSandCalcs.Statistics.PhiResults.Count);

			// The Average-prefixed names carry StandardDeviation, not a mean; the means are
			// published as the NormativeValue parameters below.
			AddParam("AverageMin", Ige.DynZndSandCalcs.Statistics.MinPdResults.StandardDeviation);
			AddParam("AverageAverage", Ige.DynZndSandCalcs.Statistics.AveragePdResults.StandardDeviation);
			AddParam("AverageE", Ige.DynZndSandCalcs.Statistics.EResults.StandardDeviation);
			AddParam("AveragePhi", Ige.DynZndSandCalcs.Statistics.PhiResults.StandardDeviation);

			AddParam("NormativeValueMin", Ige.DynZndSandCalcs.Statistics.MinPdResults.Mean);
			AddParam("NormativeValueAverage", pd);
			AddParam("NormativeValueE", Ige.DynZndSandCalcs.Statistics.EResults.Mean);
			AddParam("NormativeValuePhi", Ige.DynZndSandCalcs.Statistics.PhiResults.Mean);

			// This is a single text value for the whole layer, taken from the statistics rather
			// than from any one group.
			AddParam("NormativeValueString", Ige.DynZndSandCalcs.Statistics.SandLiquefactionTypeName);

			AddParam("VariationMin", Ige.DynZndSandCalcs.Statistics.MinPdResults.VariationCoefficient);
			AddParam("VariationAverage", Ige.DynZndSandCalcs.Statistics.AveragePdResults.VariationCoefficient);
			AddParam("VariationE", Ige.DynZndSandCalcs.Statistics.EResults.VariationCoefficient);
			AddParam("VariationPhi", Ige.DynZndSandCalcs.Statistics.PhiResults.VariationCoefficient);

			// The Calculated and SafetyRatio blocks share the levels 085, 090, 095, 0975, 098 and
			// 099, each emitted for all four groups. Adding a level means four AddParam calls here
			// and four in the matching SafetyRatio block.
			AddParam("Calculated085Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.Calculated085);
			AddParam("Calculated085Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.Calculated085);
			AddParam("Calculated085E", Ige.DynZndSandCalcs.Statistics.EResults.Calculated085);
			AddParam("Calculated085Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.Calculated085);

			AddParam("Calculated090Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.Calculated090);
			AddParam("Calculated090Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.Calculated090);
			AddParam("Calculated090E", Ige.DynZndSandCalcs.Statistics.EResults.Calculated090);
			AddParam("Calculated090Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.Calculated090);

			AddParam("Calculated095Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.Calculated095);
			AddParam("Calculated095Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.Calculated095);
			AddParam("Calculated095E", Ige.DynZndSandCalcs.Statistics.EResults.Calculated095);
			AddParam("Calculated095Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.Calculated095);

			AddParam("Calculated0975Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.Calculated0975);
			AddParam("Calculated0975Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.Calculated0975);
			AddParam("Calculated0975E", Ige.DynZndSandCalcs.Statistics.EResults.Calculated0975);
			AddParam("Calculated0975Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.Calculated0975);

			AddParam("Calculated098Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.Calculated098);
			AddParam("Calculated098Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.Calculated098);
			AddParam("Calculated098E", Ige.DynZndSandCalcs.Statistics.EResults.Calculated098);
			AddParam("Calculated098Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.Calculated098);

			AddParam("Calculated099Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.Calculated099);
			AddParam("Calculated099Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.Calculated099);
			AddParam("Calculated099E", Ige.DynZndSandCalcs.Statistics.EResults.Calculated099);
			AddParam("Calculated099Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.Calculated099);

			AddParam("SafetyRatio085Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.SafetyRatio085);
			AddParam("SafetyRatio085Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.SafetyRatio085);
			AddParam("SafetyRatio085E", Ige.DynZndSandCalcs.Statistics.EResults.SafetyRatio085);
			AddParam("SafetyRatio085Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.SafetyRatio085);

			AddParam("SafetyRatio090Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.SafetyRatio090);
			AddParam("SafetyRatio090Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.SafetyRatio090);
			AddParam("SafetyRatio090E", Ige.DynZndSandCalcs.Statistics.EResults.SafetyRatio090);
			AddParam("SafetyRatio090Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.SafetyRatio090);

			AddParam("SafetyRatio095Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.SafetyRatio095);
			AddParam("SafetyRatio095Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.SafetyRatio095);
			AddParam("SafetyRatio095E", Ige.DynZndSandCalcs.Statistics.EResults.SafetyRatio095);
			AddParam("SafetyRatio095Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.SafetyRatio095);

			AddParam("SafetyRatio0975Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.SafetyRatio0975);
			AddParam("SafetyRatio0975Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.SafetyRatio0975);
			AddParam("SafetyRatio0975E", Ige.DynZndSandCalcs.Statistics.EResults.SafetyRatio0975);
			AddParam("SafetyRatio0975Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.SafetyRatio0975);

			AddParam("SafetyRatio098Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.SafetyRatio098);
			AddParam("SafetyRatio098Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.SafetyRatio098);
			AddParam("SafetyRatio098E", Ige.DynZndSandCalcs.Statistics.EResults.SafetyRatio098);
			AddParam("SafetyRatio098Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.SafetyRatio098);

			AddParam("SafetyRatio099Min", Ige.DynZndSandCalcs.Statistics.MinPdResults.SafetyRatio099);
			AddParam("SafetyRatio099Average", Ige.DynZndSandCalcs.Statistics.AveragePdResults.SafetyRatio099);
			AddParam("SafetyRatio099E", Ige.DynZndSandCalcs.Statistics.EResults.SafetyRatio099);
			AddParam("SafetyRatio099Phi", Ige.DynZndSandCalcs.Statistics.PhiResults.SafetyRatio099);

			// Number formats for the E and Phi columns come from GetParamFormat with the E0 and Fi
			// probe parameters.
			AddParam("FormatEk", GetParamFormat(Common.Data.SoilProbeParams.E0));
			AddParam("FormatFi", GetParamFormat(Common.Data.SoilProbeParams.Fi));
		}

		/// <summary>
		/// These are the texts appended after the classification for the three density bands chosen
		/// in GetIgeDensityString.
		/// </summary>
		private const string Loose = "рыхлый";
		private const string Dense = "плотный";
		private const string MediumDense = "средней плотности";

		/// <summary>
		/// Returns null when classification or pd is missing, when there is no SandByGrade
		/// property, or when the grain type is handled but no band applies. Grain types not listed
		/// return a single space instead.
		/// </summary>
		private static string? GetIgeDensityString(Sybedor.Calculates.SoilClassification.SoilClassificationObj? classification, double? pd)
		{
			if (classification == null || pd == null) return null;

			var sandByGrade = classification.GetProperty<Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade>();

			if (sandByGrade == null) return null;

			var soilBySr = classification.GetProperty<Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SoilBySr>();

			string? igeParamString = null;

			// Both borders start at -1 so a case that sets nothing skips the comparison below and
			// returns null. Examples are MediumSize with an Sr type other than small saturation or
			// saturated, and Fine with a missing or other Sr type.
			double loosePdBorder = -1d, dinsePdBorder = -1d;

			// Gravelly and Large share one band whatever the saturation. MediumSize and Fine
			// depend on the SoilBySr type, and saturated MediumSize uses the same 1.6 and 6.6
			// borders as Fine.
			switch (sandByGrade.Type)
			{
				case Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade.Properties.Gravelly:
				case Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade.Properties.Large:
					loosePdBorder = 2.7;
					dinsePdBorder = 9.8;
					break;
				case Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade.Properties.MediumSize:
					if (soilBySr != null && soilBySr.Type == Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SoilBySr.Properties.SmallDegreeWaterSaturation)
					{
						loosePdBorder = 2.3;
						dinsePdBorder = 8.6;
					}
					else if (soilBySr != null && soilBySr.Type == Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SoilBySr.Properties.WaterSaturated)
					{
						loosePdBorder = 1.6;
						dinsePdBorder = 6.6;
					}

					break;
				case Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade.Properties.Fine:
					if (soilBySr != null && (soilBySr.Type == Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SoilBySr.Properties.SmallDegreeWaterSaturation
						|| soilBySr.Type == Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SoilBySr.Properties.AverageDegreeWaterSaturation))
					{
						loosePdBorder = 1.6;
						dinsePdBorder = 6.6;
					}

					break;
				default:
					// Any other grain type ends here, so the density comparison is never reached.
					return " ";
			}

			// For Large sand with pd = 5.0, the value is neither below 2.7 nor above 9.8, so
			// MediumDense is chosen. A pd of exactly 2.7 or 9.8 is also MediumDense, since both
			// comparisons are strict.
			if (loosePdBorder > 0 && dinsePdBorder > 0)
			{
				if (pd < loosePdBorder)
				{
					igeParamString = Loose;
				}
				else if (pd > dinsePdBorder)
				{
					igeParamString = Dense;
				}
				else
				{
					igeParamString = MediumDense;
				}
			}

			return igeParamString;
		}

		/// <summary>
		/// Recalculates the layer's sand results from the project's sounding points, layers and
		/// holes each time a collector is built. When the ige argument is null the recalculation
		/// is skipped, matching the Ige == null branches elsewhere.
		/// </summary>
		public DynZndSandInfoCollector(Sybedor.Models.ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription, Sybedor.Iges.Ige ige, Func<Common.Data.SoilProbeParams, int>? getSoilProbeParamPrecision) : base(projectData, templateReports, projectName, projectDescription, ige, getSoilProbeParamPrecision)
		{
			ige?.DynZndSandCalcs.Recalculate(ige, (IEnumerable<Sybedor.DynZnd.DynZndPoint>)projectData.DynZndPointCol, projectData.IgeCol, projectData.HoleCol);
		}
	}
}
