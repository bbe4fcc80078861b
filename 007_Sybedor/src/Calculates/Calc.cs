/*
 * Turns laboratory measurements of soil samples into derived values. Every input is a nullable
 * double, and C# lifted operators do two things with it: a null makes any comparison false and any
 * arithmetic result null. So missing data ends as null, and inputs that fail a check also return
 * null, rather than throwing. Results chain: E feeds Id, Wsat and Sr, Wsat feeds Psat and Ilsat,
 * and Ip feeds Il and Ilsat. Several members pass their work to shared calculator singletons.
 * KeCalculation and KfiCalculation each build one bilinear-interpolation table over mt and kfr and
 * clamp out-of-range inputs to its edges.
 */
using System;
using Common.Utils;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Experiments.GranAnalysis.Wadm;
using Sybedor.Iges;
using Sybedor.RockySoilsCatalog;
using Sybedor.Soils;

namespace Sybedor.Calculates
{
    public static class Calc
    {

        #region Баланс

        /// <summary>
        /// Ratio of water mass to dry mass. For example, weight 30, dryWeight 25 and buksaWeight 10
        /// give (30-25)/(25-10) = 0.333. A null argument slips past the guard because its
        /// comparisons are false, and it then yields null through the arithmetic.
        /// </summary>
        public static double? W(double? weight, double? dryWeight, double? buksaWeight)
        {
            // The masses must be positive and strictly decreasing from weight to dryWeight to
            // buksaWeight, so both the numerator and the denominator are positive.
            if (weight <= 0 || dryWeight <= 0 || buksaWeight <= 0 || weight <= dryWeight || dryWeight <= buksaWeight)
            {
                return null;
            }

            var tmp = weight - dryWeight;
            var tmp2 = dryWeight - buksaWeight;

            if (tmp == null || tmp2 == null)
            {
                return null;
            }
            return tmp / tmp2;
        }

        #endregion

        #region Баланс после испытаний

        /// <summary>
        /// Scales the soil mass after the test by (1 + naturalWaterContent) and divides it by the
        /// soil mass before the test, then subtracts 1. For example, ring 50, before 150, after 160
        /// and water content 0.2 give 110*1.2/100 - 1 = 0.32.
        /// </summary>
        public static double? WAfterTest(double? ringWeight, double? weigthBefore, double? weigthAfter,
            double? naturalWaterContent)
        {
            if (ringWeight <= 0 || weigthBefore <= 0 || weigthAfter <= 0 || weigthAfter <= ringWeight ||
                weigthBefore <= ringWeight)
            {
                return null;
            }

            var tmp = weigthAfter - ringWeight;

            if (tmp == null)
            {
                return null;
            }

            // naturalWaterContent is not part of the guard above, so a null value is caught only
            // here.
            var tmp2 = 1 + naturalWaterContent;

            if (tmp2 == null)
            {
                return null;
            }

            var tmp3 = tmp * tmp2;

            var tmp4 = weigthBefore - ringWeight;

            if (tmp3 == null || tmp4 == null)
            {
                return null;
            }

            var tmp5 = tmp3 / tmp4;

            if (tmp5 == null)
            {
                return null;
            }

            var res = tmp5 - 1;

            // A net loss that makes the ratio fall below 1 gives a negative result, which is
            // reported as null instead of a value.
            return res < 0 ? null : res;
        }

        #endregion

        #region Набухание в процессе сушки

        /// <summary>
        /// Same ratio as W, but taken with the ring as the tare. For example, ring 50, wet 170 and
        /// dry 150 give 20/100 = 0.2. The HasValue checks make any null input return null.
        /// </summary>
        public static double? WAfterSwellWithDrying(double? ringWeight, double? ringWithWetSoilWeight,
            double? ringWithDrySoilWeight)
        {
            if (ringWeight.HasValue && ringWithWetSoilWeight.HasValue && ringWithDrySoilWeight.HasValue &&
                ringWithWetSoilWeight > ringWithDrySoilWeight && ringWithDrySoilWeight > ringWeight)
            {
                var tmp = ringWithWetSoilWeight - ringWithDrySoilWeight;
                var tmp1 = ringWithDrySoilWeight - ringWeight;

                if (tmp != null && tmp1 != null)
                {
                    return tmp / tmp1;
                }
            }

            return null;
        }

