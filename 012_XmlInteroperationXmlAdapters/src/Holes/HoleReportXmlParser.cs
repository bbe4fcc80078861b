/*
 * Turns a flat catalog of XML hole rows into model objects: holes, IGEs, water horizons, soil
 * probes and water probes, held in the public lists. Parse walks the rows in order. A row that has
 * a HoleName starts or selects a hole, and a row without one adds to the last named hole. Each row
 * fills only the hole fields that are still empty. It may also append one soil layer and one water
 * layer, and add one probe per depth listed in its sample strings. IGEs and water horizons are
 * made once per name and linked by Guid.
 */
using System;
using System.Collections.Generic;
using Common.Utils;
using Sybedor;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using Sybedor.Iges;
using Sybedor.Probes;
using Sybedor.WaterHorizons;

namespace XmlInteroperation.XmlAdapters.Holes
{
	public class HoleReportXmlParser
	{
		private readonly HoleCatalogXmlAdapter _holesAdapter;

		private readonly GeoLabModel _model;

		public List<Hole> Holes { get; private set; }



		public List<Ige> Iges { get; private set; }


		public List<WaterHorizon> WaterHorizons { get; private set; }



		public List<SoilProbe> SoilProbes { get; private set; }



		public List<WaterProbe> WaterProbes { get; private set; }


		public HoleReportXmlParser(GeoLabModel model, HoleCatalogXmlAdapter holesAdapter)
		{
			Holes = new List<Hole>();
			SoilProbes = new List<SoilProbe>();
			WaterProbes = new List<WaterProbe>();
			Iges = new List<Ige>();
			WaterHorizons = new List<WaterHorizon>();
			_holesAdapter = holesAdapter;
			_model = model;
		}

		/// <summary>
		/// Empties holes, probes and IGEs before a new pass. WaterHorizons is not emptied here, so
		/// horizons from an earlier Parse are found again by name.
		/// </summary>
		private void Clear()
		{
			Holes.Clear();
			SoilProbes.Clear();
			WaterProbes.Clear();
			Iges.Clear();
		}

		public void Parse()
		{
			Clear();
			// No hole is ever created with an empty name, so rows before the first named row find
			// no hole and are skipped.
			var currentHoleName = string.Empty;
			foreach (var item in _holesAdapter)
			{
				if (!string.IsNullOrEmpty(item.HoleName))
				{
					currentHoleName = item.HoleName;

					// A repeated HoleName adds no second hole, so later rows merge into the first one.
					if (Holes.Find(x => x.Name == currentHoleName) == null)
						Holes.Add(new Hole { Guid = Guid.NewGuid(), Name = currentHoleName });
				}

				// Unnamed rows land on the most recently named hole. For rows A, blank, B, the
				// blank row's layers and probes go to A.
				var sybedorHole = Holes.Find(x => x.Name == currentHoleName);
				if (sybedorHole != null)
				{
                    // Date is overwritten by every later row with a non-default Data, so the last
                    // one wins. The fields below keep the first value that is not null.
                    if (item.Data != default(DateTime))
                        sybedorHole.Date = item.Data;
                    // If this row's Depth is also null, the field stays empty for a later row to
                    // fill.
                    if (!sybedorHole.Depth.HasValue)
						sybedorHole.Depth = item.Depth;
					if (string.IsNullOrEmpty(sybedorHole.PenetrationMethod))
						sybedorHole.PenetrationMethod = item.PenetrationMethod;
					if (item.Coordinates != null)
					{
						if (!sybedorHole.Coordinates.X.HasValue)
							sybedorHole.Coordinates.X = item.Coordinates.X;
						if (!sybedorHole.Coordinates.Y.HasValue)
							sybedorHole.Coordinates.Y = item.Coordinates.Y;
						// The XML Height maps to Z, and each axis is filled on its own.
						if (!sybedorHole.Coordinates.Z.HasValue)
							sybedorHole.Coordinates.Z = item.Coordinates.Height;
					}
					if (!sybedorHole.DrillDiameter.HasValue)
						sybedorHole.DrillDiameter = item.Diameter;
					if (sybedorHole.Organization == null)
						sybedorHole.Organization = item.Company;
					if (sybedorHole.DrillRigType == null)
						sybedorHole.DrillRigType = item.DrillRig;
					if (sybedorHole.Executors == null)
						sybedorHole.Executors = item.Operator;
					if (item.Frozen != null)
					{
						if (!sybedorHole.DepthGso.HasValue)
							sybedorHole.DepthGso = item.Frozen.GSO;
					}
					// The casing, drill-out and sidedness values sit directly on the row, so they
					// are read whether or not that row has a Frozen element.
					if (!sybedorHole.CasingDepth.HasValue)
						sybedorHole.CasingDepth = item.CasingDepth;
					if (!sybedorHole.CasingPipeDiameter.HasValue)
						sybedorHole.CasingPipeDiameter = item.CasingPipeDiameter;
					if (!sybedorHole.DrillOut.HasValue)
						sybedorHole.DrillOut = item.DrillOut;
					if (sybedorHole.Sidedness == null)
						sybedorHole.Sidedness = item.Sidedness;
					if (item.Frozen != null)
					{
						if (!sybedorHole.DepthGsp.HasValue)
							sybedorHole.DepthGsp = item.Frozen.GSP;
					}
					if (item.Frozen != null)
					{
						if (!sybedorHole.DepthMmg.HasValue)
							sybedorHole.DepthMmg = item.Frozen.MMG;
					}

					// Each row with a SoilLayer appends exactly one layer. IGEs are matched by
					// name across all holes, so equal names share one Guid.
					if (item.SoilLayer != null)
					{
						Ige ige = null;
						if (item.SoilLayer.IgeName != null)
						{
							ige = Iges.Find(delegate (Ige item2) { return item2.Name == item.SoilLayer.IgeName; });
							if (ige == null)
							{
								ige = new Ige { Guid = Guid.NewGuid(), Name = item.SoilLayer.IgeName };
								Iges.Add(ige);
							}
						}
						// BaseDepthLayer becomes the layer depth. A layer without IgeName gets no
						// TypeGuid.
						var internalLayer = new InternalLayer
						{
							Depth = new LayerDepth(item.SoilLayer.BaseDepthLayer)
						};
						if (ige != null)
							internalLayer.TypeGuid = ige.Guid;

						internalLayer.Description = item.SoilLayer.DescriptionLayer;
						sybedorHole.GeoLayers.AddLayer(internalLayer);
					}




					double waterLevelDepth = 0;
					DateTime waterLevelDate;
					// The && stops the call when there is no WaterLayer, so such a row adds no
					// water layer.
					var parseWaterLevel = item.WaterLayer != null && ParseWaterLevel(item.WaterLayer.ExposedWater, out waterLevelDepth, out waterLevelDate);

					double waterLevelDeepDepth = 0;
					DateTime waterLevelDeepDate = DateTime.Now;
					var parseWaterLevelDeep = item.WaterLayer != null && ParseWaterLevel(item.WaterLayer.StabilizationWaterandData, out waterLevelDeepDepth, out waterLevelDeepDate);
					// A layer is added if either string yields both a depth and a date.
					if (parseWaterLevel || parseWaterLevelDeep)
					{
						var layer = new WaterLayer();
						// If only the deep level parsed, the exposed depth is left unset.
						layer.UppvDepth = parseWaterLevel ? waterLevelDepth : (double?)null;
						WaterHorizon waterHorizon = null;
						// item.WaterLayer cannot be null here, because both flags are false when
						// it is missing.
						if (item.WaterLayer.WaterLayerName != null)
						{
							waterHorizon = WaterHorizons.Find(delegate (WaterHorizon item2) { return item2.Name == item.WaterLayer.WaterLayerName; });
							if (waterHorizon == null)
							{

								waterHorizon = new WaterHorizon { Guid = Guid.NewGuid(), Name = item.WaterLayer.WaterLayerName };
								WaterHorizons.Add(waterHorizon);
							}
							layer.WaterHorizonGuid = waterHorizon.Guid;
						}
						if (parseWaterLevelDeep)
						{
							layer.UupvDepth = waterLevelDeepDepth;
							layer.UupvDate = waterLevelDeepDate;
						}
						sybedorHole.WaterLayers.AddLayer(layer);
					}

					// A sample string may list several depths, and each becomes its own probe
					// attached to this hole through ParentGuid.
					if (item.Sample != null && item.Sample.MonolithSoil != null)
					{
						ParseProbes(item.Sample.MonolithSoil, sybedorHole);
					}

					if (item.Sample != null && item.Sample.SampleSoil != null)
					{
						ParseBrokenProbes(item.Sample.SampleSoil, sybedorHole);
					}

					if (item.Sample != null && item.Sample.SampleWater != null)
					{
                        ParseWaterProbes(item.Sample.SampleWater, sybedorHole);
                    }
				}
			}
		}

