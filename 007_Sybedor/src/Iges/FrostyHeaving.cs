/*
 * Computes frost-heave characteristics of one engineering-geological element (Ige) from the mean
 * normative values of its soil probe parameters, its soil classification and the project's winter
 * temperature. Raw inputs such as W, Wl, Wp, Ip, Pd and the grain-size fractions are read through
 * GetNormativeValue. Derived values build on them in a chain: Wcr feeds Rf, the fractions feed
 * AverageDiameter and then D, and Rf or D feed the relative heave deformation Efh. The Ige's
 * FrostyHeavingCalcType selects one of four methods for Efh and Description, and Description maps
 * that method's Efh to a heave category string. Nothing is cached, so every read recomputes from
 * the Ige's current data.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Properties;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Types;


namespace Sybedor.Iges
{
    /// <summary>
    /// Read-only view over a single Ige; it holds no state of its own besides the parent reference
    /// and fixed lookup tables.
    /// </summary>
    public sealed class FrostyHeaving
    {
        /// <summary>
        /// Source of every input: normative values, classification, the calculation type and,
        /// through Model.Project, the climate settings.
        /// </summary>
        private readonly Ige _parentIge;

        #region Максимальное значение относительного пучения

        /// <summary>
        /// Category words returned by the GetDescription* methods; Description prefixes the chosen
        /// one with "Грунт ".
        /// </summary>
        private const string NotHeaving = "непучинистый";

        private const string PracticallyNotHeaving = "практически непучинистый";

        private const string SlightlyHeaving = "слабопучинистый";

        private const string MiddleHeaving = "среднепучинистый";

        private const string StronglyHeaving = "сильнопучинистый";

        private const string ExcessiveHeaving = "чрезмерно пучинистый";

        #endregion

        #region Константы пучинистости

        /// <summary>
        /// Shared tolerance for every range, zero and equality check in this class, so values
        /// within 1e-7 of a boundary are treated as on it.
        /// </summary>
        private const double Tolerance = 1e-07;

        /// <summary>
        /// k = g * e' (м/с)
        /// g = 981 cm/сек2
        /// e' = 1.88E-7 см2/(кг*с)
        /// 1 бар = 1000 кг/(м*с)
        /// e ->(e') = 1.88E-10
        /// k = E * 10^(-7) => E = 0.981 * 1.88E-10 * 10^7 = 0.000185 м2/(с*бар)
        /// 
        /// E = k * D^2 * E (бар-1)
        /// C = D^(-2) * 0.000185
        /// </summary>
        public const double K = 0.000185;

        /// <summary>
        /// Массив значений числа пластичности.
        /// </summary>
        private readonly LinearInterpolation _arrayIp = new LinearInterpolation(new double[]
        {
            0.03,
            0.05,
            0.07,
            0.09,
            0.11,
            0.13,
            0.15,
            0.17,
            0.19,
            0.21,
            0.23,
            0.25,
            0.27,
            0.29,
        });

        /// <summary>
        /// Массив значений наклона линии, в зависимости от числа пластичности.
        /// </summary>
        private readonly double[] _arraySlope =
        {
            0.7921,
            0.7609,
            0.7337,
            0.7381,
            0.7166,
            0.6793,
            0.6607,
            0.6532,
            0.637,
            0.6211,
            0.6002,
            0.578,
            0.5637,
            0.5489,
        };

        /// <summary>
        /// SpGuide counterpart of _arraySlope, indexed by the same 14 Ip nodes of _arrayIp; it must
        /// stay the same length.
        /// </summary>
        private readonly double[] _arraySlopebySp =
        {
            0.8281,
            0.7764,
            0.729,
            0.7015,
            0.6823,
            0.671,
            0.6518,
            0.647,
            0.6311,
            0.6199,
            0.6055,
            0.5915,
            0.5742,
            0.575
        };

        /// <summary>
        /// Массив значений пересечения линии с осью ординат, в зависимости от числа пластичности.
        /// </summary>
        private readonly double[] _arrayWcrIntercept =
        {
            0.7588,
            0.626,
            0.7301,
            1.5242,
            1.6832,
            1.4175,
            1.7083,
            2.3383,
            2.612,
            2.8325,
            2.8475,
            2.7994,
            3.0842,
            3.2786,
        };

        /// <summary>
        /// SpGuide counterpart of _arrayWcrIntercept, also paired index by index with the Ip nodes
        /// of _arrayIp.
        /// </summary>
        private readonly double[] _arrayWcrInterceptbySp =
        {
            1.5719,
            1.2484,
            0.6854,
            0.6319,
            0.8334,
            1.1327,
            1.1934,
            1.9183,
            2.1912,
            2.8282,
            3.0114,
            3.3898,
            3.3475,
            4.3796,
        };

        //Интерполяции по таблице 6.4 СП 22.13330
        private readonly LinearInterpolation[] _rfInterpolations =
        {
            new LinearInterpolation(new[]
            {
                0.0,
                0.14,
                0.49,
                0.98,
                1.69,
                100.0
            }),
            new LinearInterpolation(new[]
            {
                0.0,
                0.09,
                0.3,
                0.6,
                1.03,
                100.0
            }),
            new LinearInterpolation(new[]
            {
                0.0,
                0.1,
                0.35,
                0.71,
                1.22,
                100.0
            }),
            new LinearInterpolation(new[]
            {
                0.0,
                0.08,
                0.27,
                0.54,
                0.93,
                100.0
            }),
            new LinearInterpolation(new[]
            {
                0.0,
                0.07,
                0.23,
                0.46,
                0.79,
                100.0
            }),
            new LinearInterpolation(new[]
            {
                0.0,
                0.12,
                0.43,
                0.86,
                1.47,
                100.0
            })
        };

        /// <summary>
        /// Output values paired with the x nodes of each _rfInterpolations entry, so all six node
        /// arrays must keep six entries. These outputs equal the band edges used by the loamy
        /// branch of the description methods, so an Rf percentage that lands on a node lands on a
        /// category boundary.
        /// </summary>
        private readonly double[] _loamySoilEfhArray =
        {
            0.0,
            0.01,
            0.035,
            0.07,
            0.12,
            1.0
        };

        #endregion

        /// <summary>
        /// Only stores the reference; all values are computed lazily from it, so the element must
        /// be fully populated before properties are read.
        /// </summary>
        public FrostyHeaving(Ige ige)
        {
            _parentIge = ige;
        }

        #region Характеристики

        /// <summary>
        /// [W] – весовая влажность грунта, доли единиц;
        /// </summary>
        public double? W => GetNormativeValue(SoilProbeParams.PsSigNy);

        /// <summary>
        /// [Wl] – влажность грунта на границе текучести, доли единиц;
        /// </summary>
        public double? Wl => GetNormativeValue(SoilProbeParams.PsSigNyL);

        /// <summary>
        /// [Wp] – влажность грунта на границе раскатывания, доли единиц;
        /// </summary>
        public double? Wp => GetNormativeValue(SoilProbeParams.PsSigNyP);

        /// <summary>
        /// [Ip] – число пластичности
        /// </summary>
        public double? Ip => GetNormativeValue(SoilProbeParams.ip);

        /// <summary>
        /// [Wcr] – критическое значение влажности грунта ниже которого отсутствует пучение;
        /// </summary>
        public double? Wcr
        {
            // Uses Ip as the interpolation argument over _arrayIp and Wl (a fraction) scaled to
            // percent, then converts the result back to a fraction. Example for SnipGuide: at the
            // node Ip = 0.03 the tables give slope 0.7921 and intercept 0.7588; with Wl = 0.30
            // this is (0.7921 * 30 - 0.7588) / 100 = 0.230042.
            get
            {
                // Ip is limited to the span of the _arrayIp nodes (0.03 to 0.29), so interpolation
                // never runs outside the table.
                if (Ip != null && Ip.Value.RangeLeftClosedRightClosed(0.03, 0.29, Tolerance))
                {
                    if (Wl != null && Wl.Value.RangeLeftClosedRightClosed(0.14, 0.62, Tolerance))
                    {
                        // ParticularValues and Gost have no case here and leave Wcr null, which in
                        // turn makes Rf null for those types.
                        switch (_parentIge.FrostyHeavingCalcType)
                        {
                            case CalculationTypes.SnipGuide:
                            {
                                var slope = _arrayIp.Calculate(Ip.Value, _arraySlope);
                                var intercept = _arrayIp.Calculate(Ip.Value, _arrayWcrIntercept);
                                return (slope * Wl.Value * 100.0 - intercept) / 100.0;
                            }
                            case CalculationTypes.SpGuide:
                            {
                                var slopeByGost = _arrayIp.Calculate(Ip.Value, _arraySlopebySp);
                                var interceptBySp = _arrayIp.Calculate(Ip.Value, _arrayWcrInterceptbySp);
                                return (slopeByGost * Wl.Value * 100.0 - interceptBySp) / 100.0;
                            }
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// [Pd] – расчетное давление, кПа
        /// </summary>
        public double? Pd => GetNormativeValue(SoilProbeParams.pd);

        /// <summary>
        /// [Рд]/1.5
        /// </summary>
        public double? PdDivOneAndHalf =>
            Pd / 1.5;

        /// <summary>
        /// [M0] – безразмерная температура на поверхности земли, равная абсолютному значению
        /// температуры воздуха в наиболее холодный день с обеспеченностью 0,98, °C
        /// </summary>
        public double? M0 => _parentIge.Model.Project.ClimateSettings.AverageWinterTemperature is double temperature
            ? Math.Abs(temperature)
            : (double?) null;

        /// <summary>
        /// [Rf] – параметр вводится для характеристики грунтов полностью или частично утративших капиллярные свойства;
        /// </summary>
        public double? Rf
        {
            // Rf is the sum of a linear moisture term and a quadratic term in W - Wcr, scaled by a
            // pressure factor. Example for SnipGuide with W = 0.25, Wcr = 0.15, Wl = 0.30, Wp =
            // 0.18, M0 = 16, Pd = 1.5: 0.012 * 0.15 = 0.0018, 0.25 * 0.01 / (0.054 * 4) =
            // 0.011574, so Rf = 0.013374 and RfPercentage = 1.3374.
            get
            {
                // When Pd equals 1.5 within Tolerance, the factor is 1.0. Otherwise it is Pd/1.5,
                // which is null when Pd is null.
                var nuPress = MathUtils.Equals(Pd, 1.5, Tolerance) ? 1.0 : PdDivOneAndHalf;
                var m0 = M0;

                // All inputs are required for both methods, so Wsat must be present even for
                // SnipGuide and Wl even for SpGuide. M0 must be nonzero because its square root is
                // a divisor.
                if (W != null && Wsat != null && Wl != null && Wcr != null
                    && Wp != null
                    && m0 != null && m0.Value.IsNotZero(Tolerance)
                    && nuPress != null
                    && Pd != null)
                {
                    // Gost and ParticularValues fall out of the switch and get null.
                    switch (_parentIge.FrostyHeavingCalcType)
                    {
                        case CalculationTypes.SnipGuide:
                        {
                            var first = 0.012 * (W.Value - 0.1);
                            var second = W.Value * Math.Pow(W.Value - Wcr.Value, 2) / (Wl.Value * Wp.Value *
                                                                                        Math.Sqrt(m0.Value));

                            return (first + second) * nuPress;
                        }
                        case CalculationTypes.SpGuide:
                        {
                            var first = 0.012 * (W.Value - 0.1);
                            // Differs from the SnipGuide branch in two places: Wsat replaces Wl in
                            // the divisor, and the sum is scaled by 0.67 * Pd instead of nuPress.
                            var second = W.Value * Math.Pow(W.Value - Wcr.Value, 2) / (Wsat.Value * Wp.Value *
                                                                                        Math.Sqrt(m0.Value));
                            var third = 0.67 * Pd;

                            return (first + second) * third;
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// процентное значение Rf
        /// </summary>
        public double? RfPercentage => Rf * 100.0;

        /// <summary>
        /// [E] – относительная деформация пучения грунта, определяемая в опыте под действием нагрузки 0.02 МПа;
        /// </summary>
        public double? E => GetNormativeValue(SoilProbeParams.E);

        /// <summary>
        /// Ordered list of grain-size fractions from finest to coarsest; each tuple is the probe
        /// parameter holding the fraction's share, then its lower and upper size bound. The order
        /// matters because AverageDiameter treats the first fraction with a positive share
        /// specially.
        /// </summary>
        private static IEnumerable<Tuple<SoilProbeParams, double, double>> FractioonParams
        {
            get
            {
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw0001N7, 0.0001, 0.0001);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw0001N3, 0.0001, 0.0002);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw00020002N, 0.0002, 0.0005);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw0050N2, 0.0005, 0.001);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw0010N, 0.001, 0.005);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw0050N, 0.005, 0.01);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw0101N, 0.01, 0.025);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw0251N, 0.025, 0.05);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw0510N, 0.05, 0.1);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw210N, 0.1, 0.2);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw2520N, 0.2, 0.5);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw51020N, 0.5, 1.0);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw1020N, 1.0, 2.0);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw2040N, 2.0, 4.0);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw4060N, 4.0, 6.0);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw60100N, 6.0, 10.0);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw100N, 10.0, 20.0);
                yield return new Tuple<SoilProbeParams, double, double>(
                    SoilProbeParams.Gw200N, 20.0, 20.0);
            }
        }

        /// <summary>
        /// ср. диаметр
        /// </summary>
        public double? AverageDiameter
        {
            // Takes the reciprocal of the sum of share / representative size. The first fraction
            // with a positive share uses upper bound / 1.4 and every later one uses lower bound *
            // 1.4. Example: shares 0.5 in the 0.001–0.005 fraction and 0.5 in the 0.01–0.025
            // fraction give 0.5 / 0.0035714 + 0.5 / 0.014 = 140 + 35.714 = 175.714, so the
            // diameter is 0.005691.
            get
            {
                var minValueYet = false;
                double result = 0;
                foreach (var fractionParam in FractioonParams)
                {
                    var propValue = GetNormativeValue(fractionParam.Item1).UnitProportion();

                    // A null share fails the lifted comparison and is skipped like a zero share.
                    if (propValue > 0)
                    {
                        var param = fractionParam.Item2 * 1.4;

                        if (!minValueYet)
                        {
                            minValueYet = true;
                            param = fractionParam.Item3 / 1.4;
                        }

                        result += propValue.Value / param;
                    }
                }

                // Null when no fraction has a positive share, which avoids dividing by zero.
                return result > 0 ? 1 / result : (double?)null;
            }
        }

        /// <summary>
        /// [D] – коэффициент, зависящий от гранулометрического состава грунта;
        /// </summary>
        public double? D
        {
            // Divides K by the squared average diameter times E. Example: diameter 0.005691
            // (squared 3.2388e-5) and E = 2 give 0.000185 / 6.4776e-5 = 2.856.
            get
            {
                var E = this.E;
                var average = this.AverageDiameter;

                // Both divisor factors must be present and nonzero, otherwise D is null.
                if (E == null || !E.Value.IsNotZero(Tolerance) ||
                    average == null || !average.Value.IsNotZero(Tolerance))
                {
                    return null;
                }

                return K / (Math.Pow(average.Value, 2) * E.Value);
            }
        }

        /// <summary>
        /// Efh for SnipGuide. Loamy soils use an Rf-based table chosen by soil type, Ip and the
        /// combined share of two fractions; large soils and sand use D. Any other soil, or a loamy
        /// case that matches no range, yields null.
        /// </summary>
        private double? EfhBySnipGuide
        {
            get
            {
                var classif = _parentIge.Classification?.GetType<DispersiveSoil>();

                if (classif == null)
                {
                    return null;
                }

                if (classif.IsLoamySoil)
                {
                    // An N9 value above 0.9 returns 0.09 before Ip or Rf are checked, so that case
                    // needs neither.
                    var rfReocurrence = GetNormativeValue(SoilProbeParams.N9);

                    if (rfReocurrence != null && rfReocurrence.Value > 0.9)
                    {
                        return 0.09;
                    }

                    // Both Ip and Rf must exist to reach the type switch, even for the sandy-loam
                    // sub-range that only uses D.
                    if (Ip != null && RfPercentage != null)
                    {
                        // Missing fractions count as 0 here; the sum must fall in the range that
                        // opens above 50 and closes at 100 to select the alternative tables.
                        var percentage = (GetNormativeValue(SoilProbeParams.Gw0050N2) ?? 0.0) +
                                         (GetNormativeValue(SoilProbeParams.Gw0010N) ?? 0.0);
                        var isRfInAvailableDiapason = percentage.
                            RangeLeftOpenedRightClosed(50.0, 100.0, Tolerance);
                        var ipValue = Ip.Value;

                        switch (classif.Type)
                        {
                            case DispersiveSoil.Types.SandyLoam:
                                if (ipValue.RangeLeftClosedRightClosed(0.01, 0.02, Tolerance))
                                {
                                    return GetEfhByD();
                                }

                                // Sandy loam with Ip above 0.02 up to 0.07 uses table 1 when the
                                // fraction sum is in range, otherwise table 0; Ip outside both
                                // sandy-loam ranges breaks out and returns null.
                                if (ipValue.RangeLeftOpenedRightClosed(0.02, 0.07, Tolerance))
                                {
                                    return isRfInAvailableDiapason
                                        ? GetEfhByRf(_rfInterpolations[1])
                                        : GetEfhByRf(_rfInterpolations[0]);
                                }

                                break;
                            case DispersiveSoil.Types.Loam:
                            {
                                // For loam the fraction sum decides between two narrower Ip bands
                                // (tables 3 and 4) and one combined band (table 2); Ip at or below
                                // 0.07 or above 0.17 returns null.
                                if (isRfInAvailableDiapason)
                                {
                                    if (ipValue.RangeLeftOpenedRightClosed(0.07, 0.13, Tolerance))
                                    {
                                        return GetEfhByRf(_rfInterpolations[3]);
                                    }

                                    if (ipValue.RangeLeftOpenedRightClosed(0.13, 0.17, Tolerance))
                                    {
                                        return GetEfhByRf(_rfInterpolations[4]);
                                    }
                                }
                                else
                                {
                                    if (ipValue.RangeLeftOpenedRightClosed(0.07, 0.17, Tolerance))
                                    {
                                        return GetEfhByRf(_rfInterpolations[2]);
                                    }
                                }
                                break;
                            }
                            case DispersiveSoil.Types.Clay:
                                // Clay uses table 5 regardless of Ip and of the fraction sum.
                                return GetEfhByRf(_rfInterpolations[5]);
                        }
                    }
                }
                else if (classif.IsLargeSoil || classif.Type == DispersiveSoil.Types.Sand)
                {
                    return GetEfhByD();
                }

                return null;
            }
        }

        /// <summary>
        /// Interpolates the Rf percentage over the given node set with _loamySoilEfhArray as
        /// outputs. Example with table 0: Rf = 0.735 %, halfway between nodes 0.49 and 0.98, gives
        /// halfway between 0.035 and 0.07, that is 0.0525.
        /// </summary>
        private double? GetEfhByRf(LinearInterpolation rfInterpolation)
        {
            var rf = RfPercentage;
            // Percentages outside 0 to 100, the span of every node set, give null instead of being
            // interpolated.
            return rf == null || !rf.Value.RangeLeftClosedRightClosed(0.0, 100.0, Tolerance)
                ? (double?) null
                : rfInterpolation.Calculate(rf.Value, _loamySoilEfhArray);
        }

        /// <summary>
        /// Maps D to Efh in three bands: below 1 gives 0, from 1 to 5 interpolates from 0.01 to
        /// 0.034, above 5 stays at 0.034. Example: D = 2.856 gives 0.01 + (1.856 / 4) * 0.024 =
        /// 0.021136.
        /// </summary>
        private double? GetEfhByD()
        {
            var d = D;

            if (d == null)
            {
                return null;
            }

            if (d < 1.0)
            {
                return 0.0;
            }

            return d.Value.RangeLeftClosedRightClosed(1.0, 5.0, Tolerance)
                ? LinearInterpolation.Calculate(d.Value,
                    1.0, 0.01, 5.0, 0.034)
                : 0.034;
        }

        /// <summary>
        /// Efh for Gost. Loamy soils use probe parameter I, fine or silty sand uses N9, and large
        /// soils use the particle share from the LargeSoilAggregate classification, each mapped
        /// through threshold bands.
        /// </summary>
        private double? EfhByGost
        {
            get
            {
                var classif = _parentIge.Classification;
                var dispersive = classif?.GetType<DispersiveSoil>();

                if (dispersive == null)
                {
                    return null;
                }

                var rce = GetNormativeValue(SoilProbeParams.I);
                var percentage = GetNormativeValue(SoilProbeParams.N9);

                if (dispersive.IsLoamySoil && rce != null)
                {
                    return GetEfhByGost(rce.Value, 0.0, 0.25, 0.5);
                }

                if (dispersive.Type == DispersiveSoil.Types.Sand)
                {
                    var sand = classif.GetProperty<SandByGrade>();

                    // && binds tighter than ||, so this returns null when no SandByGrade exists or
                    // its grade is neither Fine nor Silty.
                    if (sand == null || sand.Type != SandByGrade.Properties.Fine &&
                        sand.Type != SandByGrade.Properties.Silty)
                    {
                        return null;
                    }

                    // With N9 missing, a sand does not return here and continues to the large-soil
                    // check.
                    if (percentage != null)
                    {
                        return GetEfhByGost(percentage.Value, 0.6, 0.8, 0.95);
                    }
                }

                // Large soils interpolate on the particle share: 10 or less gives 0, above 10 up
                // to 30 goes from 0.01 to 0.035, above 30 up to 50 goes from 0.035 to 0.1, and
                // anything above 50 ends as null.
                if (dispersive.IsLargeSoil)
                {
                    var largeSoilAggregate = classif.GetType<LargeSoilAggregate>();
                    var particles = largeSoilAggregate?.ParticlesOfSoil;

                    if (particles == null)
                    {
                        return null;
                    }

                    particles = largeSoilAggregate.ParticlesOfSoil;

                    var p = particles.Value;

                    if (p.LessEqual(10.0, Tolerance))
                    {
                        return 0.0;
                    }

                    var sand = classif.GetProperty<SandByGrade>();

                    // Unlike the sand branch, an absent SandByGrade passes here; only a present
                    // grade other than Fine or Silty returns null.
                    if (sand != null && sand.Type != SandByGrade.Properties.Fine &&
                        sand.Type != SandByGrade.Properties.Silty)
                    {
                        return null;
                    }

                    if (p.RangeLeftOpenedRightClosed(10.0, 30.0, Tolerance))
                    {
                        return LinearInterpolation.Calculate(p,
                            10.0, 0.01, 30.0, 0.035);
                    }

                    if (p.RangeLeftOpenedRightClosed(30.0, 50.0, Tolerance))
                    {
                        return LinearInterpolation.Calculate(p,
                            30.0, 0.035, 50.0, 0.1);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Shared band mapper: val at or below limit1 gives 0, the next band interpolates from 0.01
        /// to 0.035, the band up to limit3 interpolates from 0.035 to 0.1, and values above limit3
        /// give 0.1. Example with the loamy limits 0, 0.25, 0.5: val = 0.375 gives 0.035 + 0.5 *
        /// 0.065 = 0.0675.
        /// </summary>
        private static double? GetEfhByGost(double val, double limit1, double limit2, double limit3)
        {
            if (val.LessEqual(limit1, Tolerance))
            {
                return 0.0;
            }

            if (val.RangeLeftOpenedRightClosed(limit1, limit2, Tolerance))
            {
                return LinearInterpolation.Calculate(val,
                    limit1, 0.01, limit2, 0.035);
            }

            // Null is returned only if none of the checks holds.
            return val.RangeLeftOpenedRightClosed(limit2, limit3, Tolerance)
                ? LinearInterpolation.Calculate(val,
                    limit2, 0.035, limit3, 0.1)
                : val > limit3
                    ? 0.1
                    : (double?) null;
        }

        /// <summary>
        /// [Ps] – структурная прочность грунта в природном состоянии, МПа;
        /// </summary>
        public double? Ps => GetNormativeValue(SoilProbeParams.Cby);

        /// <summary>
        /// [Wsat] – весовая влажность грунта при полном водонасыщении, доли единиц
        /// </summary>
        public double? Wsat => GetNormativeValue(SoilProbeParams.wsat);

        /// <summary>
        /// Efh for SpGuide; follows the same branch structure as EfhBySnipGuide but, for loamy
        /// soils, divides the Rf percentage by a constant per case instead of using the
        /// interpolation tables. It has no N9 shortcut.
        /// </summary>
        public double? EfhbySp
        {
            get
            {
                var classif = _parentIge.Classification?.GetType<DispersiveSoil>();

                if (classif == null)
                {
                    return null;
                }

                if (classif.IsLoamySoil)
                {
                    if (Ip != null && RfPercentage != null)
                    {
                        var ipValue = Ip.Value;
                        var percentage = (GetNormativeValue(SoilProbeParams.Gw0050N2) ?? 0.0) +
                                         (GetNormativeValue(SoilProbeParams.Gw0010N) ?? 0.0);
                        var isRfInAvailableDiapason = percentage.
                            RangeLeftOpenedRightClosed(50.0, 100.0, Tolerance);

                        switch (classif.Type)
                        {
                            case DispersiveSoil.Types.SandyLoam:
                                if (ipValue.RangeLeftClosedRightClosed(0.01, 0.02, Tolerance))
                                {
                                    return GetEfhByD();
                                }

                                // Example: RfPercentage = 1.3374 in the out-of-range fraction case
                                // gives 1.3374 / 14.004 = 0.0955.
                                if (ipValue.RangeLeftOpenedRightClosed(0.02, 0.07, Tolerance))
                                {
                                    // ReSharper disable PossibleInvalidOperationException
                                    return isRfInAvailableDiapason
                                        ? RfPercentage.Value / 8.5473
                                        : RfPercentage.Value / 14.004;
                                    // ReSharper restore PossibleInvalidOperationException
                                }

                                break;
                            case DispersiveSoil.Types.Loam:
                            {
                                if (isRfInAvailableDiapason)
                                {
                                    if (ipValue.RangeLeftOpenedRightClosed(0.07, 0.13, Tolerance))
                                    {
                                        return RfPercentage.Value / 7.7605;
                                    }

                                    if (ipValue.RangeLeftOpenedRightClosed(0.13, 0.17, Tolerance))
                                    {
                                        return RfPercentage.Value / 6.664;
                                    }
                                }
                                else
                                {
                                    if (ipValue.RangeLeftOpenedRightClosed(0.07, 0.17, Tolerance))
                                    {
                                        return RfPercentage.Value / 10.081;
                                    }
                                }
                                break;
                            }
                            case DispersiveSoil.Types.Clay:
                                // Clay ignores Ip and the fraction sum; Example: 1.3374 / 12.319 =
                                // 0.108565, which the SP description places in the StronglyHeaving
                                // band.
                                return RfPercentage.Value / 12.319;
                        }
                    }
                }
                else if (classif.IsLargeSoil || classif.Type == DispersiveSoil.Types.Sand)
                {
                    return GetEfhByD();
                }

                return null;
            }
        }

        /// <summary>
        /// [Efh] – относительная деформация морозного пучения грунта, доли единиц;
        /// </summary>
        public double? Efh
        {
            get
            {
                // Selects the Efh method by the element's calculation type; ParticularValues reads
                // the measured EFalling value directly, and unknown types give null.
                switch (_parentIge.FrostyHeavingCalcType)
                {
                    case CalculationTypes.SnipGuide:
                        return EfhBySnipGuide;
                    case CalculationTypes.ParticularValues:
                        // ReSharper disable once ArrangeThisQualifier
                        return this.GetNormativeValue(SoilProbeParams.EFalling);
                    case CalculationTypes.Gost:
                        return EfhByGost;
                    case CalculationTypes.SpGuide:
                        return EfhbySp;
                    default:
                        return null;
                }
            }
        }

        public string Description
        {
            get
            {
                // Stays null for any calculation type without a case, which makes the result null.
                var text = (string) null;

                switch (_parentIge.FrostyHeavingCalcType)
                {
                    case CalculationTypes.SpGuide:
                        text = GetDescriptionBySpGuide();
                        break;
                    case CalculationTypes.SnipGuide:
                        text = GetDescriptionBySnipGuide();
                        break;
                    case CalculationTypes.ParticularValues:
                        // ParticularValues does not band a number; it takes the description of the
                        // SoilByEfn property already attached to the classification.
                        var efhParam = _parentIge.Classification?.GetProperty<SoilByEfn>();
                        if (efhParam != null)
                        {
                            text = SoilClassificationHelper.GetDescription(efhParam.Type);
                        }
                        break;
                    case CalculationTypes.Gost:
                        text = GetDescriptionByGost();
                        break;
                }

                // Empty and null texts both yield null, so callers never get the bare prefix.
                return !string.IsNullOrEmpty(text) ? "Грунт " + text : null;
            }
        }

        /// <summary>
        /// Recomputes the classification and EfhbySp, then bands the value. Loamy soils use five
        /// bands up to 1, so a value above 1 or below 0 gives null. Large soils and sand get only
        /// two categories, depending on whether the value is above zero.
        /// </summary>
        private string GetDescriptionBySpGuide()
        {
            var classif = _parentIge.Classification?.GetType<DispersiveSoil>();
            var eb = EfhbySp;

            if (classif != null && eb != null)
            {
                var ebValue = eb.Value;

                if (classif.IsLoamySoil)
                {
                    if (ebValue.RangeLeftClosedRightClosed(0, 0.01, Tolerance))
                    {
                        return PracticallyNotHeaving;
                    }

                    if (ebValue.RangeLeftOpenedRightClosed(0.01, 0.035, Tolerance))
                    {
                        return SlightlyHeaving;
                    }

                    if (ebValue.RangeLeftOpenedRightClosed(0.035, 0.07, Tolerance))
                    {
                        return MiddleHeaving;
                    }

                    if (ebValue.RangeLeftOpenedRightClosed(0.07, 0.12, Tolerance))
                    {
                        return StronglyHeaving;
                    }

                    if (ebValue.RangeLeftOpenedRightClosed(0.12, 1, Tolerance))
                    {
                        return ExcessiveHeaving;
                    }
                }
                else if (classif.IsLargeSoil || classif.Type == DispersiveSoil.Types.Sand)
                {
                    // Any positive value, for example the 0.01 that GetEfhByD returns at D = 1,
                    // reads as SlightlyHeaving; 0 reads as NotHeaving.
                    return ebValue.GreaterZero(Tolerance) ? SlightlyHeaving : NotHeaving;
                }
            }

            return null;
        }

        /// <summary>
        /// Same banding as GetDescriptionBySpGuide but applied to EfhBySnipGuide; its fixed 0.09
        /// for N9 above 0.9 falls in the StronglyHeaving band.
        /// </summary>
        private string GetDescriptionBySnipGuide()
        {
            var classif = _parentIge.Classification?.GetType<DispersiveSoil>();
            var eb = EfhBySnipGuide;

            if (classif != null && eb != null)
            {
                var ebValue = eb.Value;

                if (classif.IsLoamySoil)
                {
                    if (ebValue.RangeLeftClosedRightClosed(0, 0.01, Tolerance))
                    {
                        return PracticallyNotHeaving;
                    }

                    if (ebValue.RangeLeftOpenedRightClosed(0.01, 0.035, Tolerance))
                    {
                        return SlightlyHeaving;
                    }

                    if (ebValue.RangeLeftOpenedRightClosed(0.035, 0.07, Tolerance))
                    {
                        return MiddleHeaving;
                    }

                    if (ebValue.RangeLeftOpenedRightClosed(0.07, 0.12, Tolerance))
                    {
                        return StronglyHeaving;
                    }

                    if (ebValue.RangeLeftOpenedRightClosed(0.12, 1, Tolerance))
                    {
                        return ExcessiveHeaving;
                    }
                }
                else if (classif.IsLargeSoil || classif.Type == DispersiveSoil.Types.Sand)
                {
                    return ebValue.GreaterZero(Tolerance) ? SlightlyHeaving : NotHeaving;
                }
            }

            return null;
        }

        /// <summary>
        /// Bands EfhByGost with Gost-specific edges: 0 is PracticallyNotHeaving, 0.01 to 0.035 is
        /// SlightlyHeaving, strictly between 0.035 and 0.1 is MiddleHeaving, and exactly 0.1 is
        /// StronglyHeaving.
        /// </summary>
        private string GetDescriptionByGost()
        {
            var efh = EfhByGost;

            if (efh == null)
            {
                return null;
            }

            if (MathUtils.Equals(efh, 0.0, Tolerance))
            {
                return PracticallyNotHeaving;
            }

            var value = efh.Value;

            // A positive value below 0.01 matches none of these bands and yields null.
            if (value.RangeLeftClosedRightClosed(0.01, 0.035, Tolerance))
            {
                return SlightlyHeaving;
            }

            if (value.RangeLeftOpenedRightOpened(0.035, 0.1, Tolerance))
            {
                return MiddleHeaving;
            }

            // 0.1 is the ceiling GetEfhByGost returns for every value above limit3, so all such
            // inputs end up StronglyHeaving.
            return MathUtils.Equals(efh, 0.1, Tolerance) ? StronglyHeaving : null;
        }

        /// <summary>
        /// Normative value by type NormType.Probe
        /// </summary>
        private double? GetNormativeValue(SoilProbeParams probeParam)
            => _parentIge.Normatives[probeParam]?[NormParam.Mean];

        #endregion

        /// <summary>
        /// XmlType and XmlEnum fix the serialized names, so members can be renamed without changing
        /// stored data, but the XmlEnum strings must stay stable for saved projects to load.
        /// </summary>
        [XmlType("FrostyHeavingCalcTypes")]
        public enum CalculationTypes
        {
            /// <summary>
            /// Selects the Rf-table path in EfhBySnipGuide and the first slope and intercept tables
            /// in Wcr.
            /// </summary>
            [EnumDescription("Пособие к СНиП 2.02.01-83")]
            [XmlEnum("SnipGuide")]
            SnipGuide,

            /// <summary>
            /// Uses the measured EFalling value and the SoilByEfn classification instead of any
            /// computation.
            /// </summary>
            [EnumDescription("Частные значения опытов")]
            [XmlEnum("ParticularValues")]
            ParticularValues,

            /// <summary>
            /// Selects the threshold-band path in EfhByGost and GetDescriptionByGost; Wcr and Rf
            /// are null under this type.
            /// </summary>
            [EnumDescription("ГОСТ 25100-95")]
            [XmlEnum("Gost")]
            Gost,

            /// <summary>
            /// Serialized as "Sp" rather than the member name; selects the SP tables in Wcr, the
            /// Wsat and Pd variant of Rf, and the divisor path in EfhbySp.
            /// </summary>
            [EnumDescription("СП 22.13330")]
            [XmlEnum("Sp")]
            SpGuide
        }
    }
}
