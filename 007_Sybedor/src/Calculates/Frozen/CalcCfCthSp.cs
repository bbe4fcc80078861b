using Common.Utils;
using Sybedor.Logs;
using Sybedor.Probes;
using Sybedor.Experiments;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.Frozen
{
    /// <summary>
    /// Класс считает коэффициенты теплоемкости (талого и мерзлого грунта), для СП 25.13330.2020
    /// </summary>
    public class CalcCfCthSp
    {
        #region Property

        /// <summary>
        /// Корректиный коэффициент для расчета Cf (мерзлого а также талого нитувого)
        /// </summary>
        public static double CfResultCorrection
        {
            get => _cfResultCorrection;
        }
        private static double _cfResultCorrection = 1000;

        /// <summary>
        /// Корректиный коэффициент для расчета Cth (талого засоленного)
        /// </summary>
        public static double CthResultCorrection
        {
            get => _cthResultCorrection;
        }
        private static double _cthResultCorrection = 1000;

        #endregion Property

        #region Table

        /// <summary>
        /// Таблица для расчета теплоемкости льда от температуры
        /// </summary>
        private static readonly LinearInterpolation CwTable = new LinearInterpolation(
            new double[]
            {
                -22, -21, -20, -19, -18, -17, -16, -15, -14, -13,
                -12, -11, -10, -8.8, -8.0, -6.8, -6.0, -5.2, -4.0, -3.6,
                -3.2, -2.8, -2.4, -2.0, -1.8, -1.6, -1.4, -1.2, -1.0, -0.8,
                -0.6, -0.4, -0.2, 0.0
            },
            new double[]
            {
                3380, 3390, 3400, 3410, 3430, 3440, 3450, 3470, 3490, 3510,
                3520, 3550, 3570, 3600, 3630, 3670, 3700, 3800, 3820, 3840,
                3860, 3890, 3900, 3920, 3930, 3950, 3970, 3990, 4010, 4030,
                4060, 4110, 4150, 4210
            }
        );

        #endregion Table

        #region Constructor

        public CalcCfCthSp(SoilProbe probe)
        {
            Probe = probe;
        }

        #endregion Constructor

        #region Nested Classes

        private SoilProbe Probe { get; set; }

        #endregion Nested Classes

        #region Methods

        /// <summary>
        /// Расчитывает объемную теплоемкость для СП
        /// </summary>
        /// <param name="txtLog"></param>
        /// <returns></returns>
        public double? Cf(TxtFileLogger txtLog = null)
        {
            return !Probe.Frozen ? Cf_Thawed(txtLog)
                : Cf_Frozen(txtLog);
        }

        /// <summary>
        /// Расчитывает объемную теплоемкость для СП
        /// для талого грунта
        /// </summary>
        /// <param name="txtLog"></param>
        /// <returns></returns>
        public double? Cf_Thawed(TxtFileLogger txtLog = null)
        {
            return Cth_Thawed(txtLog);
        }

        /// <summary>
        /// Расчитывает объемную теплоемкость для СП
        /// для мерзлого грунта
        /// </summary>
        /// <param name="txtLog"></param>
        /// <returns></returns>
        public double? Cf_Frozen(TxtFileLogger txtLog = null)
        {
            // --------------------------
            // Основные данные а также Log 
            // и также проверка на null
            // --------------------------

            ProxyLogger ptLog = new ProxyLogger(txtLog);

            // Returns null when total or unfrozen water content of the frozen sample is missing,
            // since both enter every formula below; dry density and temperature are not checked
            // here and give a null result through nullable arithmetic instead.
            if (Probe.WtotFrozen == null ||
                Probe.WtotFrozen.Result == null ||
                Probe.WwFrozen == null)
                return null;

            // Определим основные данные для расчетов

            double? Wtot = Probe.WtotFrozen.Result.Value;
            double? Ww = Probe.WwFrozen;

            // Определим класс
            // Песчаных или же супеси или же 
            // торфяной или же торф

            bool loamySand = Probe.IsLoamy() || Probe.IsSand();

            // A peaty sand or sandy loam is also counted as loamySand, so for saline soil the
            // salted branch below catches it before the peat branch is tried.
            bool loamySandPeaty = loamySand && Probe.IsPeaty();

            bool peat = Probe.IsPeat();

            // Напишим log
            // с параметрами для вычисления

            ptLog.Add("Данные используемые при расчете:").NewLine();

            // ----------------------
            // Расчитаем значения Cp
            // и также напишим log
            // ---------------------

            double? Cp = this.Cp();

            // ---------------------
            // Расчитаем значения Ci
            // и также напишим log
            // ---------------------

            double? Ci = this.Ci();

            // ------------------------------
            // В зависимости от песчано-супесчаного 
            // или же торфого/торфянного грунта
            // расчитываем Cf
            // и также написываем в log
            // соотвествующие данные
            // ------------------------------

            // ---------------------
            // Песчаный или же супесчаный
            // ---------------------

            if (this.IsSalted & loamySand)
            {
                // The table Cwt depends only on Probe.T; with no temperature it and the final
                // result are null.
                double? Cwt = this.Cwt();
                double? cwtIce = Cwt;
                double cpsIceWater = 4550;
                double? Cps = Probe.CpsFrozen;
                // Cps is read from CpsFrozen and logged in g/l; 4550 per unit is subtracted from
                // the table value to give the water heat capacity used for saline soil. Example:
                // Cwt 3920 at -2 °C and Cps 0.1 give Cw = 3920 - 455 = 3465.
                double? cpsResIceWater = cpsIceWater * Cps;
                double? CwResIceWater = cwtIce - cpsResIceWater;
                ptLog.Tab().Add("Cp = ").Add(Cp, 3).Add(" Дж/(кг×°C).").NewLine();
                ptLog.Tab().Add("Cw = ").Add(CwResIceWater, 3).Add(" Дж/(кг×°C).").NewLine();
                ptLog.Tab().Add("Cwt = ").Add(Cwt, 3).Add(" Дж/(кг×°C).").NewLine();
                ptLog.Tab().Add("Cps = ").Add(Probe.CpsFrozen, 3).Add(" г/л.").NewLine();
                ptLog.Tab().Add("Ci = ").Add(Ci, 3).Add(".").NewLine();
                ptLog.Tab().Add("Ww = ").Add(Ww, 3).Add(" д.е.").NewLine();
                ptLog.Tab().Add("Wtot = ").Add(Probe.WtotFrozen).Add(" д.е.").NewLine();
                ptLog.Tab().Add("ρd,f = ").Add(Probe.PdFrozen, 3).Add(" г/см³.").NewLine();
                var resCpWw = Cp + CwResIceWater * Ww;
                var resCp_Wtot_WwCi = Ci * (Wtot - Ww);
                double? res = resCpWw + resCp_Wtot_WwCi;
                // Sum per kilogram of dry soil times dry density; with density in g/cm³ the
                // division by CfResultCorrection (1000) scales the product down. Example: (750 +
                // 4200·0.1 + 2104.4·(0.25 - 0.1))·1.6/1000 ≈ 2.38.
                double? resCorr = res * Probe.PdFrozen;
                double pc = CfResultCorrection;
                return resCorr / pc;
            }

            // ---------------------
            // Пески и же супеси, 
            // торфяные и же торфяно-торфянистые
            // торф и же двухслойные z 
            // а также трехслойные z
            // ---------------------
            if (loamySandPeaty | peat)
            {
                // Cp is recomputed here instead of reusing the variable above; both come from the
                // same method and give the same value.
                double? Cpm = this.Cp();
                ptLog.Tab().Add("Cpm = ").Add(Cpm, 3).Add(" Дж/(кг×°C).").NewLine();
                if (Cpm == null)
                    return null;
                double? Cpg = this.Cp_Peat();
                ptLog.Tab().Add("Сpg = ").Add(Cpg, 3).Add(" Дж/(кг×°C).").NewLine();
                if (Cpg == null)
                    return null;
                double CwMur = 4200;
                ptLog.Tab().Add("Cw = ").Add(CwMur, 3).Add(" Дж/(кг×°C).").NewLine();

                double? G = null;

                if (Probe.Ir != null)
                    if (Probe.Ir.Result != null)
                        G = Probe.Ir.Result.Value;

                // Organic content Ir is a percentage and is turned into a fraction; a null G stays
                // null, and the check comes after logging so the log still shows the missing
                // value.
                G = G / 100.0;

                ptLog.Tab().Add("G = ").Add(G, 3).Add(" д.е.").NewLine();

                if (G == null)
                    return null;
                ptLog.Tab().Add("Ci = ").Add(Ci, 3).Add(" Дж/(кг×°C).").NewLine();
                ptLog.Tab().Add("Ww = ").Add(Ww, 3).Add(" д.е.").NewLine();
                ptLog.Tab().Add("Wtot = ").Add(Wtot, 3).Add(" д.е.").NewLine();
                ptLog.Tab().Add("ρd,f = ").Add(Probe.PdFrozen, 3).Add(" г/см³.").NewLine();

                // Mineral and organic parts are mixed by organic fraction G: Cpm·(1-G) + Cpg·G,
                // then water and ice terms are added. Example: G = 0.2, Cpm 850, Cpg 1920 give 680
                // + 384 = 1064.
                var r1=Cpm * (1 - G);
                var r2=Cpg * G;
                var r3=r1 + r2;
                var r4=r3 + CwMur * Ww;
                var r5=Ci * (Wtot - Ww);
                var r6=r4 + r5;
                var r7=r6 * Probe.PdFrozen;
                return r7 / CfResultCorrection;
            }

            // ---------------------
            // Засоленный или же ннезасоленный 
            // песчаный и же супесчаный
            // ---------------------

            if (!this.IsSalted & loamySand)
            {
                ptLog.Tab().Add("Cp = ").Add(Cp, 3).Add(" Дж/(кг×°C).").NewLine();
                ptLog.Tab().Add("Cw = ").Add(4200, 3).Add(" Дж/(кг×°C).").NewLine();
                ptLog.Tab().Add("Ci = ").Add(Ci, 3).Add(" Дж/(кг×°C).").NewLine();
                ptLog.Tab().Add("Ww = ").Add(Ww, 3).Add(" д.е.").NewLine();
                ptLog.Tab().Add("Wtot = ").Add(Probe.WtotFrozen).Add(" д.е.").NewLine();
                ptLog.Tab().Add("ρd,f = ").Add(Probe.PdFrozen, 3).Add(" г/см³.").NewLine();
                var r1=Cp + 4200 * Ww;
                var r2=r1 + Ci * (Wtot - Ww);
                var r3=r2 * Probe.PdFrozen;
                return r3 / CfResultCorrection;
            }

            // Soils that are neither sand nor sandy loam nor peat (loam, clay, other) have no
            // frozen formula here and get null.
            return null;
        }

        /// <summary>
        /// Засоленный или же незасоленный ли грунт
        /// </summary>
        private bool IsSalted
        {
            get
            {
                double? DegreeSalinity = null;

                if (Probe.Chemistry != null)
                    DegreeSalinity = Probe.Chemistry.DegreeSalinity;

                // Missing chemistry or salinity counts as non-saline.
                if (DegreeSalinity == null)
                    DegreeSalinity = 0;

                // The threshold is 0.5 in the units of DegreeSalinity; exactly 0.5 counts as
                // saline.
                if ((double)DegreeSalinity < 0.5)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Расчитывает объемную теплоемкость для СП
        /// </summary>
        /// <param name="txtLog"></param>
        /// <returns></returns>
        public double? Cth(TxtFileLogger txtLog = null)
        {
            // Frozen samples use total frozen water content and frozen dry density; thawed samples
            // use W and Pd with the same formulas, so thawed Cf equals thawed Cth.
            return !Probe.Frozen ? Cth_Thawed(txtLog) : Cth_Frozen(txtLog);
        }

        /// <summary>
        /// Расчитывает объемную теплоемкость для СП
        /// для мерзлого грунта
        /// </summary>
        /// <param name="txtLog"></param>
        /// <returns></returns>
        private double? Cth_Frozen(TxtFileLogger txtLog = null)
        {
            double? w = null;
            if (Probe.WtotFrozen != null && Probe.WtotFrozen.Result != null)
                w = Probe.WtotFrozen.Result.Value;
            return Cth(w, Probe.PdFrozen, txtLog);
        }

        /// <summary>
        /// Расчитывает объемную теплоемкость для СП
        /// для талого грунта
        /// </summary>
        /// <param name="txtLog"></param>
        /// <returns></returns>
        private double? Cth_Thawed(TxtFileLogger txtLog = null)
        {
            return Cth(Probe.W, Probe.Pd, txtLog);
        }

        /// <summary>
        /// Расчитывает объемную теплоемкость для СП
        /// </summary>
        /// <param name="w"></param>
        /// <param name="pd"></param>
        /// <param name="txtLog"></param>
        /// <returns></returns>
        private double? Cth(double? w, double? pd, TxtFileLogger txtLog = null)
        {
            // --------------------------
            // Основные данные а также Log 
            // и также доп проверка на null
            // --------------------------

            ProxyLogger txt = new ProxyLogger(txtLog);

            // Only moisture is checked; a null pd or Cp makes the result null through nullable
            // arithmetic.
            if (w == null)
                return null;

            // Определим класс
            // Песчаных или же супеси или же 
            // торфяной или же торф

            bool loamySand = (Probe.IsLoamy() ||
                              Probe.IsSand()) && !Probe.IsPeaty();

            // Unlike the frozen Cf, peaty sand and sandy loam are excluded from loamySand and
            // handled as peat.
            bool peat = Probe.IsPeat() ||
                        ((Probe.IsLoamy() ||
                          Probe.IsSand()) && Probe.IsPeaty());

            // Напишим log
            // с параметрами для вычисления

            txt.Add("Данные используемые при расчете:").NewLine();
            txt.Tab().Add("T = ").Add(Probe.T, 3).Add(" °C.").NewLine();

            // ----------------------
            // Расчитаем значения Cp
            // и также напишим log
            // ---------------------

            double? Cp = this.Cp();

            // ------------------------------
            // В зависимости от песчано-супесчаного 
            // или же торфого/торфянного грунта
            // расчитываем Cth
            // и также написываем в log
            // соотвествующие данные
            // ------------------------------

            // ---------------------
            // Песчаный или же 
            // пески и же супеси, 
            // торфяные и же торфяно-торфянистые
            // торф и же двухслойные z 
            // а также трехслойные z
            // ---------------------
            if (!this.IsSalted & loamySand)
            {
                txt.Tab().Add("Cp = ").Add(Cp, 3).Add(" Дж/(кг×°C).").NewLine();
                txt.Tab().Add("Cw = ").Add(4200, 3).Add(" Дж/(кг×°C).").NewLine();
                txt.Tab().Add("W = ").Add(w, 3).Add(" д.е.").NewLine();
                txt.Tab().Add("ρd = ").Add(pd, 3).Add(" г/см³.").NewLine();
                var res = Cp + 4200 * w;
                var resP = res * pd;
                double pc = CthResultCorrection;
                return resP / pc;
            }

            // ---------------------
            // Засоленный или же ннезасоленный 
            // песчаный и же супесчаный
            // ---------------------
            if (this.IsSalted)
            {
                // Saline soil is tried before peat, so saline peaty sand or sandy loam takes this
                // branch; saline peat without sand or loam falls through to the peat branch.
                if (Probe.IsLoamy() || Probe.IsSand())
                {
                    double? Cwt = this.Cwt();
                    double? r0=Cwt;
                    double cpsIceWater = 4550;
                    double? Cps = Probe.CpsFrozen;
                    // The salt correction uses CpsFrozen even when the sample is thawed, and Cwt
                    // comes from the ice table at Probe.T.
                    double? r1=Cps * cpsIceWater;
                    double? r2=r0 - r1;
                    txt.Tab().Add("Cp = ").Add(Cp, 3).Add(" Дж/(кг×°C).").NewLine();
                    txt.Tab().Add("Cps = ").Add(Probe.CpsFrozen, 3).Add(" г/л.").NewLine();
                    txt.Tab().Add("Cwt = ").Add(Cwt, 3).Add(" Дж/(кг×°C).").NewLine();
                    txt.Tab().Add("Cw = ").Add(r2, 3).Add(" Дж/(кг×°C).").NewLine();
                    txt.Tab().Add("W = ").Add(w, 3).Add(" д.е.").NewLine();
                    txt.Tab().Add("ρd = ").Add(pd, 3).Add(" г/см³.").NewLine();
                    var r3=Cp + r2 * w;
                    var r4=r3 * pd;
                    double pc = CthResultCorrection;
                    return r4 / pc;
                }
            }

            // ---------------------
            // Cегметы или же перегной, 
            // торфяные и же торфяно-торфянистые
            // ---------------------
            if (peat)
            {
                // For peat soils Cp already equals Cp_Peat, so Cpm and Cpg coincide and G then has
                // no effect on the sum.
                var Cpm = Cp;
                txt.Tab().Add("Cpm = ").Add(Cpm, 3).Add(" Дж/(кг×°C).").NewLine();
                if (Cpm == null)
                    return null;
                var Cpg = Cp_Peat();
                txt.Tab().Add("Сpg = ").Add(Cpg, 3).Add(" Дж/(кг×°C).").NewLine();
                if (Cpg == null)
                    return null;
                double cwMur = 4200;
                txt.Tab().Add("Cw = ").Add(cwMur, 3).Add(" Дж/(кг×°C).").NewLine();

                double? G = null;

                if (Probe.Ir != null)
                    if (Probe.Ir.Result != null)
                        G = Probe.Ir.Result.Value;

                G = G / 100.0;

                txt.Tab().Add("G = ").Add(G, 3).Add(" д.е.").NewLine();
                if (G == null)
                    return null;
                txt.Tab().Add("W = ").Add(w, 3).Add(" д.е.").NewLine();
                txt.Tab().Add("ρd = ").Add(pd, 3).Add(" г/см³.").NewLine();
                var r1=Cpm * (1 - G);
                var r2=Cpg * G;
                var r3=r1 + r2;
                var r4=r3 + cwMur * w;
                var r6=r4 * pd;
                double pc = CthResultCorrection;
                return r6 / pc;
            }

            // Non-saline loam, clay and other types have no thawed formula here and return null.
            return null;
        }

        /// <summary>
        /// Определяет удельную теплоемкость
        /// незамерзшей (талой) части грунта
        /// в зависимости от его дисперсности
        /// </summary>
        /// <returns></returns>
        public double? Cp()
        {
            // Values are J/(kg·°C) by dispersity; an unknown or None type gives null, which
            // propagates to every result.
            switch (Probe.ClassificationHolder.GetDispersiveSoilType())
            {
                // -----------------------------------------------------
                case DispersiveSoil.Types.None:
                    return null;

                // -----------------------------------------------------
                // Песчаные
                case DispersiveSoil.Types.Sand:
                    return 750;

                // -----------------------------------------------------
                // Супесчаные
                case DispersiveSoil.Types.SandyLoam:
                    return 850;

                // -----------------------------------------------------
                // Суглинистые и Глинистые
                case DispersiveSoil.Types.Loam:
                case DispersiveSoil.Types.Clay:
                    return 950;

                // -----------------------------------------------------
                // Торфы
                case DispersiveSoil.Types.Peat:
                    return Cp_Peat();

                // -----------------------------------------------------
                default:
                    return null;
            }
        }

        /// <summary>
        /// Определяет удельную теплоемкость незамерзшей (талой) части торфов
        /// в зависимости от вида торфа: низинного, переходного или же верхового
        /// </summary>
        /// <returns></returns>
        public double? Cp_Peat()
        {
            // Lowland and transitional peat share 1920; any other peat type or missing Ir gives
            // null.
            if (Probe.Ir != null)
                switch (Probe.Ir.PeatType)
                {
                    case IrPeatType.UplandPeat: // верхового
                        return 1680;
                    case IrPeatType.LowlandPeat: // низинного
                        return 1920;
                    case IrPeatType.TransitionalPeat: // переходного
                        return 1920;
                }

            return null;
        }

        /// <summary>
        /// Расчитывает Cwt
        /// </summary>
        /// <returns></returns>
        public double? Cwt()
        {
            if (Probe.T == null)
                return null;
            // Linear interpolation over the table, from -22 to 0 °C; behaviour outside that range
            // depends on LinearInterpolation.
            return CwTable.Calculate((double)Probe.T);
        }

        /// <summary>
        /// Расчитывает Ci
        /// </summary>
        /// <returns></returns>
        public double? Ci()
        {
            const double cValue = 2120;
            double mValue = 7.8;
            // Ci = 2120 + 7.8·T, so it falls as temperature drops. Example: T = -2 gives 2120 -
            // 15.6 = 2104.4; null T gives null.
            double? r = mValue * Probe.T;
            if (r == null)
                return null;
            var res = cValue + r;
            return res;
        }

        #endregion Methods
    }
}
