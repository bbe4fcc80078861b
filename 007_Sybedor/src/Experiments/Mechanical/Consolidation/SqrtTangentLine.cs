using System;
using System.Collections.Generic;
using System.Linq;

namespace Sybedor.Experiments.Mechanical.Consolidation
{
    /// <summary>
    /// Square-root-of-time construction on a consolidation curve (settlement against √t): the
    /// tangent to the initial straight part, the line whose abscissas are 1.15 times the
    /// tangent's, and the point where that line meets the curve (90 % of consolidation).
    /// </summary>
    public sealed class SqrtTangentLine
    {
        private const double AbscissaRatio = 1.15;

        private readonly double[] _x;
        private readonly double[] _y;

        /// <param name="time">Times of the readings, minutes, ascending.</param>
        /// <param name="epsilon">Relative settlements of the readings.</param>
        public SqrtTangentLine(IList<double> time, IList<double> epsilon)
        {
            _x = time.Select(t => Math.Sqrt(Math.Max(t, 0))).ToArray();
            _y = epsilon.ToArray();
        }

        public bool IsValid { get; private set; }

        public double? TangStartX { get; private set; }
        public double? TangStartY { get; private set; }
        public double? TangEndX { get; private set; }
        public double? TangEndY { get; private set; }

        public double? ResultStartX { get; private set; }
        public double? ResultStartY { get; private set; }
        public double? ResultEndX { get; private set; }
        public double? ResultEndY { get; private set; }

        /// <summary>Settlement at the corrected start (the tangent at √t = 0).</summary>
        public double? epsilon0 { get; private set; }

        public double? epsilon90 { get; private set; }

        /// <summary>Time of 90 % consolidation, minutes.</summary>
        public double? t90 { get; private set; }

        /// <summary>
        /// Draws the tangent through the readings whose settlement does not exceed the given one
        /// (at least the first two) and finds the 90 % point.
        /// </summary>
        public void CalcTangent(double? epsilonTangent)
        {
            IsValid = false;
            TangStartX = TangStartY = TangEndX = TangEndY = null;
            ResultStartX = ResultStartY = ResultEndX = ResultEndY = null;
            epsilon0 = epsilon90 = t90 = null;
            if (epsilonTangent == null || _x.Length < 2)
                return;

            var count = Math.Max(2, _y.TakeWhile(y => y <= epsilonTangent.Value).Count());
            if (!Fit(_x.Take(count).ToArray(), _y.Take(count).ToArray(), out var a, out var b) || b <= 0)
                return;

            var yMax = _y.Max();
            epsilon0 = a;
            TangStartX = ResultStartX = 0;
            TangStartY = ResultStartY = a;
            TangEndY = ResultEndY = yMax;
            TangEndX = (yMax - a) / b;
            ResultEndX = AbscissaRatio * (yMax - a) / b;

            // The 1.15 line: y = a + b / 1.15 · x. The curve starts above it and crosses it once
            // it flattens.
            var slope = b / AbscissaRatio;
            for (var i = 0; i < _x.Length - 1; i++)
            {
                var d1 = _y[i] - (a + slope * _x[i]);
                var d2 = _y[i + 1] - (a + slope * _x[i + 1]);
                if (d1 > 0 && d2 <= 0)
                {
                    var x = _x[i] + (_x[i + 1] - _x[i]) * d1 / (d1 - d2);
                    epsilon90 = a + slope * x;
                    t90 = x * x;
                    IsValid = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Time (minutes) at which the curve reaches the given settlement; null when it does not.
        /// </summary>
        public double? GetT100(double epsilon100)
        {
            for (var i = 0; i < _x.Length - 1; i++)
            {
                var y1 = _y[i];
                var y2 = _y[i + 1];
                if ((epsilon100 - y1) * (epsilon100 - y2) <= 0 && y1 != y2)
                {
                    var x = _x[i] + (_x[i + 1] - _x[i]) * (epsilon100 - y1) / (y2 - y1);
                    return x * x;
                }
            }
            return null;
        }

        /// <summary>
        /// Least-squares line y = a + b·x.
        /// </summary>
        internal static bool Fit(double[] x, double[] y, out double a, out double b)
        {
            a = b = 0;
            var n = x.Length;
            if (n < 2)
                return false;
            var meanX = x.Average();
            var meanY = y.Average();
            var sxx = x.Sum(v => (v - meanX) * (v - meanX));
            if (sxx == 0)
                return false;
            b = x.Zip(y, (vx, vy) => (vx - meanX) * (vy - meanY)).Sum() / sxx;
            a = meanY - b * meanX;
            return true;
        }
    }
}