        #endregion

        #region Плотность

        /// <summary>
        /// Net mass over volume: tare 20, weight 220 and volume 100 give 2.0. A tare of zero is
        /// accepted, but the volume must be positive.
        /// </summary>
        public static double? Density(double? tareWeight, double? weight, double? tareVolume)
        {
            if (tareWeight >= 0 && weight > 0 && tareVolume > 0 && weight > tareWeight)
            {
                var tmp = weight - tareWeight;

                if (tmp != null)
                {
                    return tmp / tareVolume;
                }
            }

            return null;
        }

        #endregion

        #region Число пластичности

        /// <summary>
        /// wl 0.4 and wp 0.25 give 0.15. A negative difference returns null, and a null input
        /// returns null through the lifted subtraction.
        /// </summary>
        public static double? Ip(double? wl, double? wp)
        {
            var ip = wl - wp;

            return ip < 0 ? null : ip;
        }

        #endregion

        #region Показатель текучести

        /// <summary>
        /// w 0.3, wp 0.25 and ip 0.15 give 0.333. A zero, negative or null ip returns null, which
        /// rules out division by zero.
        /// </summary>
        public static double? Il(double? w, double? wp, double? ip)
        {
            if (ip > 0)
            {
                var tmp = w - wp;

                return tmp / ip;
            }

            return null;
        }

        #endregion

        #region Плотность при образовании

        /// <summary>
        /// Overload chosen by parameter count. Averages the two densities when both are positive,
        /// for example 1.9 and 2.0 give 1.95. Otherwise it falls back to whichever one is positive,
        /// and returns null when neither is.
        /// </summary>
        public static double? Density(double? ringDensity, double? paraphineDensity)
        {
            if (ringDensity > 0 && paraphineDensity > 0)
            {
                return (ringDensity + paraphineDensity) / 2.0;
            }

            if (ringDensity > 0)
            {
                return ringDensity;
            }

            if (paraphineDensity > 0)
            {
                return paraphineDensity;
            }

            return null;
        }

        #endregion

        #region Плотность сухого грунта

        /// <summary>
        /// p 1.92 and w 0.2 give 1.92/1.2 = 1.6. Zero values are allowed, but a negative or null
        /// input returns null.
        /// </summary>
        public static double? DryDensity(double? w, double? p)
        {
            if (w >= 0 && p >= 0)
            {
                var tmp = 1 + w;

                return p / tmp;
            }

            return null;
        }

        #endregion

        #region Плотность

        /// <summary>
        /// e 0.6, emin 0.5 and emax 0.9 give 0.3/0.4 = 0.75. The guard requires e above zero, e no
        /// greater than emax, and emax greater than emin, which keeps the denominator positive.
        /// </summary>
        public static double? Id(double? e, double? emin, double? emax)
        {
            if (e == null || emin == null || emax == null || !MathUtils.GreaterZero(e.Value) ||
                !MathUtils.GreaterEqual(emax.Value, e.Value) || (emax - emin) <= 0)
            {
                return null;
            }

            return (emax - e) / (emax - emin);
        }

        #endregion

        #region Показатель пористости

        /// <summary>
        /// pd 1.6 and ps 2.7 give 1.1/1.6 = 0.6875. ps below pd is rejected first, and a positive
        /// pd is then required as the divisor.
        /// </summary>
        public static double? E(double? pd, double? ps)
        {
            if (ps < pd)
            {
                return null;
            }

            if (pd > 0)
            {
                var tmp = ps - pd;

                return tmp / pd;
            }

            return null;
        }

        #endregion

        #region Пористость

