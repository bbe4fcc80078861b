/*
 * Extension forms of MathUtils helpers on double and double?: degree trigonometry, tolerance
 * comparisons and a percentage-to-proportion step. Each passes its arguments unchanged, so any
 * change of behaviour belongs in MathUtils.
 */
namespace Common.Utils
{
    /// <summary>
    /// The MathUtils checks of a double in the extension form the model calls them in
    /// (value.IsZero(), a.GreaterEqual(b)); each hands on to MathUtils.
    /// </summary>
    public static class MathUtilsExtensions
    {
        public static double TanInDegree(this double value) => MathUtils.TanInDegree(value);

        public static double AtanInDegree(this double value) => MathUtils.AtanInDegree(value);

        /// <summary>
        /// The tolerance defaults to MathUtils.Epsilon, which must be a constant to serve as an
        /// optional parameter's default. A caller may pass its own tolerance per call, as in the
        /// checks below.
        /// </summary>
        public static bool IsNotZero(this double value, double tolerance = MathUtils.Epsilon) => MathUtils.IsNotZero(value, tolerance);

        /// <summary>
        /// A double? receiver picks this overload; what a null value gives is decided by
        /// MathUtils.IsNotZero.
        /// </summary>
        public static bool IsNotZero(this double? value, double tolerance = MathUtils.Epsilon) => MathUtils.IsNotZero(value, tolerance);

        public static bool IsZero(this double value, double tolerance = MathUtils.Epsilon) => MathUtils.IsZero(value, tolerance);

        public static bool GreaterZero(this double value, double tolerance = MathUtils.Epsilon) => MathUtils.GreaterZero(value, tolerance);

        public static bool LessZero(this double value, double tolerance = MathUtils.Epsilon) => MathUtils.LessZero(value, tolerance);

        public static bool LessEqual(this double value, double val, double tolerance = MathUtils.Epsilon) => MathUtils.LessEqual(value, val, tolerance);

        public static bool GreaterEqual(this double value, double val, double tolerance = MathUtils.Epsilon) => MathUtils.GreaterEqual(value, val, tolerance);

        public static double? UnitProportion(this double? percentage) => MathUtils.UnitProportion(percentage);
    }
}
