/*
 * Piecewise-linear interpolation over tabulated points, in two forms. An instance holds ascending
 * abscissas, and optionally ordinates, checked on construction. Calculate(x) clamps outside the
 * range and returns exact hits directly; otherwise it finds the bracketing pair by binary search
 * and passes it to the two-point static Calculate. The static point-list form scans unordered
 * IPoint2D items for the nearest neighbour on each side and uses the same two-point formula.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Extensions;
using Common.Properties;

namespace Common.Utils
{
    public sealed class LinearInterpolation
    {
        private readonly double[] _arrayX;
        /// <summary>
        /// Null when the instance is built with abscissas only; Calculate then needs an ordinate
        /// array on every call.
        /// </summary>
        private readonly double[] _arrayY;

        public LinearInterpolation(double[] arrayX)
        {
            if (arrayX == null)
            {
                throw new ArgumentNullException(nameof(arrayX));
            }

            if (arrayX.Length < 2)
            {
                throw new ArgumentException(Resources.ArrayShouldIncludeMoreThanOneValue, nameof(arrayX));
            }

            // The arrays are stored as given, so later changes by the caller are seen by this
            // instance. Equal neighbours may stand; a step down would send BinarySearch to wrong
            // neighbours.
            if (!arrayX.IsStrictSorted((lhs, rhs) => lhs > rhs ? 1 : -1))
            {
                throw new ArgumentException(Resources.AbscissasShouldAscend, nameof(arrayX));
            }

            _arrayX = arrayX;
        }

        public LinearInterpolation(double[] arrayX, double[] arrayY) : this(arrayX)
        {
            if (arrayY == null)
            {
                throw new ArgumentNullException(nameof(arrayY));
            }

            if (arrayX.Length != arrayY.Length)
            {
                throw new ArgumentException(Resources.NumberValuesOfAbscissaAndOrdinateArraysShouldBeEqual);
            }

            _arrayX = arrayX;
            _arrayY = arrayY;
        }

        /// <summary>
        /// Per-call ordinates let one abscissa table serve several curves; they are checked only
        /// for length against the stored abscissas.
        /// </summary>
        public double Calculate(double x, double[] arrayY = null)
        {
            if (arrayY == null)
            {
                if (_arrayY == null)
                {
                    throw new InvalidOperationException(Resources.OrdinateArrayIsNull);
                }

                arrayY = _arrayY;
            }
            else if (_arrayX.Length != arrayY.Length)
            {
                throw new ArgumentException(Resources.NumberValuesOfAbscissaAndOrdinateArraysShouldBeEqual);
            }

            // Beyond either end the nearest end ordinate is returned, with no extrapolation: for X
            // {0,10,20} and Y {0,100,400}, x = -5 gives 0 and x = 30 gives 400.
            if (x < _arrayX.First())
            {
                return arrayY.First();
            }

            if (x > _arrayX.Last())
            {
                return arrayY.Last();
            }

            // An exact match gives its index, and with equal neighbouring abscissas either one may
            // come back. A miss gives the complement of the index of the first larger element,
            // which lies between 1 and Length-1 because x is inside the range, so i0 is valid.
            int i1 = Array.BinarySearch(_arrayX, x);
            int i;
            if (i1 < 0)
            {
                i = ~i1;
            }
            else
            {
                // Точка совпадает с опорной точкой
                return arrayY[i1];
            }

            // Example: X {0,10,20}, Y {0,100,400} and x = 15 give ~2 from the search, so i = 2, i0
            // = 1 and y = 100 + 5*300/10 = 250.
            int i0 = i - 1;

            double? y = Calculate(x, _arrayX[i0], arrayY[i0], _arrayX[i], arrayY[i]);
            // This happens only when the bracketing abscissas lie within MathUtils.Epsilon of each
            // other.
            if (y == null)
            {
                throw new InvalidOperationException(Resources.AbscissasNeighboringPointsAreEqual);
            }

            return y.Value;
        }

        /// <summary>
        /// The straight line through (x0,y0) and (x1,y1), which also extends past them; it is null
        /// when x0 and x1 are within Epsilon, since the slope would divide by almost zero.
        /// </summary>
        public static double? Calculate(double x, double x0, double y0, double x1, double y1)
        {
            if (MathUtils.Equals(x0, x1))
            {
                return null;
            }

            return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
        }

        /// <summary>
        /// Интерполяция
        /// </summary>
        /// <param name="points">массив Point2D</param>
        /// <param name="x">значение аргумента</param>
        /// <param name="ifOutsideReturnExtreme">Если Х выходит за область определения вернуть крайнее значение Y</param>
        /// <returns></returns>
        public static double? Calculate(IEnumerable<IPoint2D> points, double x, bool ifOutsideReturnExtreme = true)
        {
            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }

            IPoint2D minPoint2D = null;
            IPoint2D maxPoint2D = null;
            IPoint2D lhsPoint2D = null;
            double lhsDeltaX = double.MaxValue;
            IPoint2D rhsPoint2D = null;
            double rhsDeltaX = double.MaxValue;
            IPoint2D aPoint2D = null;

            // Null items are skipped and order does not matter, since each point updates the
            // nearest-left and nearest-right candidates. A point within Epsilon of x returns its Y
            // at once.
            foreach (IPoint2D point2D in points.Where(point => point != null))
            {
                if (MathUtils.Equals(point2D.X, x))
                {
                    return point2D.Y;
                }

                if (point2D.X < x)
                {
                    double deltaX = x - point2D.X;
                    // The strict comparison keeps the first point seen among those at equal
                    // distance.
                    if (deltaX < lhsDeltaX)
                    {
                        lhsDeltaX = deltaX;
                        lhsPoint2D = point2D;
                    }
                }
                else
                {
                    double deltaX = point2D.X - x;
                    if (deltaX < rhsDeltaX)
                    {
                        rhsDeltaX = deltaX;
                        rhsPoint2D = point2D;
                    }
                }

                // The extremes are tracked only when asked for; otherwise minPoint2D and
                // maxPoint2D stay null, and the outside branches below give null.
                if (ifOutsideReturnExtreme)
                {
                    if (minPoint2D == null)
                    {
                        minPoint2D = point2D;
                    }
                    else if (point2D.X < minPoint2D.X)
                    {
                        minPoint2D = point2D;
                    }

                    if (maxPoint2D == null)
                    {
                        maxPoint2D = point2D;
                    }
                    else if (point2D.X > maxPoint2D.X)
                    {
                        maxPoint2D = point2D;
                    }
                }

                if (aPoint2D == null)
                {
                    aPoint2D = point2D;
                }
            }

            // Both are null only when no non-null points were given.
            if (lhsPoint2D == null && rhsPoint2D == null)
            {
                return null;
            }

            // нет левой боковой точки
            if (lhsPoint2D == null)
            {
                if (minPoint2D != null && minPoint2D != aPoint2D)
                {
                    return minPoint2D.Y;
                }

                return null;
            }

            // нет правой боковой точки
            if (rhsPoint2D == null)
            {
                if (maxPoint2D != null && maxPoint2D != aPoint2D)
                {
                    return maxPoint2D.Y;
                }

                return null;
            }

            // Example: points (20,400), (0,0) and (10,100) in any order, with x = 15, pick
            // (10,100) and (20,400) and give 250.
            return Calculate(x, lhsPoint2D.X, lhsPoint2D.Y, rhsPoint2D.X, rhsPoint2D.Y);
        }
    }
}