		private void ParseWaterProbes(string text, Hole hole)
		{
			// Every number found in the text becomes one WaterProbe at that depth. Text with no
			// numbers adds nothing.
			var depths = CultureTextParser.StringArrayToDouble(CultureTextParser.ExtractDouble(text));
			foreach (var depth in depths)
			{
				var probe = new WaterProbe();
				probe.ParentGuid = hole.Guid;
				probe.Depth = depth;
				WaterProbes.Add(probe);
			}
		}

		private void ParseBrokenProbes(string text, Hole hole)
		{
			// Same as ParseProbes, except each probe is marked Broken. Only Depth.To is set.
			var depths = CultureTextParser.StringArrayToDouble(CultureTextParser.ExtractDouble(text));
			foreach (var depth in depths)
			{
				var probe = new SoilProbe();
				probe.ParentGuid = hole.Guid;
				probe.Depth.To = depth;
				probe.Broken = true;
				SoilProbes.Add(probe);
			}
		}

		private void ParseProbes(string text, Hole hole)
		{
			var depths = CultureTextParser.StringArrayToDouble(CultureTextParser.ExtractDouble(text));
			foreach (var depth in depths)
			{
				var probe = new SoilProbe();
				probe.ParentGuid = hole.Guid;
				probe.Depth.To = depth;
				SoilProbes.Add(probe);
			}

		}

		/// <summary>
		/// Takes the first number as the depth and the first date string that ParseDateTime
		/// accepts. It returns true only when both are found, so text holding "3.2" but no date
		/// returns false even though depth is set to 3.2. Null text returns false with depth 0.
		/// </summary>
		private bool ParseWaterLevel(string text, out double depth, out DateTime date)
		{
			depth = 0;
			date = DateTime.Now;
			if (text == null)
				return false;
			var depthCorrect = false;
			var dateCorrect = false;
			foreach (var item in CultureTextParser.StringArrayToDouble(CultureTextParser.ExtractDouble(text)))
			{
				depth = item;
				depthCorrect = true;
				break;
			}
			foreach (var item in CultureTextParser.ExtractDate(text))
			{
				dateCorrect = CultureTextParser.ParseDateTime(item, out date);
				if (dateCorrect)
					break;
			}
			return depthCorrect && dateCorrect;


		}


	}
}
