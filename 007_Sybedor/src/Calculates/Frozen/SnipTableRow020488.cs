/*
 * Holds one table row keyed by Ro and W, with a pair of Lambda values for each soil group plus the
 * coefficients Cth and Cf, and returns any one of these through a ground type and parameter
 * selector.
 */
namespace Sybedor.Calculates.Frozen
{
    public class GroundInfo
    {
        public GroundInfo(double? lambdaTh = null, double? lambdaF = null)
        {
            LambdaTh = lambdaTh;
            LambdaF = lambdaF;
        }

        public double? LambdaTh { get; set; }

        public double? LambdaF { get; set; }
    }

    public struct SnipTableRow020488: ISnipSpTableRow
    {
        public enum GroundType { None, Sand, SandyLoam, LoamClay, Peaty, Cth, Cf }

        /// <summary>
        /// Soil groups select a GroundInfo, and param then picks LambdaTh or LambdaF; Cth and Cf
        /// return the row's own value and ignore param. GroundType.None, ParamType.None or an unset
        /// GroundInfo all give null.
        /// </summary>
        public double? GetParam(GroundType groundType, ParamType param = ParamType.None)
        {
            GroundInfo groundInfo = null;
            double? cTh_cF = null;

            switch (groundType)
            {
                case GroundType.Sand:
                    groundInfo = Sand;
                    break;
                case GroundType.SandyLoam:
                    groundInfo = SandyLoam;
                    break;
                case GroundType.LoamClay:
                    groundInfo = LoamClay;
                    break;
                case GroundType.Peaty:
                    groundInfo = Peaty;
                    break;
                case GroundType.Cth:
                    cTh_cF = Cth;
                    break;
                case GroundType.Cf:
                    cTh_cF = Cf;
                    break;
            }

            if (groundInfo == null)
            {
                return cTh_cF;
            }

            switch (param)
            {
                case ParamType.LambdaTh: return groundInfo.LambdaTh;
                case ParamType.LambdaF: return groundInfo.LambdaF;
                default: return null;
            }
        }
        /// <summary>
        /// RoFilter uses this to check the rows it finds as Ro bounds.
        /// </summary>
        public bool IsValid => Ro.HasValue;

        public enum ParamType { None, LambdaTh, LambdaF }

        public double? Ro { get; set; }
        public double? W { get; set; }

        public double? Cth { get; set; }
        public double? Cf { get; set; }

        public GroundInfo Sand { get; set; }
        public GroundInfo SandyLoam { get; set; }
        public GroundInfo LoamClay { get; set; }
        public GroundInfo Peaty { get; set; }
    }
}
