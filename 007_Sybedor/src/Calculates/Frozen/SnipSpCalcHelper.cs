/*
 * Finds the table rows that bracket a requested Ro and a requested W. RoFilter splits a table into
 * the rows at or just below Ro and those at or just above it. WRangeFromList finds, in a list of
 * rows, the adjacent pair whose W values enclose W, using the pairs built by Tupelize. Inputs
 * outside the table are clamped to the edge rows.
 */
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sybedor.Calculates.Frozen
{
    internal static class SnipSpCalcHelper
    {
        /// <summary>
        /// A new LinearInterpolation is built over the two arrays on every call and then evaluated
        /// at x.
        /// </summary>
        public static double CalculateLinearInterpolation(double[] arrayX, double[] arrayY, double x) =>
            new LinearInterpolation(arrayX, arrayY).Calculate(x);

        /// <summary>
        /// The first and last rows are taken as the Ro bounds, so srcList must be in ascending Ro
        /// order, and an empty srcList throws once ro has a value. For example, with Ro values 1,
        /// 1, 2, 3 and ro = 1.5, fromList gets both Ro = 1 rows and toList gets the Ro = 2 row;
        /// with ro = 2, both lists hold the Ro = 2 row.
        /// </summary>
        public static void RoFilter<T>(double? ro, List<T> srcList, out List<T> fromList, out List<T> toList) where T : ISnipSpTableRow
        {
            List<T> lst = null;
            toList = null;
            fromList = lst;
            if (!ro.HasValue) 
            {
                return;
            }

            if (ro < srcList.First().Ro)
            {
                toList = fromList = lst = srcList.Select(item => item).Where(item => MathUtils.Equals(item.Ro, srcList.First().Ro)).ToList();
                return;
            }

            if (ro > srcList.Last().Ro)
            {
                toList = fromList = lst = srcList.Select(item => item).Where(item => MathUtils.Equals(item.Ro, srcList.Last().Ro)).ToList();
                return;
            }

            var leftLimit = srcList.Last(item => item.Ro.HasValue && MathUtils.LessEqual(item.Ro.Value, ro.Value));
            if (leftLimit.IsValid)
            {
                fromList = srcList.Select(item => item).Where(item => MathUtils.Equals(item.Ro, leftLimit.Ro)).ToList();
            }

            var rightLimit = srcList.First(item => item.Ro.HasValue && MathUtils.GreaterEqual(item.Ro.Value, ro.Value));
            if (rightLimit.IsValid)
            {
                toList = srcList.Select(item => item).Where(item => MathUtils.Equals(item.Ro, rightLimit.Ro)).ToList();
            }
        }

        /// <summary>
        /// W above the first row or below the last row is clamped to that row, so wList must be in
        /// descending W order. For example, with W values 30, 20, 10 and w = 25, from is the 30 row
        /// and to is the 20 row.
        /// </summary>
        public static void WRangeFromList<T>(double? w, List<T> wList, out T? from, out T? to) where T: struct, ISnipSpTableRow
        {
            to = from = null;
            if (!w.HasValue)
            {
                return;
            }

            if (wList == null || wList.Count < 1)
            {
                return;
            }

            if (wList.Count == 1)
            {
                to = from = wList.First();
                return;
            }

            var tupled = wList.Tupelize();
            if (w > tupled.First().Item1.W)
            {
                to = from = tupled.First().Item1;
                return;
            }

            if (w < tupled.Last().Item2.W)
            {
                to = from = tupled.Last().Item2;
                return;
            }

            // If no pair encloses w, for example because a W is null, both outputs stay null.
            foreach (var item in tupled)
            {
                if (item.Item1.W.HasValue && item.Item2.W.HasValue && MathUtils.GreaterEqual(item.Item1.W.Value, w.Value) && MathUtils.GreaterEqual(w.Value, item.Item2.W.Value))
                {
                    from = item.Item1;
                    to = item.Item2;
                    return;
                }
            }
        }
    }

    public static class Tupelizer
    {
        /// <summary>
        /// Adjacent pairs are returned in order: n items give n - 1 pairs, and an empty or
        /// single-item list gives none.
        /// </summary>
        public static List<Tuple<T, T>> Tupelize<T>(this List<T> source)
        {
            List<Tuple<T, T>> pairings = new List<Tuple<T, T>>();

            for (int i = 0; i < source.Count - 1; i++)
            {
                pairings.Add(new Tuple<T, T>(source.ElementAt(i), source.ElementAt(i + 1)));
            }

            return pairings;
        }
    }
}