        /// <summary>
        /// Divides by ps rather than pd and returns a percentage: pd 1.6 and ps 2.7 give
        /// 1.1/2.7*100 = 40.74.
        /// </summary>
        public static double? N(double? pd, double? ps)
        {
            if (ps < pd)
            {
                return null;
            }

            if (ps > 0)
            {
                var tmp = ps - pd;

                return tmp / ps * 100;
            }

            return null;
        }

        #endregion

        #region Wsat

        /// <summary>
        /// e 0.6875 and ps 2.7 give 0.2546. A zero ps, tested through the MathUtils equality
        /// helper, returns null instead of dividing.
        /// </summary>
        public static double? Wsat(double? e, double? ps)
        {
            if (e == null || ps == null || MathUtils.Equals(ps.Value, 0d))
            {
                return null;
            }

            return e / ps;
        }

        #endregion

        #region Psat

        /// <summary>
        /// There is no guard here; a null pd or wsat makes the result null. For example, 1.6 * (1 +
        /// 0.2546) = 2.007.
        /// </summary>
        public static double? Psat(double? pd, double? wsat)
        {
            return pd * (1 + wsat);
        }

        #endregion

        #region Ilsat

        /// <summary>
        /// Same formula as Il, with wsat in place of w.
        /// </summary>
        public static double? Ilsat(double? wsat, double? wp, double? ip)
        {
            if (ip > 0)
            {
                var tmp = wsat - wp;

                return tmp / ip;
            }

            return null;
        }

        #endregion

        #region Sr

        /// <summary>
        /// w 0.2, ps 2.7 and e 0.6875 give 0.54/0.6875 = 0.785. e must be positive and both w and
        /// ps non-negative.
        /// </summary>
        public static double? Sr(double? w, double? ps, double? e)
        {
            if (e > 0)
            {
                if (w < 0)
                {
                    return null;
                }

                if (ps < 0)
                {
                    return null;
                }

                var tmp = w * ps;

                return tmp / e;
            }

            return null;
        }

        #endregion

        #region Mk

        /// <summary>
        /// Passes the call to the MkCalculator singleton; useSp22133302011 is forwarded unchanged
        /// and defaults to true.
        /// </summary>
        public static double? Mk(SoilClassification.Types.DispersiveSoil.Types type, double? e, double? il, bool useSp22133302011 = true)
        {
            return MkCalculator.Instance.Mk(type, e, il, useSp22133302011);
        }

        #endregion

        #region R0

        public static double? CalcR0(SoilClassificationObj classificationObj, GeneticIndex genIndex, double? il,
            double? e,
            double? sr, double? pd, double? ir)
        {
            return ResistanceCalculator.Instance.CalcR0(classificationObj, genIndex, il, e, sr, pd, ir);
        }

        #endregion

        #region R0 с поправкой на скорость и угол действия

        public static double? CalcPressureR(
            SoilClassificationObj classificationObj,
            FoundationType foundationType,
            double? ii,
            double? soilTemp,
            double? dSal,
            double? ir,
            double? pillDepth)
        {
            return ResistanceCalculator.Instance.CalcPressureR(classificationObj, foundationType, ii, soilTemp, dSal, ir,
                pillDepth);
        }

        #endregion

        #region R0ConditionalR0 Справочный

        /// <summary>
        /// The singleton takes its arguments in a different order (e, ip, il) from this method's
        /// (il, e, ip), so keep this mapping if either signature changes.
        /// </summary>
        public static double? ContiditionalR0(SoilClassificationObj classificationObj, double? il, double? e, double? ip)
        {
            return ResistanceCalculator.Instance.ConditionalR0(classificationObj, e, ip, il);
        }


        #endregion

        #region Wadm

        public static double? Wadm(WadmExperiment.B12SoilType type, double? mb, double? wOpt)
        {
            return WadmCalculator.Instance.Wadm(type, mb, wOpt);
        }

        #endregion

        #region RckyClassifer

        /// <summary>
        /// Returns null when kd is null; otherwise the conversion is Kd's own Rc.
        /// </summary>
        public static double? Rc(double? r, Kd kd)
        {
            return kd?.Rc(r);
        }

