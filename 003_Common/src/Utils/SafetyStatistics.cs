/*
 * Computes, for each Alpha level, a safety ratio and a reduced value from a sample's count, mean
 * and coefficient of variation. Initialize clears the caches and then stores k = count − 1, the
 * mean and cv/√count. SafetyRatio looks up a table coefficient for k and the level through
 * GetTAlpha, and CalculatedValue divides the mean by that ratio. Both results are memoized per
 * level until the next Initialize or Reset.
 */
using System;
using System.Collections.Generic;

namespace Common.Utils
{
    /// <summary>
    /// Методика основана на статье
    /// https://link.springer.com/chapter/10.1007%2F5-302-09277-8_8
    /// </summary>
    public sealed class SafetyStatistics
    {
        /// <summary>
        /// Each member's number is its column in AlphaTable and its slot in both cache arrays.
        /// </summary>
        public enum Alpha
        {
            A085 = 0,
            A090 = 1,
            A095 = 2,
            A0975 = 3,
            A098 = 4,
            A099 = 5,
        }

        /// <summary>
        /// Rows follow AlphaTableK and columns follow Alpha; GetTAlpha interpolates down one
        /// column.
        /// </summary>
        private static readonly double[,] AlphaTable =
        {
            {1.25, 1.64, 2.35, 3.18, 3.45, 4.54},
            {1.19, 1.53, 2.13, 2.78, 3.02, 3.75},
            {1.16, 1.48, 2.01, 2.57, 2.74, 3.36},
            {1.13, 1.44, 1.94, 2.45, 2.63, 3.14},
            {1.12, 1.41, 1.90, 2.37, 2.54, 3.00},
            {1.11, 1.40, 1.86, 2.31, 2.49, 2.90},
            {1.10, 1.38, 1.83, 2.26, 2.44, 2.82},
            {1.10, 1.37, 1.81, 2.23, 2.40, 2.76},
            {1.09, 1.36, 1.80, 2.20, 2.36, 2.72},
            {1.08, 1.36, 1.78, 2.18, 2.33, 2.68},
            {1.08, 1.35, 1.77, 2.16, 2.30, 2.65},
            {1.08, 1.34, 1.76, 2.15, 2.28, 2.62},
            {1.07, 1.34, 1.75, 2.13, 2.27, 2.60},
            {1.07, 1.34, 1.75, 2.12, 2.26, 2.58},
            {1.07, 1.33, 1.74, 2.11, 2.25, 2.57},
            {1.07, 1.33, 1.73, 2.10, 2.24, 2.55},
            {1.07, 1.33, 1.73, 2.09, 2.23, 2.54},
            {1.06, 1.32, 1.72, 2.09, 2.22, 2.53},
            {1.06, 1.32, 1.71, 2.06, 2.19, 2.49},
            {1.05, 1.31, 1.70, 2.04, 2.17, 2.46},
            {1.05, 1.30, 1.68, 2.02, 2.14, 2.42},
            {1.05, 1.30, 1.67, 2.00, 2.12, 2.39},
        };

        /// <summary>
        /// Must stay ascending, because the last entry is taken as the largest key for clamping.
        /// </summary>
        private static readonly int[] AlphaTableK = {3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 25, 30, 40, 60};

        private const int ArrayLength = 6;

        private readonly CachedDoubleValue[] _safetyRatios = new CachedDoubleValue[ArrayLength];
        private readonly CachedDoubleValue[] _calculatedValues = new CachedDoubleValue[ArrayLength];

        /// <summary>
        /// All three stay null until Initialize gets at least four items, and while null they block
        /// any computation.
        /// </summary>
        private int? _k;
        private double? _mean;
        private double? _cvDivSqrtCount;
        /// <summary>
        /// Set by Initialize and left alone by Reset; it selects 1 + δ or 1 − δ as the denominator.
        /// </summary>
        private bool _usePlusInSafetyRatioCalc;

        /// <summary>
        /// k below 3 gives null; k above 60 is clamped to 60, and values between keys are
        /// interpolated. Example: k=22, A095 gives 1.72 + 0.4*(1.71-1.72) ≈ 1.716.
        /// </summary>
        public static double? GetTAlpha(int k, Alpha alpha)
        {
            if (k < 3)
            {
                return null;
            }

            List<IPoint2D> points = new List<IPoint2D>();
            int ia = (int)alpha;
            int ik = 0;
            // After the loop ik equals the table length, so ik − 1 indexes the last key, 60.
            for (; ik < AlphaTableK.Length; ik++)
            {
                points.Add(new Point2D() {X = AlphaTableK[ik], Y = AlphaTable[ik, ia]});
            }

            if (k > AlphaTableK[ik - 1])
            {
                k = AlphaTableK[ik - 1];
            }

            // k now lies within the keys, so the result is an exact table value or an
            // interpolation between two rows.
            return LinearInterpolation.Calculate(points, k, true);
        }

        public double? SafetyRatio(Alpha alpha)
        {
            // Nothing is stored when a value can't be computed, so such calls try again each time.
            if (!_safetyRatios[(int)alpha].Cached)
            {
                if (_k != null && _cvDivSqrtCount != null)
                {
                    double? tAlpha = GetTAlpha(_k.Value, alpha);
                    double? deltaAlpha = tAlpha * _cvDivSqrtCount;
                    if (deltaAlpha != null)
                    {
                        // Example: count 4, cv 0.1 and A095 give t = 2.35 and δ = 2.35·0.1/2 =
                        // 0.1175; without plus, the ratio is 1/0.8825 ≈ 1.133.
                        double den = _usePlusInSafetyRatioCalc ? 1d + deltaAlpha.Value : 1d - deltaAlpha.Value;
                        if (MathUtils.IsNotZero(den))
                        {
                            _safetyRatios[(int)alpha].Value = 1/den;
                        }
                    }
                }
            }

            return _safetyRatios[(int)alpha].Value;
        }

        public double? CalculatedValue(Alpha alpha)
        {
            if (!_calculatedValues[(int)alpha].Cached && _mean != null)
            {
                double? safetyRatio = SafetyRatio(alpha);
                if (safetyRatio != null && MathUtils.IsNotZero(safetyRatio.Value))
                {
                    // With mean 100, the example ratio gives 100·0.8825 = 88.25.
                    _calculatedValues[(int)alpha].Value = _mean / safetyRatio;
                }
            }

            return _calculatedValues[(int)alpha].Value;
        }

        public void Reset()
        {
            for (int i = 0; i < ArrayLength; i++)
            {
                _safetyRatios[i].Clear();
                _calculatedValues[i].Clear();
            }

            _k = null;
            _mean = null;
            _cvDivSqrtCount = null;
        }

        public void Initialize(int count, double mean, double cv, bool usePlusInSafetyRatioCalc = false)
        {
            _usePlusInSafetyRatioCalc = usePlusInSafetyRatioCalc;
            // Reset runs after the flag is set and leaves it unchanged, so the flag survives even
            // when count is too small.
            Reset();

            if (count < 4) // минимум 3 спецификации + средняя
            {
                return;
            }

            // k is at least 3 here, so GetTAlpha never returns null for an initialized instance.
            _k = count - 1; // SafetyRaios считаются для спецификации
            _mean = mean;
            _cvDivSqrtCount = cv/Math.Sqrt(count);
        }
    }
}
