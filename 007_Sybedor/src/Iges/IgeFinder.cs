using Common;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using Sybedor.Impeller;
using Sybedor.Stamp;
using System;
using System.Linq;

namespace Sybedor.Iges
{
    public static class IgeFinder
    {
        /// <summary>
        /// Find the matching IGE value for stamp experiment
        /// The hole has geo layers, the matching one with the depth greater or equal to stamp depth is the result 
        /// </summary>
        /// <returns>Ige for the value</returns>
        public static Guid IgeGuid(this StampExperiment obj)
        {
            if (obj == null)
            {
                return Guid.Empty;
            }

            if (obj.Model == null || obj.ParentGuid == Guid.Empty)
            {
                return Guid.Empty;
            }

            var hole = obj.Model.ProjectData.HoleCol.Find(obj.ParentGuid);
            if (hole == null || !hole.GeoLayers.Any())
            {
                return Guid.Empty;
            }

            // Takes the first layer in collection order whose Depth is at or below the test depth,
            // so layers are expected to be stored top-down; if none reaches that depth, no IGE is
            // returned.
            var layer = hole.GeoLayers.FirstOrDefault(l => l.Depth >= obj.Depth);

            if (layer == null)
            {
                return Guid.Empty;
            }

            return layer.Ige;
        }

        public static Ige Ige (this StampExperiment obj)
        {
            var guid = obj.IgeGuid();

            // Guid.Empty means no layer matched, so this never reaches IgeCol.Find; that cannot be
            // null here because IgeGuid only returns a non-empty guid once Model was non-null.
            return guid == Guid.Empty ? null : obj.Model.ProjectData.IgeCol.Find(guid);
        }



        /// <summary>
        /// Find the matching IGE value for impeller measurement (yield value)
        /// The parent could be a hole or the impeller measurement has its own layers.
        /// To find the IGE we search for depth greater or equal depth of layers
        /// </summary>
        /// <returns>Ige for the value</returns>
        public static Guid IgeGuid(this ImpellerMeasurement obj)
        {
            if (obj == null || obj.Parent == null || obj.Parent.Parent == null)
            {
                return Guid.Empty;
            }

            var exp = obj.Parent.Parent;

            Guid holeGuid = exp.GeoHoleGuid;

            GeoLayerCollection layers;
            
            // A linked borehole always takes priority over the experiment's own layers, even if
            // the borehole cannot be found, in which case the result is empty.
            if (holeGuid != Guid.Empty)
            {
                if (exp.Model == null)
                {
                    return Guid.Empty;
                }

                var hole = exp.Model.ProjectData.HoleCol.Find(holeGuid);
                if (hole == null)
                {
                    return Guid.Empty;
                }
                layers = hole.GeoLayers;
            }
            else
            {
                layers = exp.Layers;
            }

            // Layers may be null here, which gives no match instead of an exception.
            var layer = layers?.FirstOrDefault(l => l.Depth >= obj.Depth);

            if (layer == null)
            {
                return Guid.Empty;
            }

            return layer.Ige;
        }

        public static Ige Ige(this ImpellerMeasurement obj)
        {
            var guid = obj.IgeGuid();

            // Parent.Parent was already checked non-null whenever the guid is non-empty; Model
            // may still be null in the own-layers branch, which gives no result.
            return guid == Guid.Empty ? null : obj.Parent.Parent.Model?.ProjectData.IgeCol.Find(guid);
        }
    }
}
