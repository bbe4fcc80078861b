/*
 * Summarises the depth, elevation and thickness spread of one IGE across the hole collection.
 * UpdateInfo takes a snapshot of the holes that contain layers with the parent IGE's Guid, and
 * pairs every such layer with its hole. All range and average properties read only that snapshot.
 * After holes or layers change, UpdateInfo must be called again, or the figures go stale. With no
 * matching layers, the numeric properties return null and HoleNames returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonModel;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using Sybedor.Probes;

namespace Sybedor.Iges
{
	public class IgeStatistics
	{
		private readonly Ige _parentIge;
		private readonly HoleCollection _holeCol;

		private Hole[] _igeHoles;
		/// <summary>
		/// Holds one entry per layer, so a hole with two layers of this IGE appears twice here but
		/// only once in _igeHoles.
		/// </summary>
		private Tuple<GeoLayer, Hole>[] _igeLayers;

		public IgeStatistics(Ige parentIge, HoleCollection holeCol)
		{
			_parentIge = parentIge;
			_holeCol = holeCol;
			// Builds the snapshot at construction, so every property can be read immediately
			// without null arrays.
			UpdateInfo();
		}

		public void UpdateInfo()
		{
			var notImagineHoles = _holeCol.NotImagineItems;
			// Sorting by name fixes the order of the names that HoleNames joins.
			_igeHoles = notImagineHoles.Where(
				hole => hole.GeoLayers.LayersByIge(_parentIge.Guid).Any())
				.OrderBy(item => item.Name)
				.ToArray();

			_igeLayers = _igeHoles.SelectMany(
				hole => hole.GeoLayers.LayersByIge(_parentIge.Guid).Select(
					layer => Tuple.Create(layer, hole))).ToArray();
		}

		public int IgeProbesCount
		{
			get
			{
				List<SoilProbe> probes = _parentIge.ProbesInside;
				// A null probe list is reported as zero rather than throwing.
				return probes != null ? probes.Count() : 0;
			}
		}

		public int IgeHolesCount
		{
			get
			{
				return _igeHoles.Length;
			}
		}

		public string HoleNames
		{
			get
			{
				return _igeHoles.Any() ? string.Join(", ",
					_igeHoles.Select(hole => hole.Name)) : null;
			}
		}

		public double? TopMin
		{
			get
			{
				return _igeLayers.Any() ? _igeLayers.Min(val => val.Item1.Top) : (double?)null;
			}
		}

		public double? TopMax
		{
			get
			{
				return _igeLayers.Any() ? _igeLayers.Max(val => val.Item1.Top) : (double?)null;
			}
		}

		public double? BottomMin
		{
			get
			{
				return _igeLayers.Any() ? _igeLayers.Min(val => val.Item1.Depth) : (double?)null;
			}
		}

		public double? BottomMax
		{
			get
			{
				return _igeLayers.Any() ? _igeLayers.Max(val => val.Item1.Depth) : (double?)null;
			}
		}

		public double? MarkTopMin
		{
			get
			{
				if (!_igeLayers.Any())
					return null;
				// The elevation of a layer's top is the hole's Z minus the layer's Top depth; for
				// example, Z 150.0 and Top 2.5 give 147.5. The first pair seeds the running
				// minimum.
				double? result = _igeLayers[0].Item2.Coordinates.Z - _igeLayers[0].Item1.Top;
				foreach (var tuple in _igeLayers)
				{
					double? mTop = tuple.Item2.Coordinates.Z - tuple.Item1.Top;
					if (mTop < result)
						result = mTop;
				}
				return result;
			}
		}

		public double? MarkTopMax
		{
			get
			{
				if (!_igeLayers.Any())
					return null;
				double? result = _igeLayers[0].Item2.Coordinates.Z - _igeLayers[0].Item1.Top;
				foreach (var tuple in _igeLayers)
				{
					double? mTop = tuple.Item2.Coordinates.Z - tuple.Item1.Top;
					if (mTop > result)
						result = mTop;
				}
				return result;
			}
		}

		public double? MarkBottomMin
		{
			get
			{
				if (!_igeLayers.Any())
					return null;
				// Here the layer's Depth is used in place of Top, giving the elevation of the
				// layer's bottom. The lowest such elevation is kept.
				double? result = _igeLayers[0].Item2.Coordinates.Z - _igeLayers[0].Item1.Depth;
				foreach (var tuple in _igeLayers)
				{
					double? mTop = tuple.Item2.Coordinates.Z - tuple.Item1.Depth;
					if (mTop < result)
						result = mTop;
				}
				return result;
			}
		}

		public double? MarkBottomMax
		{
			get
			{
				if (!_igeLayers.Any())
					return null;
				double? result = _igeLayers[0].Item2.Coordinates.Z - _igeLayers[0].Item1.Depth;
				foreach (var tuple in _igeLayers)
				{
					double? mTop = tuple.Item2.Coordinates.Z - tuple.Item1.Depth;
					if (mTop > result)
						result = mTop;
				}
				return result;
			}
		}

		public double? ThicknessMin
		{
			get
			{
				// Thickness is read from each layer as given and is not derived here from Top and
				// Depth.
				return _igeLayers.Any() ? _igeLayers.Min(item => item.Item1.Thickness) : (double?)null;
			}
		}

		public double? ThicknessMax
		{
			get
			{
				return _igeLayers.Any() ? _igeLayers.Max(item => item.Item1.Thickness) : (double?)null;
			}
		}

		public double? ThicknessAverage
		{
			get
			{
				// Each layer weighs equally, so an IGE that occurs twice in one hole counts that
				// hole twice in the average.
				return _igeLayers.Any() ? _igeLayers.Average(item => item.Item1.Thickness) : (double?)null;
			}
		}
	}
}
