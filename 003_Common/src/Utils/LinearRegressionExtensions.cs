using System.Collections.Generic;

namespace Common.Utils
{
    /// <summary>
    /// LinearRegression.SquareRegression in the extension form (points.SquareRegression()).
    /// </summary>
    public static class LinearRegressionExtensions
    {
        public static Trend SquareRegression(this IEnumerable<IPoint2D> points) => LinearRegression.SquareRegression(points);
    }
}
