/*
 * Fits a line Y = tanFi·X + c through a list of points by least squares and derives normative and
 * calculated values for c, fi and tanFi. Calculate first gets the fitted coefficients and the
 * determinant delta. Only if that succeeds does it run the per-level step for each of six Alpha
 * levels, each filling one Calculated and one SafetyRatio slot in all three ShiftNormatives. The
 * three mutable stores are shared through these steps and then wrapped in ShiftNormResult objects
 * that expose them through an indexer.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Common.Utils;

namespace Sybedor.Iges.ParamNormResults
{
    /// <summary>
    /// Plain mutable store filled field by field by the calculator; any field it does not reach
    /// stays null.
    /// </summary>
    internal sealed class ShiftNormatives
    {
        public double? NormativeValue;
        public double? Max;
        public double? Min;
        public double? Count;
        public double? StandardDeviation;
        public double? VariationCoefficient;
        public double? Calculated085;
        public double? Calculated090;
        public double? Calculated095;
        public double? Calculated0975;
        public double? Calculated098;
        public double? Calculated099;
        public double? SafetyRatio085;
        public double? SafetyRatio090;
        public double? SafetyRatio095;
        public double? SafetyRatio0975;
        public double? SafetyRatio098;
        public double? SafetyRatio099;
    }

    internal sealed class ShiftNormResult : IParamNormResult
    {
        private readonly ShiftNormatives _normatives;

        public ShiftNormResult(ShiftNormatives normatives)
        {
            _normatives = normatives;
        }

        /// <summary>
        /// Maps each statistic to a field, with Mean reading NormativeValue; statistics without a
        /// field, such as R2, give null.
        /// </summary>
        public double? this[NormParam param]
        {
            get
            {
                switch (param)
                {
                    case NormParam.Mean:
                        return _normatives.NormativeValue;
                    case NormParam.Max:
                        return _normatives.Max;
                    case NormParam.Min:
                        return _normatives.Min;
                    case NormParam.Count:
                        return _normatives.Count;
                    case NormParam.StandardDeviation:
                        return _normatives.StandardDeviation;
                    case NormParam.VariationCoefficient:
                        return _normatives.VariationCoefficient;
                    case NormParam.Calculated_0_85:
                        return _normatives.Calculated085;
                    case NormParam.SafetyRatio_0_85:
                        return _normatives.SafetyRatio085;
                    case NormParam.Calculated_0_90:
                        return _normatives.Calculated090;
                    case NormParam.SafetyRatio_0_90:
                        return _normatives.SafetyRatio090;
                    case NormParam.Calculated_0_95:
                        return _normatives.Calculated095;
                    case NormParam.SafetyRatio_0_95:
                        return _normatives.SafetyRatio095;
                    case NormParam.Calculated_0_975:
                        return _normatives.Calculated0975;
                    case NormParam.SafetyRatio_0_975:
                        return _normatives.SafetyRatio0975;
                    case NormParam.Calculated_0_98:
                        return _normatives.Calculated098;
                    case NormParam.SafetyRatio_0_98:
                        return _normatives.SafetyRatio098;
                    case NormParam.Calculated_0_99:
                        return _normatives.Calculated099;
                    case NormParam.SafetyRatio_0_99:
                        return _normatives.SafetyRatio099;
                    default:
                        return null;
                }
            }
            set
            {
                // Only Max and Min can be written, and writes to any other statistic are ignored.
                // The write changes the ShiftNormatives object this result wraps.
                switch (param)
                {
                    case NormParam.Max:
                        _normatives.Max = value;
                        break;
                    case NormParam.Min:
                        _normatives.Min = value;
                        break;
                }
            }
        }
    }

    internal sealed class ShiftNormCalculator
    {
        /// <summary>
        /// The out results are always assigned. When the fit fails, every field of all three is
        /// null.
        /// </summary>
        public void Calculate(
            out ShiftNormResult cResult,
            out ShiftNormResult fiResult,
            out ShiftNormResult tanFiResult,
            IList<Point2D> pTauList)
        {
            ShiftNormatives cparam = new ShiftNormatives();
            ShiftNormatives fiparam = new ShiftNormatives();
            ShiftNormatives tanfiparam = new ShiftNormatives();

            // delta is computed once by the fit and reused for every Alpha level.
            double delta = 0.0;

            // The three NormativeValue fields are passed by ref, so the fit writes the
            // coefficients straight into the shared stores.
            if (CalculateMeanShiftParams(
                ref delta,
                ref cparam.NormativeValue,
                ref fiparam.NormativeValue,
                ref tanfiparam.NormativeValue,
                pTauList))
            {
                // Each call repeats the residual pass and rewrites Count, standard deviation and
                // variation coefficient with the same values; only the level-specific slots
                // differ.
                CalculateShiftParams(NormParam.Calculated_0_85, delta, ref cparam, ref fiparam, ref tanfiparam, pTauList);
                CalculateShiftParams(NormParam.Calculated_0_90, delta, ref cparam, ref fiparam, ref tanfiparam, pTauList);
                CalculateShiftParams(NormParam.Calculated_0_95, delta, ref cparam, ref fiparam, ref tanfiparam, pTauList);
                CalculateShiftParams(NormParam.Calculated_0_975, delta, ref cparam, ref fiparam, ref tanfiparam, pTauList);
                CalculateShiftParams(NormParam.Calculated_0_98, delta, ref cparam, ref fiparam, ref tanfiparam, pTauList);
                CalculateShiftParams(NormParam.Calculated_0_99, delta, ref cparam, ref fiparam, ref tanfiparam, pTauList);
            }

            cResult = new ShiftNormResult(cparam);
            fiResult = new ShiftNormResult(fiparam);
            tanFiResult = new ShiftNormResult(tanfiparam);
        }

        /// <summary>
        /// Solves the normal equations of the least-squares line: delta = n·ΣX² − (ΣX)², c =
        /// (ΣY·ΣX² − ΣX·ΣXY)/delta and tanFi = (n·ΣXY − ΣY·ΣX)/delta. For points (1,2), (2,3),
        /// (3,5): n = 3, ΣX = 6, ΣX² = 14, ΣY = 10 and ΣXY = 23. That gives delta = 6, c = 1/3,
        /// tanFi = 1.5 and fi ≈ 56.31 degrees.
        /// </summary>
        private bool CalculateMeanShiftParams(
            ref double delta,
            ref double? c,
            ref double? fi,
            ref double? tanFi,
            IList<Point2D> pTauList)
        {
            // A null or empty list returns false and leaves the ref values untouched, so Calculate
            // skips the per-level step.
            if (pTauList == null)
                return false;

            int n = 0;

            double sX2 = 0; // Сумма xi2
            double sXY = 0; // Сумма xиyи
            double sX = 0; // Сумма xi
            double sY = 0; // Сумма yi

            foreach (var item in pTauList)
            {
                n += 1;
                sX += item.X;
                sX2 += Math.Pow(item.X, 2);
                sY += item.Y;
                sXY += item.X * item.Y;
            }

            if (n == 0)
                return false;

            delta = n * sX2 - Math.Pow(sX, 2);

            double cValue = (1.0 / delta) * (sY * sX2 - sX * sXY);
            // A coefficient judged equal to zero by MathUtils.Equals becomes null, which makes
            // CalculateShiftParams return early for every level.
            c = MathUtils.Equals(cValue, 0.0) ? null : (double?)cValue;

            double tanFiValue = (1.0 / delta) * (n * sXY - sY * sX);
            tanFi = MathUtils.Equals(tanFiValue, 0.0) ? null : (double?)tanFiValue;

            // fi is the slope's angle converted from radians to degrees.
            double fiValue = (Math.Atan(tanFiValue) / (Math.PI / 180.0));
            fi = MathUtils.Equals(fiValue, 0.0) ? null : (double?)fiValue;
            return true;
        }

        /// <summary>
        /// Turns the spread of the fit into a calculated value and factor for the Alpha level
        /// chosen by igeNormParam. It needs all three normative values; if any is null it changes
        /// nothing.
        /// </summary>
        private void CalculateShiftParams(
            NormParam igeNormParam,
            double delta,
            ref ShiftNormatives cparam,
            ref ShiftNormatives fiparam,
            ref ShiftNormatives tanfiparam,
            IList<Point2D> pTauList)
        {
            if (pTauList == null ||
                !tanfiparam.NormativeValue.HasValue ||
                !cparam.NormativeValue.HasValue ||
                !fiparam.NormativeValue.HasValue)
                return;

            int n = 0;
            double m = 0;
            double sumShifResidual2 = 0;

            foreach (var item in pTauList)
            {
                sumShifResidual2 += Math.Pow((item.X * tanfiparam.NormativeValue.Value + cparam.NormativeValue.Value - item.Y), 2);
                m += Math.Pow(item.X, 2);
                n += 1;
            }

            if (n == 0)
                return;

            // Snt is the residual standard deviation with n − 2 degrees of freedom for the two
            // fitted coefficients. In the example, residuals −1/6, 1/3 and −1/6 square-sum to 1/6,
            // so Snt ≈ 0.408 and sc ≈ 0.408·√(14/6) ≈ 0.624. Likewise stanFi ≈ 0.408·√(3/6) ≈
            // 0.289, vc ≈ 1.87 and vtanFi ≈ 0.192.
            double Snt = Math.Sqrt((1.0 / (n - 2)) * sumShifResidual2);
            double sc = Snt * Math.Sqrt((1.0 / delta) * m);
            double stanFi = Snt * Math.Sqrt(n / delta);
            double vc = sc / cparam.NormativeValue.Value;
            double vtanFi = stanFi / tanfiparam.NormativeValue.Value;

            // The tAlpha coefficient is looked up for n − 2 degrees of freedom. When the lookup
            // gives no value, tAlpha stays 0, both factors below equal 1 and the calculated values
            // equal the normative ones.
            int tAlphaN = n - 2;
            double tAlpha = 0.0;
            var tAlphaNValue = SafetyStatistics.GetTAlpha(tAlphaN, GetAlpha(igeNormParam));
            if (tAlphaNValue.HasValue)
                tAlpha = tAlphaNValue.Value;

            double radVc = tAlpha* vc;
            double radtanFi = tAlpha * vtanFi;

            // Factor 1/(1 − tAlpha·V); the calculated value is the normative value divided by it.
            // For tAlpha·V = 0.2 the factor is 1.25, so c = 0.4 becomes 0.32.
            double c = (1.0 / (1.0 - radVc));
            double tanFi = (1.0 / (1.0 - radtanFi));

            double cSafety = cparam.NormativeValue.Value / c;
            double tanFiSafety = tanfiparam.NormativeValue.Value / tanFi;

            // Calculated fi is taken from the calculated tanFi, not from a spread of fi itself.
            double fiSafety = Math.Atan(tanFiSafety) / (Math.PI / 180.0);

            cparam.Count = fiparam.Count = tanfiparam.Count = n;
            cparam.StandardDeviation = sc;
            cparam.VariationCoefficient = vc;
            // fi reuses the tanFi standard deviation and variation coefficient.
            fiparam.StandardDeviation = stanFi;
            fiparam.VariationCoefficient = vtanFi;
            tanfiparam.StandardDeviation = stanFi;
            tanfiparam.VariationCoefficient = vtanFi;

            // cSafety, fiSafety and tanFiSafety land in the Calculated slots and the factors c and
            // tanFi in the SafetyRatio slots, matching how SetCalcSafetyValue uses its arguments.
            SetCalcSafetyValue(igeNormParam, cSafety, fiSafety, tanFiSafety, c, tanFi, ref cparam, ref fiparam, ref tanfiparam);
        }

        /// <summary>
        /// Maps a Calculated_x parameter to its Alpha level; any other parameter falls back to
        /// A085.
        /// </summary>
        private SafetyStatistics.Alpha GetAlpha(NormParam param)
        {
            if (param == NormParam.Calculated_0_85)
                return SafetyStatistics.Alpha.A085;
            if (param == NormParam.Calculated_0_90)
                return SafetyStatistics.Alpha.A090;
            if (param == NormParam.Calculated_0_95)
                return SafetyStatistics.Alpha.A095;
            if (param == NormParam.Calculated_0_975)
                return SafetyStatistics.Alpha.A0975;
            if (param == NormParam.Calculated_0_98)
                return SafetyStatistics.Alpha.A098;
            if (param == NormParam.Calculated_0_99)
                return SafetyStatistics.Alpha.A099;

            return SafetyStatistics.Alpha.A085;
        }

        /// <summary>
        /// Writes one level's results: the three values go into the Calculated fields and the two
        /// factors into SafetyRatio, with fi sharing the tanFi factor. A parameter that is not a
        /// Calculated_x case writes nothing.
        /// </summary>
        private void SetCalcSafetyValue(
            NormParam param,
            double cValue, double fiValue, double tanFiValue,
            double safetyCValue, double safetyTanFiValue,
            ref ShiftNormatives c, ref ShiftNormatives fi, ref ShiftNormatives tanfi)
        {
            if (param == NormParam.Calculated_0_85)
            {
                c.Calculated085 = cValue;
                fi.Calculated085 = fiValue;
                tanfi.Calculated085 = tanFiValue;

                c.SafetyRatio085 = safetyCValue;
                fi.SafetyRatio085 = safetyTanFiValue;
                tanfi.SafetyRatio085 = safetyTanFiValue;
            }
            else if (param == NormParam.Calculated_0_90)
            {
                c.Calculated090 = cValue;
                fi.Calculated090 = fiValue;
                tanfi.Calculated090 = tanFiValue;

                c.SafetyRatio090 = safetyCValue;
                fi.SafetyRatio090 = safetyTanFiValue;
                tanfi.SafetyRatio090 = safetyTanFiValue;
            }
            else if (param == NormParam.Calculated_0_95)
            {
                c.Calculated095 = cValue;
                fi.Calculated095 = fiValue;
                tanfi.Calculated095 = tanFiValue;

                c.SafetyRatio095 = safetyCValue;
                fi.SafetyRatio095 = safetyTanFiValue;
                tanfi.SafetyRatio095 = safetyTanFiValue;
            }
            else if (param == NormParam.Calculated_0_975)
            {
                c.Calculated0975 = cValue;
                fi.Calculated0975 = fiValue;
                tanfi.Calculated0975 = tanFiValue;

                c.SafetyRatio0975 = safetyCValue;
                fi.SafetyRatio0975 = safetyTanFiValue;
                tanfi.SafetyRatio0975 = safetyTanFiValue;
            }
            else if (param == NormParam.Calculated_0_98)
            {
                c.Calculated098 = cValue;
                fi.Calculated098 = fiValue;
                tanfi.Calculated098 = tanFiValue;

                c.SafetyRatio098 = safetyCValue;
                fi.SafetyRatio098 = safetyTanFiValue;
                tanfi.SafetyRatio098 = safetyTanFiValue;
            }
            else if (param == NormParam.Calculated_0_99)
            {
                c.Calculated099 = cValue;
                fi.Calculated099 = fiValue;
                tanfi.Calculated099 = tanFiValue;

                c.SafetyRatio099 = safetyCValue;
                fi.SafetyRatio099 = safetyTanFiValue;
                tanfi.SafetyRatio099 = safetyTanFiValue;
            }
        }
    }
}
