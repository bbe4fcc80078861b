/*
 * Fits a least-squares line to the non-null points and returns it as a Trend, or null when no line
 * is determined.
 */
using System.Collections.Generic;
using System.Linq;

namespace Common.Utils
{
    public static class LinearRegression
    {
        public static Trend SquareRegression(IEnumerable<IPoint2D> points)
        {
            if (points == null)
            {
                throw new System.ArgumentNullException(nameof(points));
            }

            int n = 0;
            double x = 0, y = 0, xy = 0, x2 = 0;
            double x1, y1, x12, x21;
            foreach (IPoint2D point in points.Where(point => point != null))
            {
                n++;
                x += point.X;
                y += point.Y;

                xy += point.X * point.Y;
                x2 += point.X * point.X;
            }

            if (n < 2)
            {
                return null;
            }

            x1 = x / n;
            y1 = y / n;

            // x12 is n·x̄·ȳ and x21 is n·x̄², so slope = (Σxy − n·x̄·ȳ)/(Σx² − n·x̄²). Example:
            // (0,1), (1,3), (2,5) give (13−9)/(5−3) = 2, and the intercept is 3 − 2·1 = 1.
            x12 = x1 * y1 * n;
            x21 = x1 * x1 * n;

            // The denominator is the sum of squared X deviations; near zero means all X coincide
            // and the slope is undefined.
            if (MathUtils.Equals(x2, x21))
            {
                return null;
            }

            double slope = (xy - x12)/ (x2 - x21);  

            return new Trend(slope, y1 - slope * x1);
        }
    }
}
