/*
 * Fits a straight line by least squares through the failure points of all series, plotting the
 * vertical stress at failure against the all-round pressure. The slope n and intercept m are then
 * turned into a friction angle and a cohesion. N gives the slope and M the intercept; GetFi uses
 * only N, and GetC uses both. The isStrain flag subtracts the pore pressure U at failure from both
 * axes, which gives the effective-stress variants. Values are recomputed on every read, and
 * missing input gives null.
 */
using System;
using Common.Utils;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;

namespace Sybedor.Experiments.Mechanical.TriaxCompression
{
    public class TriaxExperimentCalculator
    {

        private TriaxCompressionExperiment Parent { get; set; }

        public TriaxExperimentCalculator(TriaxCompressionExperiment parent)
        {
            Parent = parent;
        }


        #region Display fields:
        public double? Fi => GetFi(false);
        public double? C => GetC(false);

        public double? FiStrain => GetFi(true);
        public double? CStrain => GetC(true);
        #endregion

        #region Display methods
        private double? GetFi(bool isStrain)
        {
            var n = N(isStrain);
            if (!n.HasValue)
            {
                return null;
            }

            // A negative n has no real square root, and an n near zero would divide by zero, so
            // both cases return null.
            if (n.Value < 0)
            {
                return null;
            }
            if (MathUtils.Equals(n.Value, 0, 0.0000001))
            {
                return null;
            }

            // If the fitted line is σ1 = n·σ3 + m with n = tan²(45° + φ/2), then (n − 1)/(2√n)
            // equals tan φ. For example, n = 2 gives atan(1/2.828) ≈ 19.47°.
            return Math.Atan((n.Value - 1) / (2 * Math.Sqrt(n.Value))) * 180 / Math.PI;
        }

        public double? GetC(bool isStrain)
        {
            var n = N(isStrain);
            if (!n.HasValue)
            {
                return null;
            }

            if (n.Value < 0)
            {
                return null;
            }

            if (MathUtils.Equals(n.Value, 0, 0.0000001))
            {
                return null;
            }

            // In the same form the intercept is 2c·√n, so c = m/(2√n). With n = 2 and m = 100, c ≈
            // 35.36.
            var m = M(isStrain);
            var result = 2 * Math.Sqrt(n.Value);
            if (!m.HasValue)
            {
                return null;
            }
            return m.Value / result;
        }
        #endregion


        /// <summary>
        /// Расчет значения N
        /// </summary>
        private double? N(bool isStrain)
        {
            // With no series every sum is zero, and the denominator check returns null. With one
            // series the denominator is p² − p² = 0, so the fit needs at least two series with
            // different pressures.
            int count = Parent.Measures.Count;

            double? sumIs = 0;
            double? sumP = 0;
            double? sumIp = 0;
            double? sumP2 = 0;
            foreach (var seria in Parent.Measures)
            {
                // A single series without a failure record makes the whole fit null.
                var destroyMeasure = seria.DestroyLoadFlag;
                if (destroyMeasure == null)
                {
                    return null;
                }
                var i = isStrain ? destroyMeasure.Sigma1 - destroyMeasure.U : destroyMeasure.Sigma1;
                var p = isStrain ? seria.PressAllRound - destroyMeasure.U : seria.PressAllRound;

                // Despite the names, sumP accumulates i and sumIp accumulates p. The sums are
                // nullable, so one null Sigma1, U or PressAllRound makes them null.
                sumIs += i * p;
                sumP += i;
                sumIp += p;
                sumP2 += p * p;
            }

            var n1 = count * sumP2 - sumIp * sumIp;
            if (MathUtils.Equals(n1, 0, 0.0000001))
            {
                return null;
            }
            // This is the least-squares slope (count·Σip − Σp·Σi)/(count·Σp² − (Σp)²). For p =
            // 100, 200 and i = 300, 500: (2·130000 − 300·800)/(2·50000 − 300²) = 20000/10000 = 2.
            var n = (count * sumIs - sumIp * sumP) / (count * sumP2 - sumIp * sumIp);
            return n;
        }


        /// <summary>
        /// Расчет значения M
        /// </summary>
        private double? M(bool isStrain)
        {
            // M repeats the sums and checks of N, so the two return null in the same cases.
            int count = Parent.Measures.Count;

            double? sumIs = 0;
            double? sumP = 0;
            double? sumIp = 0;
            double? sumP2 = 0;
            foreach (var seria in Parent.Measures)
            {
                var destroyMeasure = seria.DestroyLoadFlag;
                if (destroyMeasure == null)
                {
                    return null;
                }
                var i = isStrain ? destroyMeasure.Sigma1 - destroyMeasure.U : destroyMeasure.Sigma1;
                var p = isStrain ? seria.PressAllRound - destroyMeasure.U : seria.PressAllRound;

                sumIs += i * p;
                sumP += i;
                sumIp += p;
                sumP2 += p * p;
            }

            var n1 = count * sumP2 - sumIp * sumIp;
            if (MathUtils.Equals(n1, 0, 0.0000001))
            {
                return null;
            }
            // This is the least-squares intercept (Σp²·Σi − Σip·Σp)/denominator. The same data
            // gives (50000·800 − 130000·300)/10000 = 100, so the line is i = 2p + 100.
            var n = (sumP2 * sumP - sumIs * sumIp) / (count * sumP2 - sumIp * sumIp);

            return n;
        }


    }
}