        /// <summary>
        /// rcW 40 and rc 50 give 0.8. A negative rcW, or a zero, negative or null rc, returns null.
        /// </summary>
        public static double? Ksof(double? rcW, double? rc)
        {
            if (rcW < 0)
            {
                return null;
            }

            if (rc > 0)
            {
                return rcW / rc;
            }

            return null;
        }

        #endregion

        #region ГостCaO

        /// <summary>
        /// Matches caCo3 and caMgCo32 against six paired bands and returns the first name whose two
        /// ranges both contain the inputs. For example, 96 and 3 give the first name, while 96 and
        /// 10 fit no pair and return null.
        /// </summary>
        public static string LimeDolomiteType(double? caCo3, double? caMgCo32)
        {
            if (!caCo3.HasValue)
            {
                return null;
            }

            if (!caMgCo32.HasValue)
            {
                return null;
            }

            // The bands share their boundaries, so which band a boundary value such as 95 falls
            // into depends on the half-open range helper.
            if (MathUtils.RangeLeftOpenedRightClosed(caCo3, 95, 100) &&
                MathUtils.RangeLeftOpenedRightClosed(caMgCo32, 0, 5))
            {
                return "Известняк";
            }

            if (MathUtils.RangeLeftOpenedRightClosed(caCo3, 75, 95) &&
                MathUtils.RangeLeftOpenedRightClosed(caMgCo32, 5, 25))
            {
                return "Известняк доломитистый";
            }

            if (MathUtils.RangeLeftOpenedRightClosed(caCo3, 50, 75) &&
                MathUtils.RangeLeftOpenedRightClosed(caMgCo32, 25, 50))
            {
                return "Известняк доломитовый";
            }

            if (MathUtils.RangeLeftOpenedRightClosed(caCo3, 25, 50) &&
                MathUtils.RangeLeftOpenedRightClosed(caMgCo32, 50, 75))
            {
                return "Доломит известковый";
            }

            if (MathUtils.RangeLeftOpenedRightClosed(caCo3, 5, 25) &&
                MathUtils.RangeLeftOpenedRightClosed(caMgCo32, 75, 95))
            {
                return "Доломит известковистый";
            }

            if (MathUtils.RangeLeftOpenedRightClosed(caCo3, 0, 5) &&
                MathUtils.RangeLeftOpenedRightClosed(caMgCo32, 95, 100))
            {
                return "Доломит";
            }

            return null;
        }

        #endregion
    }

    /// <summary>
    /// Lazily created singleton that holds one interpolation table of a coefficient over mt and
    /// kfr.
    /// </summary>
    public sealed class KeCalculation
    {
        #region instance

        private KeCalculation()
        {
            var mtGreaterbases = new[] { 0, 0.05, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 };

            var kfrGreaterBases = new[] { 0.1, 0.2, 0.3, 0.4 };

            // The 4 rows line up with the 4 kfr bases and the 8 columns with the 8 mt bases. The
            // kfr 0.1 row is all ones.
            var values = new[,]
            {
                { 1, 1, 1, 1, 1, 1, 1, 1 },
                { 0.88, 0.89, 0.9, 0.93, 0.95, 0.98, 1, 1 },
                { 0.76, 0.78, 0.81, 0.86, 0.91, 0.96, 0.98, 1 },
                { 0.64, 0.67, 0.71, 0.79, 0.86, 0.94, 0.96, 1 }
            };

            _interpolation = new BilinearInterpolation(mtGreaterbases, kfrGreaterBases, values);
        }

        public static KeCalculation Instance => LazyInstance.Value;
        private readonly BilinearInterpolation _interpolation;

        #endregion

        #region Ke

