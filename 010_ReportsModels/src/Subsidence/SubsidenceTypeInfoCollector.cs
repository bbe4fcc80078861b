/*
 * Builds the report for one subsidence calculation setting. A Calculation is created from the
 * setting and the project's holes, and its layers feed both the table rows and the chart.
 * InitDataSets writes a single "SubsidenceDataSet" in which the table rows come first: RowGroupId
 * -1 for the head row(s), then 1 and up per layer. Chart points with RowGroupId 0 follow them.
 * InitParams builds its own Calculation from the same inputs and passes the header values, axis
 * limits and chart visibility flags. GenerateFileName puts the setting's name in front of the
 * default file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Common;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.SubsidenceType;
using JetBrains.Annotations;

namespace Reports.Models.Subsidence
{
	/// <summary>
	/// One type serves both table rows and chart points. Chart points set only BottomForChart,
	/// SelfWeightSubsidence, BoundarySubsidence and RowGroupId.
	/// </summary>
	[UsedByReports]
	internal sealed class SubsidenceTypeInfo
	{
		public string Ige { get; set; }

		public string Holes { get; set; }

		public string SoilProbes { get; set; }

		public double Bottom { get; set; }

		public double? SubsidencePressure { get; set; }

		public double? RelativeSubsidenceAtPressure { get; set; }

		public double? StartSubsidencePressure { get; set; }

		public double WaterSaturationDensity { get; set; }

		public double HydrostaticPressure { get; set; }

		public double RelativeSubsidenceAtHydrostaticPressure { get; set; }

		public double DocumentalSubsidence { get; set; }

		public int RowGroupId { get; set; }

		public int ExtendedGroupId { get; set; }

		public double BoundarySubsidence { get; set; }

		public double SelfWeightSubsidence { get; set; }

		public double BottomForChart { get; set; }
	}

	public sealed class SubsidenceTypeInfoCollector : BaseInfoCollector
	{
		/// <summary>
		/// The setting being reported. GenerateFileName falls back to the default name when it is
		/// null; the other methods read it directly.
		/// </summary>
		private readonly SubsidenceTypeCalcParam _subsidenceType;

		public SubsidenceTypeInfoCollector(
			ProjectData projectData,
			TemplatesReports templateReports,
			string projectName,
			string projectDescription,
			SubsidenceTypeCalcParam subsidenceTypes)
			: base(projectData, templateReports, projectName, projectDescription)
		{
			_subsidenceType = subsidenceTypes;
		}

		public override string GenerateFileName()
		{
			if (_subsidenceType == null)
			{
				return base.GenerateFileName();
			}

			// If the cleaned name already contains the word checked below, in any letter case, it
			// is used as it is; otherwise that word is put in front. Either way, ". " and the
			// default name follow.
			var cleanedName = CleanFileName(_subsidenceType.Name);

			if (cleanedName.ToLower().Contains("расчет"))
			{
				return string.Format(cleanedName + ". " + base.GenerateFileName());
			}

			return string.Format("Расчет " + cleanedName + ". " + base.GenerateFileName());
		}

		protected override void InitDataSets()
		{
			var subsidenceTypeReportRows = new List<SubsidenceTypeInfo>();
			var chartRows = new List<SubsidenceTypeInfo>();

			var subsidencePressures = _subsidenceType.SubsidencePressures;
			var calculation = new Calculation(_subsidenceType, this.ProjectData.HoleCol);
			var calculationLayers = calculation.CalculationLayers;

			// Holds the next layer's value at hydrostatic pressure for each layer's third chart
			// point. It is never reset, so the last layer reuses the value set on the previous
			// pass, which is its own value. With a single layer it stays null.
			double? hydrostaticPressureFromSecondLayer = null;

			var rowGroupIndex = 0;

			if (calculationLayers.Count != 0)
			{
				var bottom = 0d;
				// The head row and the first chart point start at the start elevation for the
				// absolute-elevation algorithm, and at 0 otherwise.
				if (_subsidenceType.Algorithm == SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByProjectWithAbsElevationInterval)
				{
					calculation.GetStartAbsElevation(ref bottom);
				}

				var firstLayer = calculationLayers.First();

				// The head row(s) carry the first layer's values with zero hydrostatic and start
				// pressures: one row per chosen pressure, or a single row when no pressures are
				// chosen.
				if (subsidencePressures.Count != 0)
				{
					subsidenceTypeReportRows.AddRange(subsidencePressures.Select(p => new SubsidenceTypeInfo()
					{
						Bottom = bottom,
						HydrostaticPressure = 0,
						StartSubsidencePressure = 0,
						SubsidencePressure = p,
						RelativeSubsidenceAtHydrostaticPressure = firstLayer.RelativeSubsidenceAtHydrostaticPressure,
						RelativeSubsidenceAtPressure = firstLayer.GetRelativeSubsidenceAt(p),
						ExtendedGroupId = 1,
						RowGroupId = -1
					}));
				}
				else
				{
					subsidenceTypeReportRows.Add(new SubsidenceTypeInfo()
					{
						Bottom = bottom,
						HydrostaticPressure = 0,
						StartSubsidencePressure = 0,
						RelativeSubsidenceAtHydrostaticPressure = firstLayer.RelativeSubsidenceAtHydrostaticPressure,
						ExtendedGroupId = 1,
						RowGroupId = -1
					});
				}

				// The chart line starts at the top at zero. If the first layer's value is
				// non-zero, two points at that layer's bottom give a vertical run at zero and then
				// a horizontal step to its value.
				chartRows.Add(new SubsidenceTypeInfo()
				{
					BottomForChart = bottom,
					SelfWeightSubsidence = 0,
					BoundarySubsidence = 0.01,
					RowGroupId = 0
				});

				if (!MathUtils.Equals(firstLayer.RelativeSubsidenceAtHydrostaticPressure, 0, 1e-07))
				{
					chartRows.Add(new SubsidenceTypeInfo()
					{
						BottomForChart = firstLayer.Bottom,
						BoundarySubsidence = 0.01,
						SelfWeightSubsidence = 0,
						RowGroupId = 0
					});

					chartRows.Add(new SubsidenceTypeInfo()
					{
						BottomForChart = firstLayer.Bottom,
						BoundarySubsidence = 0.01,
						SelfWeightSubsidence = firstLayer.RelativeSubsidenceAtHydrostaticPressure,
						RowGroupId = 0
					});
				}
			}

			foreach (var calculationLayer in calculationLayers)
			{
				rowGroupIndex++;

				var soilProbeInfos = calculationLayer.Probes;
				// Probe names are joined in the order the layer lists them, with duplicates kept.
				// IGE and hole names are sorted and deduplicated below.
				var probes = string.Empty;
				var ige = string.Empty;
				var igeList = new List<string>();
				var holes = string.Empty;
				var holesList = new List<string>();

				foreach (var probeInfo in soilProbeInfos)
				{
					if (probeInfo.Probe != null)
					{
						if (probes == string.Empty)
						{
							probes = probeInfo.Probe.Name;
						}
						else
						{
							probes += "; " + probeInfo.Probe.Name;
						}
					}

					if (probeInfo.Ige != null)
					{
						igeList.Add(probeInfo.Ige.Name);
					}

					if (probeInfo.Hole != null)
					{
						holesList.Add(probeInfo.Hole.Name);
					}
				}

				var oldIge = string.Empty;
				if (igeList.Count() != 0)
				{
					// After sorting, equal names are adjacent, so comparing each name with the
					// last kept one drops duplicates: B, A, B gives "A; B".
					foreach (var igeItem in igeList.OrderBy(igeName => igeName))
					{
						if (oldIge == string.Empty)
						{
							ige = igeItem;
							oldIge = igeItem;
						}

						if (igeItem != oldIge)
						{
							ige += "; " + igeItem;
							oldIge = igeItem;
						}
					}
				}

				var oldHole = string.Empty;
				if (holesList.Count() != 0)
				{
					foreach (var hole in holesList.OrderBy(hole => hole))
					{
						if (oldHole == string.Empty)
						{
							holes = hole;
							oldHole = hole;
						}

						if (hole != oldHole)
						{
							holes += "; " + hole;
							oldHole = hole;
						}
					}
				}

				// Stays null when the layer reports no start pressure, so the row carries null.
				double? startSubsidencePressure = null;
				var pressure = 0d;
				if (calculationLayer.GetStartSubsidencePressure(out pressure))
				{
					startSubsidencePressure = pressure;
				}

				if (subsidencePressures.Count != 0)
				{
					foreach (var item in subsidencePressures)
					{
						// Numbers the rows of one pressure: the layer row gets 1 and its probe
						// rows get 2, 3 and so on. The count restarts for each pressure, so two
						// probes and three pressures give ids 1, 2, 3 under every pressure.
						var valueOffset = 1;
						var relativeSubsidenceAtPressure = calculationLayer.GetRelativeSubsidenceAt(item);

						subsidenceTypeReportRows.Add(new SubsidenceTypeInfo()
						{
							Ige = ige,
							Holes = holes,
							SoilProbes = probes,
							Bottom = calculationLayer.Bottom,
							SubsidencePressure = item,
							RelativeSubsidenceAtPressure = relativeSubsidenceAtPressure,
							StartSubsidencePressure = startSubsidencePressure,
							WaterSaturationDensity = calculationLayer.WaterSaturationDensity,
							HydrostaticPressure = calculationLayer.HydrostaticPressure,
							RelativeSubsidenceAtHydrostaticPressure = calculationLayer.RelativeSubsidenceAtHydrostaticPressure,
							DocumentalSubsidence = calculationLayer.DocumentalSubsidence,
							RowGroupId = rowGroupIndex,
							ExtendedGroupId = valueOffset++
						});

						// Per-probe rows are added only when the layer combines more than one
						// probe.
						if (soilProbeInfos.Count > 1)
						{
							foreach (var soilProbeInfo in soilProbeInfos)
							{
								// Kept apart from the layer-level value so that later pressures
								// still show the layer's start pressure.
								double? probeStartSubsidencePressure = soilProbeInfo.GetStartSubsidencePressure();

								var result = new SubsidenceTypeInfo();

								if (soilProbeInfo.Ige != null)
								{
									result.Ige = soilProbeInfo.Ige.Name;
								}

								if (soilProbeInfo.Hole != null)
								{
									result.Holes = soilProbeInfo.Hole.Name;
								}

								// A probe row gets a depth and a value only when it has a probe.
								// The value stays null when GetRelativeSubsidence returns false,
								// and a null density from CalcWaterSaturationDensity becomes 0.
								if (soilProbeInfo.Probe != null)
								{
									result.SoilProbes = soilProbeInfo.Probe.Name;
									result.Bottom = soilProbeInfo.Probe.Depth.To;
									var relativeSubsidence = 0d;
									if (soilProbeInfo.GetRelativeSubsidence(item, out relativeSubsidence))
									{
										result.RelativeSubsidenceAtPressure = relativeSubsidence;
									}
								}

								result.SubsidencePressure = item;
								result.StartSubsidencePressure = probeStartSubsidencePressure;
								result.WaterSaturationDensity = calculationLayer.CalcWaterSaturationDensity(soilProbeInfo) ?? 0;
								result.RowGroupId = rowGroupIndex;
								result.ExtendedGroupId = valueOffset++;

								subsidenceTypeReportRows.Add(result);
							}
						}
					}
				}
				else
				{
					// Without chosen pressures, each layer gives a single row with ExtendedGroupId
					// 1 and no probe rows.
					subsidenceTypeReportRows.Add(new SubsidenceTypeInfo()
					{
						Ige = ige,
						Holes = holes,
						SoilProbes = probes,
						Bottom = calculationLayer.Bottom,
						StartSubsidencePressure = startSubsidencePressure,
						WaterSaturationDensity = calculationLayer.WaterSaturationDensity,
						HydrostaticPressure = calculationLayer.HydrostaticPressure,
						RelativeSubsidenceAtHydrostaticPressure = calculationLayer.RelativeSubsidenceAtHydrostaticPressure,
						DocumentalSubsidence = calculationLayer.DocumentalSubsidence,
						RowGroupId = rowGroupIndex,
						ExtendedGroupId = 1,
					});
				}


				// Each layer adds chart points at its bottom: two with its own value, plus one
				// with the next layer's value when that is known. The last point draws the step to
				// the next layer.
				chartRows.Add(new SubsidenceTypeInfo()
				{
					BottomForChart = calculationLayer.Bottom,
					SelfWeightSubsidence = calculationLayer.RelativeSubsidenceAtHydrostaticPressure,
					BoundarySubsidence = 0.01,
					RowGroupId = 0
				});

				var layerIndex = calculationLayers.IndexOf(calculationLayer) + 1;
				if (layerIndex < calculationLayers.Count)
				{
					var nextLayer = calculationLayers.ElementAt(layerIndex);
					hydrostaticPressureFromSecondLayer = nextLayer.RelativeSubsidenceAtHydrostaticPressure;
				}

				chartRows.Add(new SubsidenceTypeInfo()
				{
					BottomForChart = calculationLayer.Bottom,
					SelfWeightSubsidence = calculationLayer.RelativeSubsidenceAtHydrostaticPressure,
					BoundarySubsidence = 0.01,
					RowGroupId = 0
				});

				if (hydrostaticPressureFromSecondLayer.HasValue)
				{
					chartRows.Add(new SubsidenceTypeInfo()
					{
						BottomForChart = calculationLayer.Bottom,
						SelfWeightSubsidence = hydrostaticPressureFromSecondLayer.Value,
						BoundarySubsidence = 0.01,
						RowGroupId = 0
					});
				}
			}

			// Chart points follow all the table rows in the same dataset and are marked by
			// RowGroupId 0.
			subsidenceTypeReportRows.AddRange(chartRows);
			AddDataSet("SubsidenceDataSet", subsidenceTypeReportRows);
		}

		protected override void InitParams()
		{
			AddParam("ProjectDescription", ProjectDescription);

			// A separate Calculation built from the same setting and holes, independent of the one
			// in InitDataSets.
			var calculation = new Calculation(_subsidenceType, this.ProjectData.HoleCol);
			var pStartElevation = 0d;
			var hideChart = bool.TrueString;
			var hideChartFalse = bool.FalseString;

			AddParam(
				"SubsidenceType",
				Calculation.GetSubsidenceType(calculation.DocumentalSubsidence));
			AddParam("DocumentalSubsidence", calculation.DocumentalSubsidence);
			AddParam("ActualSubsidence", calculation.ActualSubsidence);
			AddParam("CalcName", _subsidenceType.Name);
			AddParam("CalcVersion", _subsidenceType.Algorithm.GetDescription());
			AddParam("Sr", _subsidenceType.WaterSaturationCoefficient);

			switch (_subsidenceType.Algorithm)
			{
				case SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByProjectWithDepthProbe:
					AddParam("Algorithm", nameof(SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByProjectWithDepthProbe));
					break;

				// Only this algorithm passes elevation limits. AbsElevation and OtmMax are the
				// start elevation. With layers, OtmMin is the lowest layer bottom and
				// IntervalOffset is DoubleExtensions.ToUpperMultiple(OtmMin, 1) minus OtmMin.
				case SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByProjectWithAbsElevationInterval:
					AddParam("Algorithm", nameof(SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByProjectWithAbsElevationInterval));
					calculation.GetStartAbsElevation(ref pStartElevation);
					AddParam("AbsElevation", pStartElevation);

					if ((calculation.CalculationLayers != null) && calculation.CalculationLayers.Count != 0)
					{
						var depthMin = calculation.CalculationLayers.Select(layer => layer.Bottom).Min();
						AddParam("OtmMin", depthMin);
						var intervalOffset = DoubleExtensions.ToUpperMultiple(depthMin, 1) - depthMin;
						AddParam("IntervalOffset", intervalOffset);
					}

					AddParam("OtmMax", pStartElevation);
					break;

				case SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByHoleWithDepthInterval:
					AddParam("Algorithm", nameof(SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByHoleWithDepthInterval));
					break;
			}

			AddParam("Step", _subsidenceType.Step);

			// An empty Guid gets the same fixed label as an empty hole list. A Guid not found in
			// the project gives an empty string.
			var igeGuid = _subsidenceType.Ige;
			if (igeGuid == Guid.Empty)
			{
				AddParam("Ige", "Все");
			}
			else
			{
				var ige = this.ProjectData.IgeCol.Find(igeGuid);
				AddParam("Ige", ige != null ? ige.Name : "");
			}

			var holeGuids = _subsidenceType.Holes;
			if (holeGuids == null || holeGuids.Count == 0)
			{
				AddParam("Hole", "Все");
			}
			else if (holeGuids.Count == 1)
			{
				var hole = this.ProjectData.HoleCol.Find(holeGuids.First());
				AddParam("Hole", hole != null ? hole.Name : "");
			}
			else
			{
				// Several holes are joined with "; " in the setting's order, skipping holes that
				// are not found or have no name.
				var holes = string.Join("; ", holeGuids
					.Select(holeGuid => this.ProjectData.HoleCol.Find(holeGuid))
					.Where(hole => hole != null && !string.IsNullOrEmpty(hole.Name))
					.Select(hole => hole.Name));
				AddParam("Hole", holes);
			}

			var values = new List<double>();
			var pressureRange = new List<double>();
			var scappProbPressureRange = new List<double>();

			if ((calculation.CalculationLayers != null) && calculation.CalculationLayers.Count != 0)
			{
				AddParam("HideChart", hideChartFalse);

				var depthMax = calculation.CalculationLayers.Select(layer => layer.Bottom).Max();
				AddParam("DepthMax", depthMax);

				foreach (var layer in calculation.CalculationLayers)
				{
					// HidePressureChart depends only on whether pressures were chosen, so every
					// layer sets the same value. The values list collects each layer's value at
					// each pressure for SMax.
					if (_subsidenceType.SubsidencePressures.Count != 0)
					{
						values.AddRange(_subsidenceType.SubsidencePressures.Select(p => layer.GetRelativeSubsidenceAt(p)));
						AddParam("HidePressureChart", hideChartFalse);
					}
					else
					{
						AddParam("HidePressureChart", hideChart);
					}


					var pressure = 0d;

					// The return value is ignored, so pressure keeps whatever
					// GetStartSubsidencePressure leaves in it when there is no start pressure.
					layer.GetStartSubsidencePressure(out pressure);

					pressureRange.Add(pressure);
					pressureRange.Add(layer.HydrostaticPressure);

					scappProbPressureRange.Add(layer.RelativeSubsidenceAtHydrostaticPressure);
				}
			}
			else
			{
				AddParam("HideChart", hideChart);
			}

			// PMax is passed only when there are layers. SMax is passed only when there are both
			// layers and chosen pressures.
			if (pressureRange.Count != 0)
			{
				var pressureMax = pressureRange.Max();
				AddParam("PMax", pressureMax);
			}

			if (values.Count != 0)
			{
				var relativeSubsidenceMax = values.Max();
				AddParam("SMax", relativeSubsidenceMax);
			}

			// 0.01 is the BoundarySubsidence of every chart point. Adding it keeps Max from
			// failing on an empty list and keeps Slimit at least that value.
			scappProbPressureRange.Add(0.01);

			var maxScappProbPressureRange = scappProbPressureRange.Max();

			// When no layer value exceeds 0.01, Slimit is 0.011. For example, layer values 0.004
			// and 0.008 give a maximum of 0.01 and so Slimit 0.011, while a layer value of 0.03
			// gives Slimit 0.03.
			AddParam("Slimit",
				MathUtils.Equals(maxScappProbPressureRange, 0.01, 1e-07)
					? 0.011
					: maxScappProbPressureRange);
		}
	}
}
