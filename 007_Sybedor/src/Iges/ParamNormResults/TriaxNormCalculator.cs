/*
 * Fits a straight line y = nn·x + mn by least squares to a list of points and derives mean c and
 * fi values from it. Then, for six confidence levels, it computes their standard deviations,
 * variation coefficients, safety ratios from SafetyStatistics.GetTAlpha, and the resulting
 * calculated c and fi. Calculate runs the mean step first and fills the level values only when it
 * succeeds, and each level call writes into its own slots of the two ShiftNormatives. The results
 * are wrapped in ShiftNormResult objects even when nothing could be computed.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Common.Utils;

namespace Sybedor.Iges.ParamNormResults
{
    internal sealed class TriaxNormCalculator
    {
        public void Calculate(out ShiftNormResult cResult,
                              out ShiftNormResult fiResult,
                              IList<Point2D> pSigmaList)
        {
            var cParam = new ShiftNormatives();
            var fiParam = new ShiftNormatives();

            double? nn = null;
            double? mn = null;
            double delta = 0;

            // The mean values go straight into the NormativeValue of cParam and fiParam through
            // ref, and CalculateParams skips a level if either one stayed null.
            if (CalculateMeanParams(ref delta, ref cParam.NormativeValue, ref fiParam.NormativeValue, ref nn, ref mn, pSigmaList))
            {
                CalculateParams(NormParam.Value085, delta, ref cParam, ref fiParam, nn, mn, pSigmaList);
                CalculateParams(NormParam.Value090, delta, ref cParam, ref fiParam, nn, mn, pSigmaList);
                CalculateParams(NormParam.Value095, delta, ref cParam, ref fiParam, nn, mn, pSigmaList);
                CalculateParams(NormParam.Value0975, delta, ref cParam, ref fiParam, nn, mn, pSigmaList);
                CalculateParams(NormParam.Value098, delta, ref cParam, ref fiParam, nn, mn, pSigmaList);
                CalculateParams(NormParam.Value099, delta, ref cParam, ref fiParam, nn, mn, pSigmaList);
            }

            cResult = new ShiftNormResult(cParam);
            fiResult = new ShiftNormResult(fiParam);
        }

        /// <summary>
        /// Example: points (1,3), (2,5) and (3,7) give n = 3, Σx = 6, Σx² = 14, Σy = 15, Σxy = 34,
        /// delta = 6, mn = 1 and nn = 2, which is the line y = 2x + 1. Then c = 1/(2√2) ≈ 0.354 and
        /// fi = atan(1/(2√2)) ≈ 19.47°. A null or empty list returns false and leaves the outputs
        /// untouched.
        /// </summary>
        private bool CalculateMeanParams(ref double delta, ref double? c, ref double? fi, ref double? nn, ref double? mn, IList<Point2D> pTauList)
        {
            if (pTauList == null)
            {
                return false;
            }

            int n = 0;
            double a = 0;
            double sumX = 0;
            double sumY = 0;
            double sumXY = 0;

            foreach (Point2D p in pTauList)
            {
                n++;
                sumX += p.X;
                a += Math.Pow(p.X, 2);
                sumY += p.Y;
                sumXY += p.X * p.Y;
            }
            if (n == 0)
            {
                return false;
            }

            delta = n * a - Math.Pow(sumX, 2);
            mn = (1 / delta) * (sumY * a - sumX * sumXY);
            nn = (1 / delta) * (n * sumXY - sumY * sumX);

            // c becomes null when the intercept is within 1e-7 of zero, and fi does when the slope
            // is; (N − 1)/(2√N) equals tan fi when N = tan²(45° + fi/2), and the angle is
            // converted from radians to degrees.
            double? y1m = !MathUtils.Equals(mn, 0, 1e-7) ? mn / (2 * Math.Pow(nn.Value, 0.5)) : null;
            c = y1m;

            double? y2m = !MathUtils.Equals(nn, 0, 1e-7) ? (nn - 1) / (2 * Math.Pow(nn.Value, 0.5)) : null;

            double? sin2FiMean = y2m;

            double? fipr = sin2FiMean.HasValue ? Math.Atan(sin2FiMean.Value) * 180 / Math.PI : (double?)null;

            fi = fipr;

            return true;
        }

        private void CalculateParams(NormParam igeNormParam, double delta, ref ShiftNormatives cparam, ref ShiftNormatives fiparam, double? nn, double? mn, IList<Point2D> pTauList)
        {
            if (pTauList == null || !nn.HasValue || !mn.HasValue || !cparam.NormativeValue.HasValue || !fiparam.NormativeValue.HasValue)
            {
                return;
            }

            // ss is the residual sum of squares about the fitted line. sigma divides it by n − 2
            // degrees of freedom, sigmac and sigmafi are the standard errors of the intercept and
            // the slope, and dividing those by mn and nn gives the variation coefficients.
            int n = 0;
            double a = 0;
            double ss = 0;

            foreach (Point2D p in pTauList)
            {
                ss += Math.Pow(p.X * nn.Value + mn.Value - p.Y, 2);
                a += Math.Pow(p.X, 2);
                n++;
            }

            if (n == 0)
            {
                return;
            }

            var sigma = Math.Sqrt(1d / (n - 2) * ss);
            double sigmac = sigma * Math.Sqrt(1d / delta * a);
            double sigmafi = sigma * Math.Sqrt(n / delta);

            double sigmacs = sigmac / mn.Value;
            double sigmafis = sigmafi / nn.Value;

            int countKoeff = n - 2;

            // tk stays 0 when GetTAlpha returns null, which makes both safety ratios 1 and the
            // calculated values equal to the means. Otherwise a ratio is 1/(1 − tk·v): with tk = 2
            // and v = 0.1 it is 1.25, so mn is divided by 1.25, that is, multiplied by 0.8.
            double tk = 0;
            var getTk = SafetyStatistics.GetTAlpha(countKoeff, GetAlpha(igeNormParam));
            if (getTk != null)
            {
                tk = getTk.Value;
            }
            double safetyCCof = tk * sigmacs;
            double safetyFiCof = tk * sigmafis;
            double divAc = 1 / (1 - safetyCCof);
            double divAfi = 1 / (1 - safetyFiCof);

            double calcc = mn.Value / divAc;
            double calcfi = nn.Value / divAfi;

            // The stored c for the level is the reduced intercept divided by 2√N of the reduced
            // slope, and fi comes from the reduced slope as in the mean step, in degrees.
            double sigmaTanFi = calcc / (2 * Math.Sqrt(calcfi));

            double calcTanFi = Math.Atan((calcfi - 1) / (2 * Math.Sqrt(calcfi)));
            calcTanFi = 180 * calcTanFi / Math.PI;

            // Count, standard deviation and variation coefficient do not depend on the level, so
            // each call writes the same values again.
            cparam.Count = fiparam.Count = n;

            cparam.StandardDeviation = sigmac;
            cparam.VariationCoefficient = sigmacs;

            fiparam.StandardDeviation = sigmafi;
            fiparam.VariationCoefficient = sigmafis;

            SetCalcSafetyValue(igeNormParam, sigmaTanFi, calcTanFi, divAc, divAfi, ref cparam, ref fiparam);
        }

        /// <summary>
        /// Any level not listed falls back to A085.
        /// </summary>
        private SafetyStatistics.Alpha GetAlpha(NormParam param)
        {
            if (param == NormParam.Value085)
            {
                return SafetyStatistics.Alpha.A085;
            }
            if (param == NormParam.Value090)
            {
                return SafetyStatistics.Alpha.A090;
            }
            if (param == NormParam.Value095)
            {
                return SafetyStatistics.Alpha.A095;
            }
            if (param == NormParam.Value0975)
            {
                return SafetyStatistics.Alpha.A0975;
            }
            if (param == NormParam.Value098)
            {
                return SafetyStatistics.Alpha.A098;
            }
            if (param == NormParam.Value099)
            {
                return SafetyStatistics.Alpha.A099;
            }

            return SafetyStatistics.Alpha.A085;
        }

        /// <summary>
        /// Each level writes only its own pair of slots, and a level that matches none of the
        /// branches writes nothing.
        /// </summary>
        private void SetCalcSafetyValue(NormParam param, double cValue, double fiValue, double safetyCValue, double safetyFiValue, ref ShiftNormatives c, ref ShiftNormatives fi)
        {
            if (param == NormParam.Value085)
            {
                c.Calculated085 = cValue;
                fi.Calculated085 = fiValue;
                c.SafetyRatio085 = safetyCValue;
                fi.SafetyRatio085 = safetyFiValue;
            }
            if (param == NormParam.Value090)
            {
                c.Calculated090 = cValue;
                fi.Calculated090 = fiValue;
                c.SafetyRatio090 = safetyCValue;
                fi.SafetyRatio090 = safetyFiValue;
            }
            if (param == NormParam.Value095)
            {
                c.Calculated095 = cValue;
                fi.Calculated095 = fiValue;
                c.SafetyRatio095 = safetyCValue;
                fi.SafetyRatio095 = safetyFiValue;
            }
            if (param == NormParam.Value0975)
            {
                c.Calculated0975 = cValue;
                fi.Calculated0975 = fiValue;
                c.SafetyRatio0975 = safetyCValue;
                fi.SafetyRatio0975 = safetyFiValue;
            }
            if (param == NormParam.Value098)
            {
                c.Calculated098 = cValue;
                fi.Calculated098 = fiValue;
                c.SafetyRatio098 = safetyCValue;
                fi.SafetyRatio098 = safetyFiValue;
            }
            if (param == NormParam.Value099)
            {
                c.Calculated099 = cValue;
                fi.Calculated099 = fiValue;
                c.SafetyRatio099 = safetyCValue;
                fi.SafetyRatio099 = safetyFiValue;
            }
        }
    }
}
