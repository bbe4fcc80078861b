/*
 * Merges two load–settlement curves, one for the soil in its natural state and one for the soaked
 * soil, into a single set of TestCompressionResult sorted by load. Loads that
 * CompressComparer.Equal matches are treated as the same point. A load present in both curves
 * becomes one result with both N1 and N1W set, and a load found only in the soaked curve becomes
 * its own result with only N1W set. SetIsLoad then marks the 0.1 and 0.2 loading points when both
 * are present.
 */
using System.Collections.Generic;
using System.Linq;

using Common.Utils;

namespace ImportASIS.Compression
{
    /// <summary>Подготовщик результата испытания осадки</summary>
    public static class CompressImportPreparer
    {
        /// <summary>Сравнитель данных</summary>
        private sealed class CompressComparer : IComparer<TestCompressionResult>
        {
            /// <summary>
            /// Orders results by load and returns 0 for loads that Equal matches, so a SortedSet
            /// built with this comparer keeps only one item for each such load.
            /// </summary>
            public int Compare(TestCompressionResult x, TestCompressionResult y)
            {
                if (Equal(x, y))
                {
                    return 0;
                }

                // Because equality is handled first, exactly equal loads never reach this line,
                // and 1 is returned for any remaining case that is not strictly less.
                return x.Load < y.Load ? -1 : 1;
            }

            /// <summary>
            /// Checks whether two results share a load by passing their loads to MathUtils.Equals
            /// with a margin of 0.005.
            /// </summary>
            public static bool Equal(TestCompressionResult x, TestCompressionResult y)
            {
                return MathUtils.Equals(x.Load, y.Load, 0.005);
            }
        }

        /// <summary>
        /// Sets IsLoad on the two results that bound the 0.1 to 0.2 load range, and only when both
        /// ends are present. For example, with loads 0.05, 0.1, 0.15, 0.2 and 0.3 the view is {0.1,
        /// 0.15, 0.2}, so the 0.1 and 0.2 results are marked. With loads 0.1 and 0.25 the view
        /// holds a single item and nothing is marked.
        /// </summary>
        private static void SetIsLoad(SortedSet<TestCompressionResult> set)
        {
            var loadLeft = new TestCompressionResult { Load = 0.1 };
            var loadRight = new TestCompressionResult { Load = 0.2 };

            // The bounds are compared through the set's CompressComparer, so results whose loads
            // match 0.1 or 0.2 under Equal fall inside the view.
            var viewBetween = set.GetViewBetween(loadLeft, loadRight);

            if (viewBetween.Count() < 2)
            {
                return;
            }

            var first = viewBetween.First();
            var last = viewBetween.Last();

            // The view only guarantees loads between the bounds, so its first and last items are
            // checked to confirm they really are the 0.1 and 0.2 points.
            if (CompressComparer.Equal(first, loadLeft) && CompressComparer.Equal(last, loadRight))
            {
                first.IsLoad = true;
                last.IsLoad = true;
            }
        }

        /// <summary>Подготавливает результаты испытания осадки</summary>
        /// <param name="firstCurve">Нагрузка и осадка в естественном состоянии грунта</param>
        /// <param name="secondCurve">Нагрузка и осадка при замачивании</param>
        /// <returns>Обе кривые, объеденные в один тип данных</returns>
        public static IEnumerable<TestCompressionResult> Prepare(
            IReadOnlyCollection<TestCompression> firstCurve,
            IReadOnlyCollection<TestCompression> secondCurve)
        {
            // A null second curve is accepted, but the first curve is required.
            if (firstCurve == null)
            {
                throw new System.ArgumentNullException(nameof(firstCurve));
            }

            // An empty first curve gives an empty result even when the soaked curve has points.
            if (!firstCurve.Any())
            {
                return Enumerable.Empty<TestCompressionResult>();
            }

            var comparer = new CompressComparer();

            // When the first curve has several points with matching loads, the set keeps only one
            // of them.
            var firstSet =
                new SortedSet<TestCompressionResult>(
                    firstCurve.Select(item => new TestCompressionResult
                    {
                        Load = item.Press,
                        N1 = item.Deformation
                    }), comparer);

            // With no soaked data the result holds only N1 values.
            if (secondCurve == null || !secondCurve.Any())
            {
                SetIsLoad(firstSet);
                return firstSet;
            }

            var waterSet =
                new SortedSet<TestCompressionResult>(
                    secondCurve.Select(item => new TestCompressionResult
                    {
                        Load = item.Press,
                        N1W = item.Deformation
                    }), comparer);

            var toDelete = new LinkedList<TestCompressionResult>();

            // Each pair of points is compared. A soaked point whose load matches a natural point
            // copies its deformation into that natural point's N1W.
            foreach (var firstTCresults in firstSet)
            {
                foreach (var secondTCresults in waterSet)
                {
                    if (CompressComparer.Equal(firstTCresults, secondTCresults))
                    {
                        firstTCresults.N1W = secondTCresults.N1W;
                    }
                    else
                    {
                        // A soaked point is queued here once for every natural point it does not
                        // match, so the list can hold the same point several times.
                        toDelete.AddLast(secondTCresults);
                    }
                }
            }

            // SortedSet.Add refuses any item whose load matches one already in the set. Queued
            // soaked points that matched a natural point, or that were queued more than once, are
            // therefore added at most once.
            foreach (var tcResults in toDelete)
            {
                firstSet.Add(tcResults);
            }

            // Runs after the merge, so loading points that came only from the soaked curve can
            // also be marked.
            SetIsLoad(firstSet);

            return firstSet;
        }
    }
}
