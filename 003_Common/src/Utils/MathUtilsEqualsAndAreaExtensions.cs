namespace Common.Utils
{
    /// <summary>
    /// MathUtils.Equals and AreaOfCircle in the extension form the view models call them in
    /// (value.Equals(other, 1e-7), diameter.AreaOfCircle()); each hands on to MathUtils.
    /// </summary>
    public static class MathUtilsEqualsAndAreaExtensions
    {
        public static bool Equals(this double? lhs, double? rhs, double tolerance) => MathUtils.Equals(lhs, rhs, tolerance);

        public static bool Equals(this double lhs, double rhs, double tolerance) => MathUtils.Equals(lhs, rhs, tolerance);

        public static double? AreaOfCircle(this double? diameter) => MathUtils.AreaOfCircle(diameter);

        public static double AreaOfCircle(this double diameter) => MathUtils.AreaOfCircle(diameter);
    }
}
