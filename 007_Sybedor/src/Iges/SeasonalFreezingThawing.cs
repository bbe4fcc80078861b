/*
 * Supplies the inputs and results of a seasonal freezing and thawing depth calculation for one
 * Ige, choosing for each property between normative values, values stored on the Ige and fixed
 * defaults, by the Ige's SeasonalFreezingThawingCalcType. Under NormativeCalc, input getters read
 * the Ige's Normatives or the project's ClimateSettings and write the value back onto the Ige.
 * Under ManualCalc, getters return the stored values. Derived properties such as Df, T0, Q and Dth
 * are recomputed on every read with nullable arithmetic, so one null input gives a null result.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Common;
using Common.Data;
using Common.EnumExtensions;
using Sybedor.Calculates;
using Math = System.Math;

namespace Sybedor.Iges
{
    /// <summary>
    /// Расчеты для сезонного промерзания/оттаивания
    /// </summary>
    public sealed class SeasonalFreezingThawing
    {
        /// <summary>
        /// The Ige whose fields hold every value; this class keeps no state of its own, so two
        /// instances over the same Ige see and change the same values.
        /// </summary>
        private readonly Ige _parentIge;

        /// <summary>
        /// Расчеты для сезонного промерзания/оттаивания
        /// </summary>
        public SeasonalFreezingThawing(Ige ige)
        {
            _parentIge = ige;
        }

        /// <summary>
        /// Read on every property access, so changing the type on the Ige switches every getter at
        /// once without rebuilding this object.
        /// </summary>
        private CalcTypes CalcType => _parentIge.SeasonalFreezingThawingCalcType;

        /// <summary>
        /// Тип расчета - введенный вручную результат
        /// </summary>
        public bool IsManualResult => CalcType == CalcTypes.ManualResult;

        /// <summary>
        /// Тип расчета - ручной (с последующим ручным вводом исходных значений)
        /// </summary>
        public bool IsManualCalc => CalcType == CalcTypes.ManualCalc;

        /// <summary>
        /// Тип расчета - нормативный расчет
        /// </summary>
        public bool IsNormativeCalc => CalcType == CalcTypes.NormativeCalc;

        /// <summary>
        /// Температура мерзлого грунта, Град. С (t_б)
        /// </summary>
        public double? TbFrozen
        {
            get
            {
                // Each input getter here follows this pattern. NormativeCalc fetches the normative
                // mean, stores it on the Ige and returns it, so a later switch to ManualCalc
                // starts from the last normative value. ManualCalc returns the stored value. Any
                // other value, such as ManualResult, yields null.
                switch (CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.TbFrozen = this.GetNormativeValue(global::Common.Data.SoilProbeParams.tb_soil_frozen);
                        return _parentIge.TbFrozen;

                    case CalcTypes.ManualCalc:
                        return _parentIge.TbFrozen;

                    default:
                        return null;
                }
            }
            // The setter stores the value whatever the calculation type, but under NormativeCalc
            // the next read overwrites it with the normative value.
            set => _parentIge.TbFrozen = value;
        }

        /// <summary>
        /// Теплопроводность мерзлого грунта, Вт / м*°С (l_f)
        /// </summary>
        public double? LambdaF
        { 
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.LambdaF = this.GetNormativeValue(global::Common.Data.SoilProbeParams.lambda_f_frozen);
                        return this._parentIge.LambdaF;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.LambdaF;

                    default:
                        return null;
                }
            }
            set => this._parentIge.LambdaF = value;
        }

        /// <summary>
        /// Теплопроводность талого грунта, Вт / м*°С (l_th)
        /// </summary>
        public double? LambdaTh
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.LambdaTh = this.GetNormativeValue(global::Common.Data.SoilProbeParams.lambda_th_frozen);
                        return this._parentIge.LambdaTh;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.LambdaTh;

                    default:
                        return null;
                }
            }
            set => this._parentIge.LambdaTh = value;
        }

        /// <summary>
        /// Объемная теплоемкость мерзлого грунта, Дж / м3*°С (с_f)
        /// </summary>
        public double? Cf
          {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.Cf = this.GetNormativeValue(global::Common.Data.SoilProbeParams.cf_frozen);
                        // The stored value is multiplied by 1,000,000 on read, while the setter
                        // stores its argument unscaled, so setting Cf to 2 reads back as
                        // 2,000,000. Every formula below reads the scaled value through this
                        // getter.
                        return this._parentIge.Cf * 1000000;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Cf * 1000000;

                    default:
                        return null;
                }
            }
            // Stores the unscaled figure; the getter applies the 1,000,000 factor on read.
            set => this._parentIge.Cf = value;
        }

        /// <summary>
        /// Объемная теплоемкость талого грунта, Дж / м3*°С (с_th)
        /// </summary>
        public double? Cth
        {
            get
            {
                switch (CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.Cth = this.GetNormativeValue(global::Common.Data.SoilProbeParams.cth_frozen);
                        // Same scaling as Cf: the stored figure is multiplied on read, not on
                        // write.
                        return this._parentIge.Cth * 1000000;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Cth * 1000000;

                    default:
                        return null;
                }
            }
            set => this._parentIge.Cth = value;
        }

        /// <summary>
        /// Влажность на границе раздела мерзлой и талой зон L,доли ед. (v)
        /// </summary>
        public double? Lnu
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.Lnu = this.GetNormativeValue(global::Common.Data.SoilProbeParams.lv_frozen);
                        return this._parentIge.Lnu;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Lnu;

                    default:
                        return null;
                }
            }
            set => this._parentIge.Lnu = value;
        }

        /// <summary>
        /// Среднемноголетняя отрицательная температура воздуха за зимний период, С
        /// </summary>
        public double? Tfm
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        // Climate-based inputs take their normative value from the project's
                        // ClimateSettings, reached through Model.Project on the Ige, instead of
                        // from the Ige's Normatives.
                        this._parentIge.Tfm = this._parentIge.Model.Project.ClimateSettings.MidNegativeT;
                        return this._parentIge.Tfm;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Tfm;

                    default:
                        return null;
                }
            }
            set => this._parentIge.Tfm = value;
        }

        /// <summary>
        /// Безразмерный корректирующий коэффициент, больший единицы, Md
        /// </summary>
        public double? Md
        {
            get
            {
                switch (this.CalcType)
                {
                    // Only ManualCalc reads Md from the Ige. NormativeCalc and ManualResult both
                    // get the constant 1.16, so a value set under those types is stored but not
                    // used until ManualCalc is chosen.
                    case CalcTypes.ManualCalc:
                        return this._parentIge.Md;

                    default:
                        return 1.16;
                }
            }
            set => this._parentIge.Md = value;
        }


        /// <summary>
        /// Продолжительность отрицательных значений температуры за холодный период года, ч
        /// </summary>
        public double? Timefm
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.Timefm = this._parentIge.Model.Project.ClimateSettings.PeriodNegativeT;
                        return this._parentIge.Timefm;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Timefm;

                    default:
                        return null;
                }
            }
            set => this._parentIge.Timefm = value;
        }

        /// <summary>
        /// Среднемноголетняя положительная температура воздуха за теплый период года, С
        /// </summary>
        public double? Tthm
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.Tthm = this._parentIge.Model.Project.ClimateSettings.MidPositiveT;
                        return this._parentIge.Tthm;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Tthm;

                    default:
                        return null;
                }
            }
            set => this._parentIge.Tthm = value;
        }

        /// <summary>
        /// Продолжительность положительной среднемесячной температуры воздуха за теплый период года, ч
        /// </summary>
        public double? Timethm
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.Timethm = this._parentIge.Model.Project.ClimateSettings.PeriodPositiveT;
                        return this._parentIge.Timethm;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Timethm;

                    default:
                        return null;
                }
            }
            set => this._parentIge.Timethm = value;
        }

        /// <summary>
        /// Норма глубины сезонного оттаивания грунта, м
        /// </summary>
        public double? Dthn
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.Dthn = this._parentIge.Model.Project.ClimateSettings.NormDepthSeasonThawing;
                        return this._parentIge.Dthn;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Dthn;

                    default:
                        return null;
                }
            }
            set => this._parentIge.Dthn = value;
        }

        /// <summary>
        /// Толщина снежного покрова в зимний период, м
        /// </summary>
        public double? Ds
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.Ds = this._parentIge.Model.Project.ClimateSettings.WinterHeightSnowCover;
                        return this._parentIge.Ds;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Ds;

                    default:
                        return null;
                }
            }
            set => this._parentIge.Ds = value;
        }

        /// <summary>
        /// Плотность снега, т/м3
        /// </summary>
        public double? Ros
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.NormativeCalc:
                        this._parentIge.Ros = this._parentIge.Model.Project.ClimateSettings.WinterDensitySnowCover;
                        return this._parentIge.Ros;

                    case CalcTypes.ManualCalc:
                        return this._parentIge.Ros;

                    default:
                        return null;
                }
            }
            set => this._parentIge.Ros = value;
        }

        /// <summary>
        /// Длительность полериода, равное 1 час, в с
        /// </summary>
        public double? Time1
        {
            get
            {
                switch (this.CalcType)
                {
                    // Time1, Time2 and TimeY follow the Md pattern: the stored value under
                    // ManualCalc, a constant otherwise.
                    case CalcTypes.ManualCalc:
                        return this._parentIge.Time1;

                    default:
                        return 3600;
                }
            }
            set => this._parentIge.Time1 = value;
        }

        /// <summary>
        /// Расчетная длительность Time2, в с
        /// </summary>
        public double? Time2
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.ManualCalc:
                        return this._parentIge.Time2;

                    default:
                        return 7500;
                }
            }
            set => this._parentIge.Time2 = value;
        }

        /// <summary>
        /// Продолжительность года, ч
        /// </summary>
        public double? TimeY
        {
            get
            {
                switch (this.CalcType)
                {
                    case CalcTypes.ManualCalc:
                        return this._parentIge.TimeY;

                    default:
                        // 365 days times 24 gives 8760 hours, with no leap-year handling.
                        return 365 * 24;
                }
            }
            set => this._parentIge.TimeY = value;
        }

        /// <summary>
        /// Вспомогательные расчеты
        /// </summary>
        public double? Q2
        {
            get
            {
                // Derived properties test only for ManualCalc. Under ManualResult they still
                // compute, but most of their inputs read as null, so the lifted arithmetic gives
                // null.
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Q2;

                double? v1, v2;

                v1 = this.Lnu;
                // Nullable multiplication: a null Cf leaves v2 null, and then v1 - v2 is null too.
                v2 = 0.5 * this.Cf;
                v2 *= this.Tfm - this.TbFrozen;

                // Q2 = Lnu - 0.5 * Cf * (Tfm - TbFrozen). When Tfm is below TbFrozen the
                // subtracted term is negative, so Q2 rises above Lnu. For example, Lnu 100, Cf 2,
                // Tfm -10 and TbFrozen 0 give 100 - 0.5*2*(-10) = 110.
                return v1 - v2;
            }
            set => this._parentIge.Q2 = value;
        }

        /// <summary>
        /// Расчетная глубина сезонного промерзания грунтов, м
        /// </summary>
        public double? Df
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Df;

                double? v1;
                const double v5 = 2;

                // Df = sqrt(|2 * LambdaF * (TbFrozen - Tfm) * Timefm * 3600 / Q2|), where the 3600
                // turns the hour count Timefm into seconds. Example: LambdaF 1.5, TbFrozen 0, Tfm
                // -10, Timefm 2000 and Q2 1e8 give 3 * 10 * 2000 * 3600 / 1e8 = 2.16, whose root
                // is about 1.47.
                v1 = this.LambdaF * v5;
                v1 *= this.TbFrozen - this.Tfm;
                v1 *= this.Timefm;
                v1 *= 3600;
                v1 /= this.Q2;

                // Math.Abs keeps the root real whatever the sign of the quotient. A zero Q2 makes
                // the quotient infinite, or NaN when the numerator is also zero, and that passes
                // through the square root without an exception.
                return v1 == null ? null : (double?)Math.Sqrt(Math.Abs((double) v1));
            }
            set => this._parentIge.Df = value;
        }

        /// <summary>
        /// Нормативная глубина сезонного промерзания грунтов, м
        /// </summary>
        public double? Dfn
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Dfn;

                double? v1, v2, v3;

                // Dfn skips only ManualCalc. Under ManualResult it still computes from
                // ClimateSettings and the soil classification, so it can be non-null while the
                // other results are null.
                v1 = this._parentIge.Model.Project.ClimateSettings.SumNegativeT;
                if (v1 == null)
                    return null;

                v2 = this.D0;
                // A negative SumNegativeT makes Math.Sqrt return NaN rather than throw.
                v3 = Math.Sqrt((double)v1);

                // Dfn = D0 * sqrt(SumNegativeT). For example, D0 0.23 and a sum of 100 give 0.23 *
                // 10 = 2.3. A null D0, for a missing or unmatched classification, makes the result
                // null.
                return v2 * v3;
            }
            set => this._parentIge.Dfn = value;
        }

        /// <summary>
        /// Коэффициент, принимаемый равным для 
        /// суглинков и глин - 0,23; 
        /// супесей, песков пылеватых и мелких - 0,28; 
        /// песков гравелистых, крупных и средней крупности - 0,30; 
        /// крупнообломочных грунтов - 0,34 
        /// м0,5/°С0,5(D_0)
        /// </summary>
        private double? D0
        {
            get
            {
                // D0 is used only by Dfn. Like Dfn, it does not test for ManualResult, so it
                // derives its value from the classification under that type too.
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.D0;

                double? result = null;
                if (this._parentIge.Classification == null)
                    return null;

                // The sand grade property may be absent; then sand is null, and the sand != null
                // guards below skip the grade tests.
                Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade sand =
                        this._parentIge.Classification.GetProperty<Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade>();

                Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types dispersiveType =
                    this._parentIge.Classification.GetDispersiveType();

                // The branches are tried in order and the first match wins. In the second
                // condition, && binds tighter than ||, so it reads as SandyLoam or (a sand grade
                // of Fine or Silty). A soil that matches none of the four groups leaves result
                // null.
                if (new[]
                    {
                        Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Clay,
                        Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Loam
                    }.Contains(dispersiveType))
                    result = 0.23;
                else if (new[]
                             {
                                 Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.SandyLoam,
                             }.Contains(dispersiveType)
                         || sand != null && new[]
                                      {
                                          Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade.Properties
                                              .Fine,
                                          Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade.Properties
                                              .Silty,
                                      }.Contains(sand.Type))
                    result = 0.28;
                else if (sand != null && new[]
                                           {
                                               Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade
                                                   .Properties.Gravelly,
                                               Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade
                                                   .Properties.Large,
                                               Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils.SandByGrade
                                                   .Properties.MediumSize
                                           }.Contains(sand.Type))
                    result = 0.3;
                else if (new[]
                         {
                             Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Boulder,
                             Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Pebble,
                             Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Gravel,
                             Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Blocky,
                             Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Detrital,
                             Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Grussy
                         }.Contains(dispersiveType))
                    result = 0.34;

                // Example: a loam returns 0.23 at the first test. A sand graded MediumSize fails
                // the first two tests and gets 0.3.
                return result;
            }
            set => this._parentIge.D0 = value;
        }

        #region Методика расчета оттаивания под зданиями

        /// <summary>
        /// Температура оттаявшего грунта 24-ч суток, С, Tth_c
        /// </summary>
        public double? Tthc
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Tthc;

                double? v1;
                const double v2 = 1.4;

                v1 = this.Tthm;
                if (v1 == null)
                    return null;

                // Tthc = 1.4 * Tthm + 2.4; for Tthm 10 this is 16.4.
                return v2 * (double)v1 + 2.4;
            }
            set => this._parentIge.Tthc = value;
        }

        /// <summary>
        /// Приведенная продолжительность воздействия стендартых температур на поверхность грунта, Time_th_c
        /// </summary>
        public double? Timethc
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Timethc;
                
                double? v1;
                double? v2;

                const double m1 = 1.15;
                const double m2 = 0.1;

                // Timethc = 1.15 * Timethm + 0.1 * Time1. With the default Time1 of 3600 and
                // Timethm 2000, this is 2300 + 360 = 2660.
                v1 = this.Timethm;
                v1 *= m1;
                v2 = this.Time1;
                v2 *= m2;

                // The XOR returns null when exactly one part is null. When both are null the sum
                // below is null anyway, so any null part gives a null result.
                if (v1 == null ^ v2 == null)
                    return null;
                
                return v1 + v2;
            }
            set => this._parentIge.Timethc = value;
        }

        /// <summary>
        /// Коэффициент, учитывающий изменчивость теплоты фазового перехода в зависимости от льдистости грунтов, lambda_s
        /// </summary>
        public double? LambdaS
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.LambdaS;

                double? v1, v2;
                const double m1 = 0.18;
                const double m2 = 0.87;

                // LambdaS = Md * (0.18 + 0.87 * Ros). With the default Md 1.16 and Ros 0.3, the
                // bracket is 0.18 + 0.261 = 0.441, and times 1.16 it gives about 0.512.
                v1 = this.Md;
                v2 = m2 * this.Ros;
                v2 = m1 + v2;

                v1 *= v2;
                return v1;
            }
            set => this._parentIge.LambdaS = value;
        }

        /// <summary>
        /// Термическое сопротивление снежного покрова в зимний период, Rs
        /// </summary>
        public double? Rs
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Rs;

                double? result;

                result = this.Ds;
                // Rs = Ds / LambdaS. Continuing the LambdaS example, a snow depth Ds of 0.5 gives
                // about 0.98. A zero LambdaS gives an infinite result rather than an exception.
                result /= this.LambdaS;

                return result;
            }
            set => this._parentIge.Rs = value;
        }

        /// <summary>
        /// Температура грунта на поверхности, С, T0
        /// </summary>
        public double? T0
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.T0;

                double? v1, v2, v3, v4;

                // T0 = TbFrozen + ((Tfm - TbFrozen) * Timefm + Lnu * 0.00028 * Dthn * (Dthn / (2 *
                // LambdaF) + Rs)) / TimeY, built up term by term in v1 to v4. Because TimeY is
                // nullable, 1 / TimeY is null rather than an error when TimeY is null.
                v1 = 1 / this.TimeY;
                v2 = this.Tfm - this.TbFrozen;
                v2 *= this.Timefm;
                v3 = this.Lnu * 0.00028;
                v3 *= this.Dthn;

                v4 = this.Dthn / (2 * this.LambdaF) + this.Rs;

                v3 *= v4;

                v2 += v3;

                v1 *= v2;
                // Example: with Lnu 0 the second term vanishes. TbFrozen 0, Tfm -10, Timefm 4380
                // and TimeY 8760 then give 0 + (-10 * 4380) / 8760 = -5.
                v1 += this.TbFrozen;

                return v1;
            }
            set => this._parentIge.T0 = value;
        }

        /// <summary>
        /// Условная среднегодовая температура земляного сфунта на поверхности, С, MidT_u
        /// </summary>
        public double? MidT
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.MidT;

                double? v1, v2;

                // MidT = (T0 - TbFrozen) * (Timethc / Time1 - 0.22). With T0 -5, TbFrozen 0,
                // Timethc 2660 and Time1 3600: 2660/3600 is about 0.739, minus 0.22 gives 0.519,
                // and times -5 gives about -2.59.
                v1 = this.T0 - this.TbFrozen;
                v2 = this.Timethc / this.Time1 - 0.22;

                return v1 * v2;
            }
            set => this._parentIge.MidT = value;
        }

        /// <summary>
        ///	Теплофизический коэффициент, Km
        /// </summary>
        public double? Km
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Km;

                double? result;

                if (this._parentIge.Classification == null)
                    return null;

                // A soil classified as Sand gets Km 1 before MidT or Cf is read, so sand yields 1
                // even when those are null, including under ManualResult.
                if (this._parentIge.Classification.GetDispersiveType()
                    == Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Sand)
                    return 1;

                // Here result only tests MidT and Cf for null. Both getters run again in the KmGet
                // call, so under NormativeCalc the normative inputs are fetched and stored on the
                // Ige a second time.
                result = this.MidT;
                if (result != null)
                {
                    result = this.Cf;
                    if (result != null)
                        return Sybedor.Calculates.KmCalculation.Instance.KmGet(this.Cf, this.MidT);
                }

                return null;
            }
            set => this._parentIge.Km = value;
        }

        /// <summary>
        /// Вспомогательные расчеты
        /// </summary>
        public double? Q
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Q;
                double? a  = null;
                // The square root uses Cf in J and Timethc converted from hours to seconds. If any
                // factor is null, a stays null and so does Q.
                if (LambdaF != null && Cf != null && Timethc != null)
                    a = Math.Sqrt(LambdaF.Value*Cf.Value*(Timethc.Value * 3600));

                // This factor is (0.25 - Timethc / Time1) * (T0 - TbFrozen) * Km, and it is
                // multiplied by the root a above. When Timethc exceeds a quarter of Time1, the
                // first bracket turns negative.
                double? result = ((0.25-(this.Timethc/this.Time1))*(this.T0-this.TbFrozen)*this.Km);

                // Lifted multiplication: a null a makes Q null even when the factor is not.
                return result*a;
            }
            set => this._parentIge.Q = value;
        }

        /// <summary>
        /// Вспомогательные расчеты
        /// </summary>
        public double? Q1
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Q1;

                double? v1, v2, v3;

                v1 = this.Lnu;
                // Q1 = Lnu + (Timethc / Time2 - 0.1) * (Cth * (Tthc - TbFrozen) - Cf * (T0 -
                // TbFrozen)). With Time2 at its default of 7500 and Timethc 2660, the first
                // bracket is about 0.355 - 0.1 = 0.255.
                v2 = this.Timethc / this.Time2 - 0.1;
                v3 = this.Cth * (this.Tthc - this.TbFrozen);
                v3 -= this.Cf * (this.T0 - this.TbFrozen);
                v2 *= v3;

                v1 += v2;

                return v1;
            }
            set => this._parentIge.Q1 = value;
        }

        /// <summary>
        /// Расчетная глубина сезонного оттаивания грунта, м, Dth
        /// </summary>
        public double? Dth
        {
            get
            {
                if (this.CalcType == CalcTypes.ManualCalc)
                    return this._parentIge.Dth;

                double? v1 = null;
                double? v3 = null;

                // Q and Q1 are full getters, so each is recomputed on every mention here. Under
                // NormativeCalc every read also re-fetches and re-stores the normative inputs. A
                // zero Q1 makes v1 infinite rather than throwing.
                if (Q != null
                    && Q1 != null)
                    v1 = Q.Value / (2*Q1.Value);

                // Timethc is multiplied by 3600 here, as in Q, to convert hours to seconds.
                if (this.LambdaTh != null
                    && this.Tthc != null
                    && this.TbFrozen != null
                    && this.Timethc != null
                    && this.Q1 != null)
                    v3 = ((2 * this.LambdaTh.Value * (this.Tthc.Value - this.TbFrozen.Value)) * (this.Timethc.Value * 3600))/this.Q1.Value;

                // Returns the root with the plus sign of d² + 2*v1*d - v3 = 0, that is sqrt(v3 +
                // v1²) - v1. Example: v1 0.5 and v3 3 give sqrt(3.25) - 0.5, about 1.30. If either
                // part is null, the result is null.
                if (v3 != null
                    && v1 != null)
                    return Math.Sqrt(((double)(v3 + Math.Pow((double)v1, 2)))) - v1;

                return null;
            }
            set => this._parentIge.Dth = value;
        }

        #endregion

        /// <summary>
        /// Нормативное значение расчетного параметра из настроек расчета
        /// </summary>
        /// <returns></returns>
        private double? GetNormativeValue(global::Common.Data.SoilProbeParams probeParam)
        {
            // A parameter missing from Normatives gives null.
            return this._parentIge.Normatives[probeParam]?[global::Common.Data.NormParam.Mean];
        }

        /// <summary>
        /// Serialized by DataContract under the name SeasonalFreezingThawingCalcTypes with an empty
        /// namespace, and by XmlSerializer as the digit strings from XmlEnum. Renaming or
        /// renumbering a member changes its serialized form.
        /// </summary>
        [DataContract(Name = "SeasonalFreezingThawingCalcTypes", Namespace = "")]
        public enum CalcTypes
        {
            /// <summary>
            /// Each XmlEnum string matches the member's numeric value, and EnumDescription supplies
            /// its display text.
            /// </summary>
            [XmlEnum("0")]
            [EnumDescription("Расчет по нормативным значениям")]
            NormativeCalc = 0,

            [XmlEnum("1")]
            [EnumDescription("Расчет по значениям, введенным вручную")]
            ManualCalc = 1,

            [XmlEnum("2")]
            [EnumDescription("Результат вручную")]
            ManualResult = 2,
        }
    }
}
