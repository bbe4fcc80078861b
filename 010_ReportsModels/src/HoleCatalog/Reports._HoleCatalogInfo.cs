/*
 * Plain data record for one hole catalog row, with no logic of its own. It holds the hole's
 * identity, depth, penetration method, X/Y/Z coordinates and boring details, layer depths and IGE
 * numbers in ten fixed numbered slots, text summaries, and two groups of string, depth and date
 * readings. Nullable types let any numeric value stay blank.
 */
using JetBrains.Annotations;

namespace Reports.Models.HoleCatalog
{
    /// <summary>
    /// All properties are public auto-properties with getters and setters, so callers fill an
    /// instance field by field; nothing is validated or derived.
    /// </summary>
    [UsedByReports]
    public sealed class HoleCatalogInfo
    {
        public int? OrderNum{ get; set; }
        public string HoleNum { get; set; }
        public double? HoleDepth { get; set; }
        public string PenetrationMethod { get; set; }
        public double? X { get; set; }
        public double? Y { get; set; }
        public double? Z { get; set; }
        public string BoringDate { get; set; }
        public string Sidedness { get; set; }
        public string Organization { get; set; }

        public string LayerDescription { get; set; }
        public string ParentHole { set; get; }
        /// <summary>
        /// Layer data has exactly ten numbered slots, so an eleventh layer has no property to go
        /// in.
        /// </summary>
        public double? Depth { get; set; }
        public double? DepthLayer1 { get; set; }
        public double? DepthLayer2 { get; set; }
        public double? DepthLayer3 { get; set; }
        public double? DepthLayer4 { get; set; }
        public double? DepthLayer5 { get; set; }
        public double? DepthLayer6 { get; set; }
        public double? DepthLayer7 { get; set; }
        public double? DepthLayer8 { get; set; }
        public double? DepthLayer9 { get; set; }
        public double? DepthLayer10 { get; set; }
        public double? Thickness { get; set; }

        public string IgeNum { get; set; }
        public string IgeNumLayer1 { get; set; }
        public string IgeNumLayer2 { get; set; }
        public string IgeNumLayer3 { get; set; }
        public string IgeNumLayer4 { get; set; }
        public string IgeNumLayer5 { get; set; }
        public string IgeNumLayer6 { get; set; }
        public string IgeNumLayer7 { get; set; }
        public string IgeNumLayer8 { get; set; }
        public string IgeNumLayer9 { get; set; }
        public string IgeNumLayer10 { get; set; }
        public string Classification { get; set; }
        public string MonolithDepths { get; set; }
        public string BrokenAndWaterDepths { get; set; }

        /// <summary>
        /// The Uupv and Uppv groups each keep a text form, a numeric depth and a date stored as a
        /// string.
        /// </summary>
        public string UupvString { get; set; }
        public double? UupvDepth { get; set; }
        public string UupvDate { get; set; }
        public string UppvString { get; set; }
        public double? UppvDepth { get; set; }
        public string UppvDate { get; set; }
    }

}
