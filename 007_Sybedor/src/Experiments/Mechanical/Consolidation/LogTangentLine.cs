/*
 * Builds the logarithm-of-time construction from paired time and settlement readings. The
 * constructor drops readings at zero or negative time, since lg t needs t > 0, and keeps parallel
 * arrays of t, lg t and settlement. CalcFirstLine and CalcSecondLine each store a line's intercept
 * and slope in private fields and set its flag. CalcIntersection reads both pairs, so it must run
 * after them, and either line call clears the intersection flag. Each Calc method first resets its
 * own outputs, so a failed call leaves nulls rather than stale values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sybedor.Experiments.Mechanical.Consolidation
{
    /// <summary>
    /// Logarithm-of-time construction on a consolidation curve (settlement against lg t): the
    /// tangent to the primary part, the line of the secondary part, their intersection (100 % of
    /// primary consolidation) and the 50 % point between the corrected start and it.
    /// </summary>
    public sealed class LogTangentLine
    {
        private readonly double[] _t;
        private readonly double[] _lgT;
        private readonly double[] _y;

        /// <summary>
        /// Intercept (a) and slope (b) of y = a + b·lg t for the first and second line, kept for
        /// CalcIntersection.
        /// </summary>
        private double _a1, _b1, _a2, _b2;

        /// <param name="time">Times of the readings, minutes, ascending.</param>
        /// <param name="epsilon">Relative settlements of the readings.</param>
        public LogTangentLine(IList<double> time, IList<double> epsilon)
        {
            // Zip stops at the shorter list, and readings with t ≤ 0 are dropped, so indexes here
            // need not match the caller's rows.
            var points = time.Zip(epsilon, (t, e) => new { t, e }).Where(p => p.t > 0).ToArray();
            _t = points.Select(p => p.t).ToArray();
            _lgT = _t.Select(Math.Log10).ToArray();
            _y = points.Select(p => p.e).ToArray();
        }

        public bool IsValid1Tangent { get; private set; }
        public bool IsValid2Tangent { get; private set; }
        public bool IsValidIntersect { get; private set; }

        public double? Tang1StartX { get; private set; }
        public double? Tang1StartY { get; private set; }
        public double? Tang1EndX { get; private set; }
        public double? Tang1EndY { get; private set; }

        public double? Tang2StartX { get; private set; }
        public double? Tang2StartY { get; private set; }
        public double? Tang2EndX { get; private set; }
        public double? Tang2EndY { get; private set; }

        public double? epsilon50 { get; private set; }
        public double? epsilon100 { get; private set; }
        public double? t50 { get; private set; }
        public double? t100 { get; private set; }

        /// <summary>Readings bounding the secondary part: settlements and times (minutes).</summary>
        public double? epsilont1 { get; private set; }
        public double? epsilont2 { get; private set; }
        public double? t1 { get; private set; }
        public double? t2 { get; private set; }

        /// <summary>
        /// Tangent to the curve at the reading span holding the given settlement.
        /// </summary>
        public void CalcFirstLine(double? epsilon)
        {
            IsValid1Tangent = IsValidIntersect = false;
            Tang1StartX = Tang1StartY = Tang1EndX = Tang1EndY = null;
            if (epsilon == null)
                return;
            for (var i = 0; i < _y.Length - 1; i++)
            {
                var y1 = _y[i];
                var y2 = _y[i + 1];
                // Skips spans whose ends lie on the same side of the settlement, and spans of
                // equal time, which would divide by zero; the first span that brackets the
                // settlement wins.
                if ((epsilon.Value - y1) * (epsilon.Value - y2) > 0 || _lgT[i + 1] == _lgT[i])
                    continue;
                // The line runs through the two readings of that span.
                _b1 = (y2 - y1) / (_lgT[i + 1] - _lgT[i]);
                _a1 = y1 - _b1 * _lgT[i];
                // Ends are placed at the first and last reading times, so the line is drawn across
                // the whole curve.
                SetEnds(_a1, _b1, out var sx, out var sy, out var ex, out var ey);
                Tang1StartX = sx; Tang1StartY = sy; Tang1EndX = ex; Tang1EndY = ey;
                IsValid1Tangent = true;
                return;
            }
        }

        /// <summary>
        /// Least-squares line through the readings whose settlement lies between the bounds.
        /// </summary>
        public void CalcSecondLine(double? epsilonStart, double? epsilonEnd)
        {
            IsValid2Tangent = IsValidIntersect = false;
            Tang2StartX = Tang2StartY = Tang2EndX = Tang2EndY = null;
            epsilont1 = epsilont2 = t1 = t2 = null;
            if (epsilonStart == null || epsilonEnd == null)
                return;
            var low = Math.Min(epsilonStart.Value, epsilonEnd.Value);
            var high = Math.Max(epsilonStart.Value, epsilonEnd.Value);
            // The bounds may come in either order; readings are picked by settlement, not by time,
            // and stay in reading order.
            var indexes = Enumerable.Range(0, _y.Length).Where(i => _y[i] >= low && _y[i] <= high).ToArray();
            // Fit fails with fewer than two picked readings or when all share one lg t; the line
            // then stays invalid.
            if (!SqrtTangentLine.Fit(indexes.Select(i => _lgT[i]).ToArray(), indexes.Select(i => _y[i]).ToArray(), out _a2, out _b2))
                return;
            t1 = _t[indexes.First()];
            t2 = _t[indexes.Last()];
            epsilont1 = _y[indexes.First()];
            epsilont2 = _y[indexes.Last()];
            SetEnds(_a2, _b2, out var sx, out var sy, out var ex, out var ey);
            Tang2StartX = sx; Tang2StartY = sy; Tang2EndX = ex; Tang2EndY = ey;
            IsValid2Tangent = true;
        }

        /// <summary>
        /// Intersects the two lines; the corrected start is the settlement at 0.1 min less d0.
        /// </summary>
        public void CalcIntersection(double d0)
        {
            IsValidIntersect = false;
            epsilon50 = epsilon100 = t50 = t100 = null;
            // Lines with equal slopes never meet.
            if (!IsValid1Tangent || !IsValid2Tangent || _b1 == _b2)
                return;
            // Solves a1 + b1·x = a2 + b2·x. For example, a1 = 0.01, b1 = 0.02, a2 = 0.04 and b2 =
            // 0.005 give x = 0.03 / 0.015 = 2, so t100 = 100 min and epsilon100 = 0.05.
            var lgT100 = (_a2 - _a1) / (_b1 - _b2);
            epsilon100 = _a1 + _b1 * lgT100;
            t100 = Math.Pow(10, lgT100);

            // lg 0.1 = -1. The readings must span 0.1 min; otherwise epsilon100 and t100 stay set
            // but the intersection remains invalid.
            var epsilon01 = CurveAt(Math.Log10(0.1));
            if (epsilon01 == null)
                return;
            // Midway between the corrected start and 100 %: a settlement of 0.002 at 0.1 min, d0 =
            // 0.001 and epsilon100 = 0.05 give epsilon50 = 0.0255.
            epsilon50 = (epsilon01.Value - d0 + epsilon100.Value) / 2;
            t50 = TimeAt(epsilon50.Value);
            IsValidIntersect = t50.HasValue;
        }

        private void SetEnds(double a, double b, out double sx, out double sy, out double ex, out double ey)
        {
            sx = _t.First();
            ex = _t.Last();
            sy = a + b * Math.Log10(sx);
            ey = a + b * Math.Log10(ex);
        }

        /// <summary>
        /// Interpolates settlement linearly in lg t between neighbouring readings; returns null
        /// outside their range.
        /// </summary>
        private double? CurveAt(double lgT)
        {
            for (var i = 0; i < _lgT.Length - 1; i++)
            {
                if (lgT >= _lgT[i] && lgT <= _lgT[i + 1] && _lgT[i + 1] != _lgT[i])
                    return _y[i] + (_y[i + 1] - _y[i]) * (lgT - _lgT[i]) / (_lgT[i + 1] - _lgT[i]);
            }
            return null;
        }

        /// <summary>
        /// Inverse of CurveAt: finds the first span whose settlements bracket the value,
        /// interpolates in lg t and converts the result back to minutes.
        /// </summary>
        private double? TimeAt(double epsilon)
        {
            for (var i = 0; i < _y.Length - 1; i++)
            {
                var y1 = _y[i];
                var y2 = _y[i + 1];
                if ((epsilon - y1) * (epsilon - y2) <= 0 && y1 != y2)
                    return Math.Pow(10, _lgT[i] + (_lgT[i + 1] - _lgT[i]) * (epsilon - y1) / (y2 - y1));
            }
            return null;
        }
    }
}
