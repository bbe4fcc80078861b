/*
 * Numeric helpers for circle geometry, degree trigonometry, tolerant comparisons, range tests,
 * averaging and the next free number in a series. The comparisons treat two doubles within Epsilon
 * (1e-7 by default) as equal. Greater, Less, LessEqual, GreaterEqual and the Range tests are all
 * built on Equals, so changing its band changes them all. Nullable overloads unwrap the value and
 * delegate, returning false or null when it is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Utils
{
    /// <summary>
    /// Полезные математические утилиты
    /// </summary>
    public static class MathUtils
    {
        /// <summary>
        /// Погрешность double значения (малое double значение)
        /// </summary>
        public const double Epsilon = 0.0000001;

        /// <summary>
        /// Площадь круга
        /// </summary>
        /// <param name="diameter">Диаметр</param>
        /// <returns></returns>
        public static double? AreaOfCircle(double? diameter)
        {
            if (diameter == null)
            {
                return null;
            }

            return AreaOfCircle(diameter.Value);
        }

        /// <summary>
        /// Площадь круга
        /// </summary>
        /// <param name="diameter">Диаметр</param>
        /// <returns></returns>
        public static double AreaOfCircle(double diameter)
        {
            // Example: diameter 2 gives r = 1 and area π.
            double r = diameter / 2;
            return Math.PI * r * r;
        }

        /// <summary>
        /// Получить массив точек на окружности
        /// </summary>
        /// <param name="radius">Радиус</param>
        /// <param name="center">Центр</param>
        /// <param name="angleInterval">Угловой интервал в радианах</param>
        /// <returns></returns>
        public static List<Point2D> GetCircularPoints(double radius, Point2D center, double angleInterval)
        {
            List<Point2D> pointList = new List<Point2D>();
            // Points start at angleInterval, not at 0, and stop before 2π; angleInterval must be
            // positive, or the loop never ends.
            for (double angle = angleInterval; angle < Math.PI * 2; angle += angleInterval)
            {
                double x = center.X + radius * Math.Cos(angle);
                double y = center.Y + radius * Math.Sin(angle);
                // Coordinates are rounded to float precision before being stored in the double
                // properties.
                pointList.Add(new Point2D() {X = (float) x, Y = (float) y});
            }

            if (pointList.Count > 0)
            {
                // Repeating the first point closes the polygon; an interval of 2π or more yields
                // an empty list.
                pointList.Add(new Point2D() {X = pointList[0].X, Y = pointList[0].Y});
            }

            return pointList;
        }

        public static double TanInDegree(double value)
        {
            // Example: 45 degrees gives 1, up to rounding.
            return Math.Tan(value * Math.PI / 180);
        }

        public static double AtanInDegree(double value)
        {
            // Returns degrees: Atan(1) gives 45.
            return Math.Atan(value) * 180 / Math.PI;
        }

        public static bool IsNotZero(double value, double tolerance = Epsilon)
        {
            // Strictly greater, so a value exactly at the tolerance counts as zero.
            return Math.Abs(value) > tolerance;
        }

        public static bool IsNotZero(double? value, double tolerance = Epsilon)
        {
            // A null value counts as zero here and gives false.
            return value is double d && IsNotZero(d, tolerance);
        }

        public static bool IsZero(double value, double tolerance = Epsilon)
        {
            // Zero means within tolerance, inclusive: IsZero(1e-7) is true with the default.
            return !IsNotZero(value, tolerance);
        }

        /// <summary>
        /// Positive beyond the tolerance: 5e-8 is not greater than zero with the default.
        /// </summary>
        public static bool GreaterZero(double value, double tolerance = Epsilon)
        {
            return value > tolerance;
        }

        public static bool LessZero(double value, double tolerance = Epsilon)
        {
            // Negative beyond the tolerance, mirroring GreaterZero.
            return value < -tolerance;
        }

        public static bool Equals(double lhs, double rhs, double tolerance = Epsilon)
        {
            // An inclusive band: 1 and 1.00000005 are equal with the default tolerance.
            return Math.Abs(lhs - rhs) <= tolerance;
        }

        public static bool Equals(double? lhs, double? rhs, double tolerance = Epsilon)
        {
            if (lhs == null || rhs == null)
            {
                // Two nulls are equal; one null against a value is not.
                return lhs == rhs;
            }

            return Math.Abs(lhs.Value - rhs.Value) <= tolerance;
        }

        public static bool LessEqual(double lhs, double rhs, double tolerance = Epsilon)
        {
            // Equality is tested first, so a value slightly above rhs but within tolerance still
            // counts as less or equal.
            return Equals(lhs, rhs, tolerance) || lhs < rhs;
        }

        public static bool LessOrEqual(this double value, double val, double tolerance = Epsilon)
        {
            return LessEqual(value, val, tolerance);
        }

        /// <summary>
        /// Each nullable ordering and range test returns false for null, so null is neither less
        /// nor greater than anything.
        /// </summary>
        public static bool LessEqual(this double? value, double val, double tolerance = Epsilon)
        {
            if (value == null)
            {
                return false;
            }

            return LessEqual(value.Value, val, tolerance);
        }

        public static bool GreaterEqual(double lhs, double rhs, double tolerance = Epsilon)
        {
            return Equals(lhs, rhs, tolerance) || lhs > rhs;
        }

        public static bool GreaterEqual(this double? value, double val, double tolerance = Epsilon)
        {
            if (value == null)
            {
                return false;
            }

            return GreaterEqual(value.Value, val, tolerance);
        }

        public static bool Greater(double lhs, double rhs, double tolerance = Epsilon)
        {
            // A value within tolerance is not greater, so Greater(1.00000005, 1) is false.
            if (Equals(lhs, rhs, tolerance))
            {
                return false;
            }

            return lhs > rhs;
        }

        public static bool More(this double value, double val, double tolerance = Epsilon)
        {
            return Greater(value, val, tolerance);
        }

        public static bool Greater(this double? value, double val, double tolerance = Epsilon)
        {
            if (value == null)
            {
                return false;
            }

            return Greater(value.Value, val, tolerance);
        }

        public static bool Less(this double value, double val, double tolerance = Epsilon)
        {
            if (Equals(value, val, tolerance))
            {
                return false;
            }

            return value < val;
        }

        public static bool Less(this double? value, double val, double tolerance = Epsilon)
        {
            if (value == null)
            {
                return false;
            }

            return Less(value.Value, val, tolerance);
        }

        /// <summary>
        /// Open ends exclude values within tolerance of a bound: for (0, 1), both 0.00000005 and
        /// 0.99999995 are outside.
        /// </summary>
        public static bool RangeLeftOpenedRightOpened(this double value, double lhs, double rhs, double tolerance = Epsilon)
        {
            return !Equals(value, lhs, tolerance) && value > lhs && !Equals(value, rhs, tolerance) && value < rhs;
        }

        public static bool RangeLeftOpenedRightOpened(this double? value, double lhs, double rhs, double tolerance = Epsilon)
        {
            if (value == null)
            {
                return false;
            }

            return RangeLeftOpenedRightOpened(value.Value, lhs, rhs, tolerance);
        }

        public static bool RangeLeftOpenedRightClosed(this double value, double lhs, double rhs, double tolerance = Epsilon)
        {
            // The right end is inclusive with tolerance: for (0, 1], 1.00000005 is inside and 0 is
            // not.
            return !Equals(value, lhs, tolerance) && value > lhs && LessEqual(value, rhs, tolerance);
        }

        public static bool RangeLeftOpenedRightClosed(this double? value, double lhs, double rhs, double tolerance = Epsilon)
        {
            if (value == null)
            {
                return false;
            }

            return RangeLeftOpenedRightClosed(value.Value, lhs, rhs, tolerance);
        }

        public static bool RangeLeftClosedRightOpened(this double value, double lhs, double rhs, double tolerance = Epsilon)
        {
            return GreaterEqual(value, lhs, tolerance) && !Equals(value, rhs, tolerance) && value < rhs;
        }

        public static bool RangeLeftClosedRightOpened(this double? value, double lhs, double rhs, double tolerance = Epsilon)
        {
            if (value == null)
            {
                return false;
            }

            return RangeLeftClosedRightOpened(value.Value, lhs, rhs, tolerance);
        }

        public static bool RangeLeftClosedRightClosed(this double value, double lhs, double rhs, double tolerance = Epsilon)
        {
            // Both ends are inclusive with tolerance, so the band reaches Epsilon past each bound.
            return GreaterEqual(value, lhs, tolerance) && LessEqual(value, rhs, tolerance);
        }

        public static bool RangeLeftClosedRightClosed(this double? value, double lhs, double rhs, double tolerance = Epsilon)
        {
            if (value == null)
            {
                return false;
            }

            return RangeLeftClosedRightClosed(value.Value, lhs, rhs, tolerance);
        }

        /// <summary>
        /// Пересчитать % в единицы
        /// </summary>
        /// <param name="percentage"></param>
        /// <returns></returns>
        public static double? UnitProportion(double? percentage)
        {
            if (percentage.HasValue)
            {
                // Example: 25 gives 0.25.
                return percentage.Value / 100;
            }

            return null;
        }

        /// <summary>
        /// Среднее значение
        /// </summary>
        /// <param name="valueArray">Массив значений</param>
        /// <returns></returns>
        public static double? Average(double[] valueArray)
        {
            // Empty input has no mean and gives null.
            if (valueArray.Length == 0)
            {
                return null;
            }

            double sum = 0;
            foreach (double value in valueArray)
            {
                sum += value;
            }

            return sum / valueArray.Length;
        }

        public static double? RandomDoubleAtInterval(double? from, double? to)
        {
            if (from == null || to == null)
            {
                return null;
            }

            // A new Random is made on every call. The result lies in [from, to) when from < to;
            // for example, from 10, to 20 and a draw of 0.5 give 15.
            double random = new Random().NextDouble();

            return random * (to - from) + from;
        }

        /// <summary>
        /// Получить порядковый номер интегрированного в коллекцию элемента
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static int GetSeriesNumber<T>(IEnumerable<T> collection) where T : ISeriesNumber
        {
            if (collection == null)
            {
                // A null collection gives 0, while an empty one gives 1.
                return 0;
            }

            // Sorted by SeriesNumber, the items are expected to read 1, 2, 3 and so on; the first
            // hole found is returned.
            List<T> list = collection.Select(m => m).OrderBy(m => m.SeriesNumber).ToList();

            for (int i = 0; i < list.Count; i++)
            {
                if (i == list.Count - 1)
                {
                    break;
                }

                T prevItem = list.ElementAt(i);
                T curItem = list.ElementAt(i + 1);

                // Position i should hold i + 1: sorted {2, 3} fails at i = 0 and gives 1.
                if (!MathUtils.Equals(prevItem.SeriesNumber - i, 1))
                {
                    return i + 1;
                }

                // A jump between neighbours gives the number after the lower one, so {1, 2, 4}
                // gives 3.
                if (!MathUtils.Equals(curItem.SeriesNumber - prevItem.SeriesNumber, 1))
                {
                    return prevItem.SeriesNumber + 1;
                }
            }

            // With no holes, the next number after the last is returned, so {1, 2, 3} gives 4; an
            // empty collection ends up at 1.
            T last = list.LastOrDefault();
            if (last != null)
            {
                return last.SeriesNumber + 1;
            }

            return 1;
        }

        public interface ISeriesNumber
        {
            int SeriesNumber { get; }
        }
    }
}