        /// <summary>
        /// In-range pairs are interpolated directly. An mt above 0.6 is clamped by recursing with
        /// 0.6, so mt 0.8 with kfr 0.5 first becomes mt 0.6, and then kfr is clamped to 0.4. A kfr
        /// below 0.1 but above zero is clamped to 0.1, and a kfr above 0.4 is clamped to 0.4.
        /// </summary>
        public double? KeGet(double? mt, double? kfr)
        {
            if (!mt.HasValue || !kfr.HasValue)
            {
                return null;
            }
            if (MathUtils.RangeLeftClosedRightClosed(mt.Value, 0, 0.6) &&
                MathUtils.RangeLeftClosedRightClosed(kfr.Value, 0.1, 0.4))
            {
                return _interpolation.GetValue(mt.Value, kfr.Value);
            }

            // Tested only after the in-range check, so it catches only a negative mt that fell
            // outside the table.
            if (mt < 0)
            {
                return null;
            }

            //выход за пределы mt
            if (mt > 0.6)
            {
                return KeGet(0.6, kfr);
            }

            //выход за пределы kfr
            if (MathUtils.RangeLeftOpenedRightClosed(kfr.Value, 0, 0.1))
            {
                return _interpolation.GetValue(mt.Value, 0.1);
            }

            if (kfr < 0)
            {
                return null;
            }
            if (kfr > 0.4)
            {
                return _interpolation.GetValue(mt.Value, 0.4);
            }
            return null;


        }
        
        #endregion

        /// <summary>
        /// Lazy&lt;T&gt; defaults to thread-safe creation, so the constructor runs at most once, on
        /// first access to Instance.
        /// </summary>
        private static readonly Lazy<KeCalculation> LazyInstance = new Lazy<KeCalculation>(() => new KeCalculation());
    }

    /// <summary>
    /// Singleton like KeCalculation, with a wider table: mt from 0 to 1 and kfr from 0 to 0.4.
    /// </summary>
    public sealed class KfiCalculation
    {
        #region instance

        private KfiCalculation()
        {
            var mtGreaterbases = new[] { 0, 0.05, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.8, 1.0 };

            var kfrGreaterBases = new[] { 0, 0.05, 0.1, 0.2, 0.3, 0.4 };

            // The 6 rows line up with the 6 kfr bases and the 10 columns with the 10 mt bases.
            var values = new[,]
            {
                { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
                { 0.94, 0.94, 0.95, 0.96, 0.96, 0.97, 0.98, 0.99, 1, 1 },
                { 0.87, 0.88, 0.89, 0.9, 0.92, 0.94, 0.96, 0.97, 0.98, 1 },
                { 0.77, 0.77, 0.78, 0.81, 0.83, 0.85, 0.87, 0.9, 0.94, 0.98 },
                { 0.63, 0.64, 0.66, 0.69, 0.72, 0.75, 0.77, 0.81, 0.86, 0.93 },
                { 0.52, 0.53, 0.54, 0.57, 0.61, 0.65, 0.67, 0.72, 0.78, 0.88 }
            };

            _interpolation = new BilinearInterpolation(mtGreaterbases, kfrGreaterBases, values);

        }

        public static KfiCalculation Instance => LazyInstance.Value;
        private readonly BilinearInterpolation _interpolation;

        #endregion

        #region Kfi

        /// <summary>
        /// In-range pairs are interpolated. An mt above 1 recurses with mt 1, so mt 1.5 with kfr
        /// 0.2 is read at (1, 0.2). A kfr above 0.4 is read at 0.4. A negative mt or kfr, or any
        /// null, returns null.
        /// </summary>
        public double? KfiGet(double? mt, double? kfr)
        {
            if (mt.HasValue && kfr.HasValue)
            {
                if (MathUtils.RangeLeftClosedRightClosed(mt.Value, 0, 1) &&
                    MathUtils.RangeLeftClosedRightClosed(kfr.Value, 0, 0.4))
                {
                    return _interpolation.GetValue(mt.Value, kfr.Value);
                }

                if (mt > 1)
                {
                    return KfiGet(1, kfr);
                }

                if (mt < 0)
                {
                    return null;
                }

                if (kfr > 0.4)
                {
                    return _interpolation.GetValue(mt.Value, 0.4);
                }

                if (kfr < 0)
                {
                    return null;
                }
            }

            return null;


        }



        #endregion

        private static readonly Lazy<KfiCalculation> LazyInstance = new Lazy<KfiCalculation>(() => new KfiCalculation());
    }

}
