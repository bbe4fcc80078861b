/*
 * Builds the named data sets and the parameter for a hole catalogue report from the project data.
 * InitDataSets builds three lists. The first holds one row per geological layer of each hole that
 * has no ImagineType, in natural name order, and a hole without layers gets a single row. The
 * second holds one row per Ige, ordered by LegendId, with statistics over all holes. The third
 * holds one row per soil or water probe. When the Ige or probe list is empty it gets one blank
 * row, and InitParams adds only the project description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.Data;
using Common.Utils;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Common;
using Sybedor.Iges;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using Sybedor.Models;
using Sybedor.Probes;
using Reports.Models.Info;

namespace Reports.Models.HoleCatalog
{
	public sealed class HoleCatalogInfoCollector : BaseInfoCollector
	{
		/// <summary>
		/// Supplied by the caller as a precision lookup for soil probe parameters; it is stored for
		/// other code to read and is not called inside this class.
		/// </summary>
		public readonly Func<SoilProbeParams, int> GetSoilProbeParamPrecision;

		public HoleCatalogInfoCollector(
			ProjectData projectData,
			TemplatesReports templateReports,
			string projectName,
			string projectDescription,
			Func<SoilProbeParams, int> getSoilProbeParamPrecision)
			: base(projectData, templateReports, projectName, projectDescription)
		{
			GetSoilProbeParamPrecision = getSoilProbeParamPrecision;
		}

		/// <summary>
		/// A null or empty method yields the bare label; otherwise the method text is appended
		/// after a comma and a space.
		/// </summary>
		private static string GetPenetrationMethod(string boringMethods) =>
			string.IsNullOrEmpty(boringMethods) ? "Геологическая выработка" : $"Геологическая выработка, {boringMethods}";

		/// <summary>
		/// A missing date becomes an empty string rather than null, so the report cell is blank;
		/// otherwise the format is two-digit day, two-digit month and four-digit year, separated by
		/// dots.
		/// </summary>
		private static string GetDate(DateTime? date)
		{
			if (!date.HasValue)
			{
				return string.Empty;
			}

			return date.Value.ToString("dd.MM.yyyy");
		}

		/// <summary>
		/// Fills only the hole-level columns and leaves the caller to set the layer columns;
		/// hole.Coordinates is read without a null check, so every hole passed here must have
		/// coordinates.
		/// </summary>
		private static HoleCatalogInfo CreateHoleCatalogInfo(int number, Hole hole)
		{
			return new HoleCatalogInfo
			{
				OrderNum = number,
				HoleNum = hole.Name,
				HoleDepth = hole.Depth,
				PenetrationMethod = GetPenetrationMethod(hole.PenetrationMethod),
				BoringDate = GetDate(hole.Date),
				Sidedness = hole.Sidedness,
				Organization = hole.Organization,
				X = hole.Coordinates.X,
				Y = hole.Coordinates.Y,
				Z = hole.Coordinates.Z
			};
		}

		protected override void InitDataSets()
		{
			var holeCatalogDataSet = new List<HoleCatalogInfo>();
			var holeCol = ProjectData.HoleCol;
			var number = 0;
			// With no holes the data set is still registered, with no rows, so it exists under its
			// name.
			if (holeCol.Count == 0)
			{
				AddDataSet("HoleCatalogDataSet", holeCatalogDataSet);
			}
			else
			{
				// Natural ordering compares embedded numbers by value, so hole "2" sorts before
				// hole "10".
				var holeList = holeCol.OrderBy(hole => hole.Name, new Common.Comparers.NaturalStringComparer());
				foreach (var hole in holeList)
				{
					// если выработка имеет тип, значит это не геологическая выработка
					if (hole.ImagineType != null) continue;

					// Only a hole's first row carries the hole-level fields and the ten-layer
					// summary; later rows of the same hole get only the per-layer columns, so the
					// hole data appears once per group.
					var isFirstWriteToDataSet = true;
					var geoLayerCol = hole.GeoLayers;
					// The counter advances only for holes that pass the type filter, so the first
					// kept hole is numbered 1.
					++number;
					// A hole without layers still gets one row that holds only its hole-level
					// data.
					if (geoLayerCol.Count == 0)
					{
						holeCatalogDataSet.Add(CreateHoleCatalogInfo(number, hole));
						AddDataSet("HoleCatalogDataSet", holeCatalogDataSet);
					}
					else
					{
						foreach (var geoLayer in geoLayerCol)
						{
							HoleCatalogInfo holeCatalogInfo;
							if (isFirstWriteToDataSet)
							{
								holeCatalogInfo = CreateHoleCatalogInfo(number, hole);
								for (var fillIdx = 0; fillIdx < geoLayerCol.Count; ++fillIdx)
								{
									// The first ten layers are spread over the fixed DepthLayer
									// and IgeNumLayer columns; an eleventh or later layer appears
									// in none of them.
									var curD1 = geoLayerCol.ElementAtOrDefault(0);
									var curD2 = geoLayerCol.ElementAtOrDefault(1);
									var curD3 = geoLayerCol.ElementAtOrDefault(2);
									var curD4 = geoLayerCol.ElementAtOrDefault(3);
									var curD5 = geoLayerCol.ElementAtOrDefault(4);
									var curD6 = geoLayerCol.ElementAtOrDefault(5);
									var curD7 = geoLayerCol.ElementAtOrDefault(6);
									var curD8 = geoLayerCol.ElementAtOrDefault(7);
									var curD9 = geoLayerCol.ElementAtOrDefault(8);
									var curD10 = geoLayerCol.ElementAtOrDefault(9);

									// A column whose index reaches past the layer count stays
									// null: with 3 layers, DepthLayer4 to DepthLayer10 are null.
									holeCatalogInfo.DepthLayer1 = geoLayerCol.Count > 0 ? curD1?.Depth : null;
									holeCatalogInfo.DepthLayer2 = geoLayerCol.Count > 1 ? curD2?.Depth : null;
									holeCatalogInfo.DepthLayer3 = geoLayerCol.Count > 2 ? curD3?.Depth : null;
									holeCatalogInfo.DepthLayer4 = geoLayerCol.Count > 3 ? curD4?.Depth : null;
									holeCatalogInfo.DepthLayer5 = geoLayerCol.Count > 4 ? curD5?.Depth : null;
									holeCatalogInfo.DepthLayer6 = geoLayerCol.Count > 5 ? curD6?.Depth : null;
									holeCatalogInfo.DepthLayer7 = geoLayerCol.Count > 6 ? curD7?.Depth : null;
									holeCatalogInfo.DepthLayer8 = geoLayerCol.Count > 7 ? curD8?.Depth : null;
									holeCatalogInfo.DepthLayer9 = geoLayerCol.Count > 8 ? curD9?.Depth : null;
									holeCatalogInfo.DepthLayer10 = geoLayerCol.Count > 9 ? curD10?.Depth : null;

									holeCatalogInfo.IgeNumLayer1 = (geoLayerCol.Count > 0 ? ProjectData.IgeCol.Find(curD1.Ige)?.Name : null);
									holeCatalogInfo.IgeNumLayer2 = (geoLayerCol.Count > 1 ? ProjectData.IgeCol.Find(curD2.Ige)?.Name : null);
									holeCatalogInfo.IgeNumLayer3 = (geoLayerCol.Count > 2 ? ProjectData.IgeCol.Find(curD3.Ige)?.Name : null);
									holeCatalogInfo.IgeNumLayer4 = (geoLayerCol.Count > 3 ? ProjectData.IgeCol.Find(curD4.Ige)?.Name : null);
									holeCatalogInfo.IgeNumLayer5 = (geoLayerCol.Count > 4 ? ProjectData.IgeCol.Find(curD5.Ige)?.Name : null);
									holeCatalogInfo.IgeNumLayer6 = (geoLayerCol.Count > 5 ? ProjectData.IgeCol.Find(curD6.Ige)?.Name : null);
									holeCatalogInfo.IgeNumLayer7 = (geoLayerCol.Count > 6 ? ProjectData.IgeCol.Find(curD7.Ige)?.Name : null);
									holeCatalogInfo.IgeNumLayer8 = (geoLayerCol.Count > 7 ? ProjectData.IgeCol.Find(curD8.Ige)?.Name : null);
									holeCatalogInfo.IgeNumLayer9 = (geoLayerCol.Count > 8 ? ProjectData.IgeCol.Find(curD9.Ige)?.Name : null);
									holeCatalogInfo.IgeNumLayer10 = (geoLayerCol.Count > 9 ? ProjectData.IgeCol.Find(curD10.Ige)?.Name : null);
								}

								isFirstWriteToDataSet = false;
							}
							else
							{
								holeCatalogInfo = new HoleCatalogInfo();
							}

							// ParentHole is set on every row, so the report can group all layer
							// rows of a hole, including the blank-header ones.
							holeCatalogInfo.ParentHole = hole.Name;
							holeCatalogInfo.Depth = geoLayer.Depth;
							holeCatalogInfo.Thickness = geoLayer.Thickness;
							holeCatalogInfo.LayerDescription = geoLayer.Description;
							// An empty Ige Guid counts as no Ige and skips the lookup; IgeNum and
							// Classification then stay unset on this row.
							var ige = (geoLayer.Ige == Guid.Empty) ? null : ProjectData.IgeCol.Find(geoLayer.Ige);
							if (ige != null)
							{
								holeCatalogInfo.IgeNum = ige.Name;
								if (ige.ClassificationString != null)
								{
									holeCatalogInfo.Classification = ige.ClassificationString;
								}
							}

						    // The probes are materialised once because the array is filtered
						    // twice, once for intact probes and once for broken ones.
						    var probesInLayer = hole.ProbesInsideLayer(geoLayer).ToArray();
						    holeCatalogInfo.MonolithDepths = AggregateDepths(probesInLayer.Where(p => !p.Broken).Select(p => p.Depth.InterfaceDepth));

						    var layerTop = geoLayer.Top;
						    var layerDepth = geoLayer.Depth;
						    var holeGuid = hole.Guid;
						    // A water probe belongs to this layer when its depth lies in the
						    // half-open interval (top, bottom], so a probe exactly at a boundary
						    // goes to the upper layer.
						    var unrecoveredDepths = AggregateDepths(probesInLayer.Where(p => p.Broken).Select(p => p.Depth.InterfaceDepth));
						    var waterProbesDepths = AggregateDepths(ProjectData.WaterProbeCol
						                                                       .Where(probe => probe.ParentGuid == holeGuid &&
						                                                                       probe.Depth <= layerDepth &&
						                                                                       probe.Depth > layerTop)
						                                                       .Select(probe => probe.Depth));

						    // When both lists are non-empty they are combined, as in "1.20; 2.40;
						    // вода 3.00". Water depths alone get the "вода" prefix, and otherwise
						    // the broken-probe list is used, which may be empty.
						    holeCatalogInfo.BrokenAndWaterDepths = waterProbesDepths != "" && unrecoveredDepths != ""
						                                               ? $"{unrecoveredDepths}; вода {waterProbesDepths}"
						                                               : waterProbesDepths != ""
						                                                   ? $"вода {waterProbesDepths}"
						                                                   : unrecoveredDepths;

						    //если параметры УУВ не все то задаем любой отдельно
						    var uupvSb = new StringBuilder();
						    // A level matches when its depth lies in (top, bottom], except that a
						    // layer whose top is zero also accepts a depth equal to its top, so a
						    // level at 0 falls in that layer.
						    foreach (var wl in hole.WaterLayers.Where(waterLayer => waterLayer.UupvDepth != null &&
						                                                            (MathUtils.IsZero(layerTop) ||
						                                                             waterLayer.UupvDepth.Value > layerTop) &&
						                                                            waterLayer.UupvDepth.Value <= layerDepth))
						    {
						        // Several matching levels are written on separate lines of the
						        // same cell.
						        if (uupvSb.Length != 0) uupvSb.AppendLine();

						        // A depth that truncates to -1 is printed as "Нет" instead of a
						        // number.
						        if ((int)wl.UupvDepth.Value == -1)
						        {
						            uupvSb.AppendFormat("Нет");
						        }
						        else
						        {
						            uupvSb.AppendFormat("{0:F2}", wl.UupvDepth);
						        }
						        if (wl.UupvDate != null) uupvSb.AppendFormat("  {0:dd.MM.yyyy}", wl.UupvDate);
						        // The numeric fields keep only the last matching water layer,
						        // while the string lists every matching one.
						        holeCatalogInfo.UupvDepth = wl.UupvDepth;
						        holeCatalogInfo.UupvDate = wl.UupvDate.HasValue ? wl.UupvDate.Value.ToString("dd.MM.yyyy") : null;
						    }

						    holeCatalogInfo.UupvString = uupvSb.ToString();
						    // When no level falls in this layer, the hole's first water layer, if
						    // there is one, still fills the numeric fields, while the string stays
						    // empty.
						    if (string.IsNullOrEmpty(holeCatalogInfo.UupvString))
						    {
						        foreach (var wl in hole.WaterLayers)
						        {
						            holeCatalogInfo.UupvDepth = wl.UupvDepth;
						            holeCatalogInfo.UupvDate = wl.UupvDate.HasValue ? wl.UupvDate.Value.ToString("dd.MM.yyyy") : null;
						            break;
						        }
						    }

						    // если параметры УПВ не все то задаем любой отдельно
						    var uppvSb = new StringBuilder();
						    // This uses the same selection rule as the Uupv block, but the printed
						    // and stored date is the hole's own date, not a date taken from the
						    // water layer.
						    foreach (var wl in hole.WaterLayers.Where(waterLayer =>
							    waterLayer.UppvDepth != null &&
							    (MathUtils.IsZero(layerTop) || waterLayer.UppvDepth.Value > layerTop) &&
							    waterLayer.UppvDepth.Value <= layerDepth))
						    {
							    if (uppvSb.Length != 0) uppvSb.AppendLine();

							    if ((int)wl.UppvDepth.Value == -1)
							    {
								    uppvSb.AppendFormat("Нет");
							    }
							    else
							    {
								    uppvSb.AppendFormat("{0:F2}", wl.UppvDepth);
							    }
							    if (hole.Date != null) uppvSb.AppendFormat("  {0:dd.MM.yyyy}", hole.Date.Value);
							    holeCatalogInfo.UppvDepth = wl.UppvDepth;
							    holeCatalogInfo.UppvDate = hole.Date?.ToString("dd.MM.yyyy");
						    }

						    holeCatalogInfo.UppvString = uppvSb.ToString();
						    // Mirrors the Uupv fallback: the first water layer's UppvDepth and the
						    // hole date are used when no level matched.
						    if (string.IsNullOrEmpty(holeCatalogInfo.UppvString))
						    {
							    foreach (var wl in hole.WaterLayers)
							    {
								    holeCatalogInfo.UppvDepth = wl.UppvDepth;
								    holeCatalogInfo.UppvDate = hole.Date?.ToString("dd.MM.yyyy");
								    break;
							    }
						    }

						    holeCatalogDataSet.Add(holeCatalogInfo);
						}

						AddDataSet("HoleCatalogDataSet", holeCatalogDataSet);
					}
				}

				// Ensures the set is registered even when every hole was skipped by the type
				// filter, in which case no earlier call inside the loop ran.
				AddDataSet("HoleCatalogDataSet", holeCatalogDataSet);
			}

			var igeSpreadDataSet = new List<IgeSpreadInfo>();
			var igeCol = ProjectData.IgeCol;
			if (igeCol != null && igeCol.Count != 0)
			{
				var igeNum = 0;
				// OrderNum counts from 0 in LegendId order.
				foreach (var ige in igeCol.OrderBy(ige => ige.LegendId))
				{
					// The statistics are computed over all project holes, giving the ranges of
					// top, bottom, mark and thickness for this Ige.
					var statistics = new IgeStatistics(ige, ProjectData.HoleCol);
					string classification = string.Empty;
					if (ige.ClassificationString != null)
					{
						classification = ige.ClassificationString;
					}

					// The genetic index and age are held as RTF and converted to plain text for
					// the row.
					var row = new IgeSpreadInfo
					{
						IgeNum = ige.Name,
						HolesName = $"Скв: {statistics.HoleNames}",
						GeoIndex = ConvertString2Rtf.RtfToPlainText(ige.GeneticIndex.GeneticIndexRtf),
						GeoAge = ConvertString2Rtf.RtfToPlainText(ige.GeoAge.GeoAgeRtf),
						TopMax = statistics.TopMax,
						TopMin = statistics.TopMin,
						DepthMax = statistics.BottomMax,
						DepthMin = statistics.BottomMin,
						OtmTopMax = statistics.MarkTopMax,
						OtmTopMin = statistics.MarkTopMin,
						OtmDepthMax = statistics.MarkBottomMax,
						OtmDepthMin = statistics.MarkBottomMin,
						ThicknessMax = statistics.ThicknessMax,
						ThicknessMin = statistics.ThicknessMin,
						NumberGesn = ige.NumberGesn,
						Consistence = SoilClassificationHelper.GetConsistencyWithoutSoilName(ige.Classification),
						Classification = classification,
						Description = ige.Description,
						OrderNum = igeNum++
					};
					igeSpreadDataSet.Add(row);
				}
			}

			// An empty list gets one blank row, so this data set always has at least one row.
			if (igeSpreadDataSet.Count == 0)
			{
				igeSpreadDataSet.Add(new IgeSpreadInfo());
			}

			AddDataSet("IgeSpreadDataSet", igeSpreadDataSet);

			var soilWaterProbeDataSet = new List<SoilWaterProbeInfo>();
			var columnNum = 0;
			// A soil probe is typed 1 when broken and 2 otherwise, and its depth is the end of its
			// interval (Depth.To), or null when Depth is null.
			foreach (var probe in ProjectData.SoilProbeCol)
			{
				soilWaterProbeDataSet.Add(new SoilWaterProbeInfo
				{
					ColumnNum = columnNum,
					DepthSelection = probe.Depth?.To ?? null,
					HoleName = probe.Hole?.Name,
					ProbeType = probe.Broken ? 1 : 2
				});
			}

			// Water probes are appended after the soil probes, always typed 3, and use their
			// single depth value.
			foreach (var probe in ProjectData.WaterProbeCol)
			{
				soilWaterProbeDataSet.Add(new SoilWaterProbeInfo
				{
					ColumnNum = columnNum,
					DepthSelection = probe.Depth,
					HoleName = probe.Hole?.Name,
					ProbeType = 3
				});
			}

			if (soilWaterProbeDataSet.Count == 0)
			{
				soilWaterProbeDataSet.Add(new SoilWaterProbeInfo());
			}

			AddDataSet("SoilWaterProbeDataSet", soilWaterProbeDataSet);
		}

		protected override void InitParams()
		{
			AddParam("ProjectDescription", ProjectDescription);
		}

		/// <summary>
		/// Sorts numerically and then formats each depth with two decimals, so {2.5, 1} gives
		/// "1.00; 2.50"; empty input gives "", which the callers test for.
		/// </summary>
		private static string AggregateDepths(IEnumerable<double> depths) =>
			string.Join("; ", depths.OrderBy(d => d).Select(d => d.ToString("F2")));

		/// <summary>
		/// Strings are sorted as text with the default comparer and joined unchanged, so "10.00"
		/// sorts before "9.00".
		/// </summary>
		private static string AggregateDepths(IEnumerable<string> depths) =>
			string.Join("; ", depths.OrderBy(d => d).Select(d => d));
	}
}
