/*
 * Builds ModuleResult records for a StatZndPoint by pairing its measurements with the layers they
 * fall in. Soil values then come from the helper tables, chosen by the classification of the
 * layer's IGE. CalculateColumn yields one averaged result per layer that has measurements, and
 * Calculate yields one result per measurement in a given IGE's layers. Both are iterators, so data
 * is read only when the sequence is enumerated.
 */
using System;
using Common.Utils;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Holes.Layers;
using Sybedor.Iges;
using Sybedor.Soils;
using Sybedor.StatZnd.Calculations.Helpers;
using Sybedor.StatZnd.Points;
using System.Collections.Generic;
using System.Linq;
using DeformReposeCohesions = Sybedor.StatZnd.Calculations.Helpers.DeformReposeCohesions;
using Types = Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.StatZnd.Calculations.Modules
{
	public sealed class ModuleCalculation
	{
		private readonly StatZndPoint _statZndPoint;

		public ModuleCalculation(StatZndPoint point)
		{
			if (point == null)
				throw new ArgumentNullException("point");

			_statZndPoint = point;
		}

		/// <summary>
		/// A null result is handled by GetModuleResult, which then returns only the depths, Qc and
		/// Fc.
		/// </summary>
		private Ige GetIgeByGuid(Guid guid)
		{
			return _statZndPoint.Model.ProjectData.IgeCol.Find(guid);
		}

		public IEnumerable<ModuleResult> CalculateColumn()
		{
			var layers = _statZndPoint.Layers;
			if (layers == null)
				yield break;

			if (layers.Count == 0)
				yield break;

			foreach (GeoLayer layer in layers)
			{
				double layerTop = layer.Top;
				double layerBottom = layer.Depth;

				var curentMeasures = _statZndPoint.MeasurementCollection.GetMeasurementsInInterval(layerTop, layerBottom).ToArray();
				if (curentMeasures.Length == 0)
					continue;

				var measurementInLayer = _statZndPoint.MeasurementCollection.GetMeasurementsInInterval(layerTop, layerBottom).ToArray();
				if (measurementInLayer.Length == 0)
					continue;

				// Side is averaged and then divided by 1000, while Front is averaged as it is. For
				// example, sides of 2000 and 4000 give fc = 3.
				double csAvg = measurementInLayer.Average(measure => measure.Side) / 1000d;
				double qsAvg = curentMeasures.Average(measure => measure.Front);

				// The result spans the whole layer, from its top to its bottom depth.
				yield return GetModuleResult(GetIgeByGuid(layer.Ige), layer, layerTop,
					layerBottom, qsAvg, csAvg);
			}
		}

		public IEnumerable<ModuleResult> Calculate(Ige ige)
		{
			var layers = _statZndPoint.Layers;
			if (layers == null)
				yield break;

			if (layers.Count == 0)
				yield break;

			// Layers are matched by the IGE's Guid. The Ige passed in is reused for every result,
			// without a lookup.
			var layersInGe = layers.Where(it => it.Ige == ige.Guid).ToArray();
			if (!layersInGe.Any())
				yield break;

			foreach (var layer in layersInGe)
			{
				double layerTop = layer.Top;
				double layerBottom = layer.Depth;

				var measurementInLayer = _statZndPoint.MeasurementCollection.GetMeasurementsInInterval(layerTop, layerBottom);
				foreach (var measurement in measurementInLayer)
				{
					double qsAvg = measurement.Front;
					double csAvg = measurement.Side / 1000d;
					// From and to depth are both the measurement's own depth, so each result
					// describes a single point.
					yield return GetModuleResult(ige, layer, measurement.Depth, measurement.Depth, qsAvg,
						csAvg);
				}
			}
		}

		private ModuleResult GetModuleResult(Ige ige, GeoLayer layer, double depthFrom, double depthTo, double qc, double fc)
		{
			var soilClassification = ige == null ? null : ige.Classification;

			// The sand angle lookup below uses this layer bottom, not depthFrom or depthTo.
			double depth = layer.Depth;

			var result = new ModuleResult(_statZndPoint.Guid)
			{
				IgeGuid = ige == null ? Guid.Empty : ige.Guid,
				IgeName = ige == null ? string.Empty : ige.Name,
				FromDepth = depthFrom,
				Depth = depthTo,
				Fc = fc,
				Qc = qc
			};

			// The classification is also null when ige is null, so the branches below can
			// dereference ige.
			if (soilClassification == null)
				return result;

			// Clay is checked before loam, and this branch comes before the sandy loam and sand
			// checks, so the first match wins. Soil types that match none of them keep only the
			// depths, Qc and Fc.
			if (soilClassification.IsType(Types.DispersiveSoil.Types.Clay) || soilClassification.IsType(Types.DispersiveSoil.Types.Loam))
			{
				var moduleResult =
					soilClassification.IsType(Types.DispersiveSoil.Types.Clay)
						? DeformReposeCohesions.Instance.GetClayResult(qc)
						: DeformReposeCohesions.Instance.GetLoamResult(qc);

				result.Il = FlowRateTable.Instance.GetIl(fc, qc);
				result.E = moduleResult.E;
				result.Phi = moduleResult.Phi;
				result.C = moduleResult.C;
				return result;
			}

			if (soilClassification.IsType(Types.DispersiveSoil.Types.SandyLoam))
			{
				result.Il = FlowRateTable.Instance.GetIl(fc, qc);
				// Here E is a fixed multiple of qc, e.g. qc = 5 gives 18. C and Phi stay null.
				result.E = qc * 3.6;
				return result;
			}

			if (soilClassification.IsType(Types.DispersiveSoil.Types.Sand))
			{
				result.Phi = SandAngleOfReposeTable.Instance.GetAngleOfRepose(qc, depth);
				result.RhoSand = SandBulkDensityTable.GetBulkDedsity(qc, soilClassification);
				// Either genetic index flag selects the alluvial column. Il is never set for sand.
				result.E = ige.GeneticIndex[GeneticIndex.Indexes.Alluvialnie] ||
						   ige.GeneticIndex[GeneticIndex.Indexes.Fluviogliacialnie]
					? SandDeformTable.Instance.GetAlluvial(qc)
					: SandDeformTable.Instance.GetNonAlluvial(qc);
			}
			return result;
		}
	}
}
