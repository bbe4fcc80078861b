namespace Sybedor.Calculates
{
    using System;
    using global::Common.Utils;

    /// <summary>
    /// Методика расчёта сверхлимитных выбросов загрязняющих веществ для предприятий дизельных электростанций.
    /// </summary>
    public sealed class DalNiisCalculation
    {
        #region Fields

        /// <summary>
        /// Точность сравнения
        /// </summary>
        private const double Epsilon = 1e-07;

        /// <summary>
        /// Массив Il
        /// </summary>
        private readonly LinearInterpolation _arrayIl = new LinearInterpolation(new[] { 0d, 0.1d, 0.2d, 0.3d, 0.4d, 0.5d, 0.6d });

        /// <summary>
        /// Массив P2
        /// </summary>
        private readonly LinearInterpolation _arrayP2 = new LinearInterpolation(new[] { 20d, 30d, 40d, 50d, 60d, 73d, 100d });

        /// <summary>
        /// Первый массив приведённого давления – P (кратность разбавления)
        /// при Il в диапозоне 0 – 0,25
        /// </summary>
        private readonly double[] _arrayPnorm1 = {
            2.03d,
            2.08d,
            2.13d,
            2.17d,
            2.21d,
            2.27d,
            2.7d };

        /// <summary>
        /// Второй массив приведённого давления – P (кратность разбавления)
        /// при Il в диапозоне 0.25 - 0.5
        /// </summary>
        private readonly double[] _arrayPnorm2 = {
            2.02d,
            2.07d,
            2.11d,
            2.15d,
            2.19d,
            2.26d,
            2.7d };

        /// <summary>
        /// Третий массив приведённого давления – P (кратность разбавления)
        /// при Il в диапозоне 0.5 - 0.75
        /// </summary>
        private readonly double[] _arrayPnorm3 = {
            2d,
            2.05d,
            2.09d,
            2.13d,
            2.17d,
            2.25d,
            2.7d };

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DalNiisCalculation"/> class.
        /// </summary>
        private DalNiisCalculation()
        {
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Экземпляр класса
        /// </summary>
        public static DalNiisCalculation Instance => LazyInstance.Value;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Кткорый рассчитывает массовый выброс
        /// </summary>
        /// <param name="p1">давление в камере сгорания P1кПа</param>
        /// <param name="p2">Давление наддува P2 кПа</param>
        /// <param name="ip">Индикаторная мощность Ip, кВт</param>
        /// <param name="il">Коэффициент Il</param>
        /// <returns>Массовый выброс</returns>
        public double? Mt(double? p1, double? p2, double? ip, double? il)
        {
            // Il scales the result by (1 + Il) only when it is present and non-negative. For
            // example, P1 = 200, P2 = 100, Ip = 10 and Il = 0.2 give 2 · 10 · 1.2 = 24.
            if (p1 != null
                && p2 != null
                && ip != null
                && p2 > 0
                && p1 > 0
                && il >= 0)
            {
                return p1 / p2 * ip * (1 + il);
            }

            // A negative Il contributes no extra factor, so the same inputs with Il < 0 give 20.
            if (p1 != null
                && p2 != null
                && ip != null
                && p2 > 0
                && p1 > 0
                && il < 0)
            {
                return p1 / p2 * ip * 1;
            }

            // A null Il fails both comparisons above, so the method returns null even when the
            // pressures and power are valid. Zero or negative pressures also return null, which
            // prevents division by zero.
            return null;
        }

        /// <summary>
        /// Рассчитывает параметр Kp - Коэффициент, учитывающий влияние давления наддува на дымность отработанных газов и выброс окислов азота
        /// </summary>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="p2">Давление наддува P2</param>
        /// <param name="p">Приведённое давление на основе P2 и Il</param>
        /// <returns>Kp - Коэффициент, учитывающий влияние давления наддува на дымность отработанных газов и выброс окислов азота</returns>
        public double? Kp(double? il, double? p2, double? p)
        {
            // A missing P short-circuits to the base value 0.8 before Il and P2 are checked, so a
            // null Il or P2 still yields 0.8 when P is null.
            if (p == null)
            {
                return 0.8d;
            }

            if (il == null || p2 == null)
            {
                return null;
            }

            // Il above 0.75 has no pressure table in Difference, so the coefficient is undefined
            // there and null is returned.
            if (il > 0.75)
            {
                return null;
            }

            if (p2 < 20)
            {
                return null;
            }

            // Difference is P minus the tabulated reduced pressure for this P2 and Il band. For
            // example, Il = 0.1 and P2 = 40 read 2.13 from the first table, so P = 2.30 gives a
            // difference of 0.17.
            var difference = this.Difference(il.Value, p2.Value, p.Value);

            // Differences within ±0.1 of the tabulated value, including both zero-width edges, all
            // give 1.
            if (difference.IsZero(Epsilon))
            {
                return 1;
            }

            if (difference.RangeLeftOpenedRightOpened(0.0d, 0.1d, Epsilon))
            {
                return 1;
            }

            if (difference.RangeLeftOpenedRightOpened(-0.1d, 0.0d, Epsilon))
            {
                return 1;
            }

            // The ranges are half-open so that each boundary value falls into exactly one band.
            // 0.1 gives 1.1, while -0.1 falls into the -0.1…0 band and gives 1.
            if (difference.RangeLeftClosedRightOpened(0.1d, 0.2d, Epsilon))
            {
                return 1.1d;
            }

            if (difference.RangeLeftOpenedRightClosed(-0.2d, -0.1d, Epsilon))
            {
                return 0.9d;
            }

            if (difference.RangeLeftClosedRightOpened(2d, 3d, Epsilon))
            {
                return 0.8d;
            }

            if (difference.RangeLeftOpenedRightClosed(-0.3d, -0.2d, Epsilon))
            {
                return 0.8d;
            }

            // Any difference not matched above, whether larger or more negative, takes the base
            // value 0.8.
            return 0.8;
        }

        /// <summary>
        /// Рассчитывает параметр K1 - Коэффициент, учитывающий долю графитированных частиц в общем объеме выброса. 
        /// </summary>
        /// <param name="mt">Массовый выброс Mt - Массовый выброс рассчитанный</param>
        /// <param name="isSharpAngleParticles">Признак выбрасывания ДГ графитированных частиц с острыми углами</param>
        /// <returns>оэффициент, учитывающий долю графитированных частиц в общем объеме выброса</returns>
        public double? K1(double? mt, bool isSharpAngleParticles)
        {
            // The sharp-angle flag fixes K1 at 1 before Mt is checked, so a null Mt is accepted in
            // that case.
            if (isSharpAngleParticles)
            {
                return 1;
            }

            if (mt == null)
            {
                return null;
            }

            // This is a fifth-degree fitted curve in Mt. Mt = 0 gives 0.8674 and Mt = 1 gives
            // about 0.9895. Mt has no range check here, so values far outside 0…1 follow the
            // polynomial wherever it goes.
            return -0.0581 * Math.Pow(mt.Value, 5.0d)
                   + 0.0643 * Math.Pow(mt.Value, 4.0d)
                   + 0.0356 * Math.Pow(mt.Value, 3.0d)
                   - 0.0641 * Math.Pow(mt.Value, 2.0d)
                   + 0.1444 * mt
                   + 0.8674;
        }

        /// <summary>
        /// Рассчитывает параметр K2 - Коэффициент, учитывающий форму графитированных частиц.
        /// </summary>
        /// <param name="isSharpAngleParticles">Признак выбрасывания ДГ графитированных частиц с острыми углами</param>
        /// <param name="notRoundedParticles">Признак выбрасывания ДГ графитированных частиц " не округлой " формы</param>
        /// <returns>Коэффициент, учитывающий форму графитированных частиц</returns>
        public double? K2(bool isSharpAngleParticles, bool notRoundedParticles)
        {
            // Either particle-shape flag alone is enough for 1.0. Only when both flags are false
            // is the value 0.9.
            if (isSharpAngleParticles || notRoundedParticles)
            {
                return 1.0;
            }

            return 0.9;
        }

        /// <summary>
        /// Рассчитывает массовые выбросы дымности в пограничном состоянии для дизельного двигателя с неразделенной камерой
        /// </summary>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="p2">Давление наддува P2, кПа</param>
        /// <param name="ip">Индикаторная мощность двигателя Ip, кВт</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <returns>Массовыеэв в пограничном состоянии для дизельного двигателя с неразделенной камерой</returns>
        public double? FiN1(double? il, double? p2, double? ip, double? mt)
        {
            // The fitted curve is used only for Mt in (0, 1]. Zero, negative or larger Mt, or any
            // null input, returns null.
            if (p2 != null
                && ip != null
                && mt != null
                && il != null
                && mt.Value.RangeLeftOpenedRightClosed(0.0, 1.0, Epsilon))
            {
                // The && binds tighter than ||, so the first clause reads as (P2 in 20…90 and Ip ≤
                // 7). Il matters only for Ip above 17 kW, where the band 0…0.25 needs P2 ≥ 40 and
                // the band 0.25…0.75 needs P2 ≥ 50. P2 above 90 is rejected in every case.
                if (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                    ip <= 7.0d ||
                    (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                     ip.Value.RangeLeftOpenedRightClosed(
                         7.0d,
                         17.0d,
                         Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftClosedRightClosed(
                         0.0d,
                         0.25d,
                         Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(50.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftOpenedRightClosed(
                         0.25d,
                         0.75d,
                         Epsilon)))
                {
                    // Если дизельный двигатель: с турбонаддувом        Р2 ³ 20 кПа   при  Ip £ 7 кВт;
                    //                           с газотурбинным наддувом с охлаждением и без            Р2 ³ 30 кПа при 7 < Ip £17кВт;
                    //                                                                 без охлаждением   Р2 ³ 40 кПа при      Ip >17кВт;
                    //                           с газотурбинным наддувом с охлаждением                    Р2 ³ 50 кПа при 0.25 <Il £0,75 (в пределах зоны оптимальной характеристики) и Ip >17кВт;

                    return -351.8 * Math.Pow(mt.Value, 6.0) + 1079.9 * Math.Pow(mt.Value, 5.0) - 1246.4 * Math.Pow(mt.Value, 4.0) + 653.56 * Math.Pow(mt.Value, 3.0) - 125.85 * Math.Pow(mt.Value, 2.0) - 40.781 * mt.Value + 45.299;
                }
            }

            // At Mt = 1 the sixth-degree curve above evaluates to about 13.93.
            return null;
        }

        /// <summary>
        /// Рассчитывает массовые выбросы дымности в пограничном состоянии для дизельного двигателя с разделенной камерой
        /// </summary>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="p2">Давление наддува P2, кПа</param>
        /// <param name="ip">Индикаторная мощность двигателя Ip, кВт</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <returns>массовые выбросы дымности в пограничном состоянии для дизельного двигателя с разделенной камерой</returns>
        public double? FiN2(double? il, double? p2, double? ip, double? mt)
        {
            // This works like FiN1 but with a narrower valid Mt range of (0, 0.6], and it uses a
            // different curve for the divided chamber.
            if (p2 != null
                && ip != null
                && mt != null
                && il != null
                && mt.Value.RangeLeftOpenedRightClosed(0.0, 0.6, Epsilon))
            {
                if (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                    ip <= 7.0d ||
                    (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                     ip.Value.RangeLeftOpenedRightClosed(
                         7.0d,
                         17.0d,
                         Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftClosedRightClosed(
                         0.0d,
                         0.25d,
                         Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(50.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftOpenedRightClosed(
                         0.25d,
                         0.75d,
                         Epsilon)))
                {
                    // Если дизельный двигатель: с турбонаддувом        Р2 ³ 20 кПа   при  Ip £ 7 кВт;
                    //                           с газотурбинным наддувом с охлаждением и без            Р2 ³ 30 кПа при 7 < Ip £17кВт;
                    //                                                                 без охлаждением   Р2 ³ 40 кПа при      Ip >17кВт;
                    //                           с газотурбинным наддувом с охлаждением                    Р2 ³ 50 кПа при 0.25 <Il £0,75 (в пределах зоны оптимальной характеристики) и Ip >17кВт;
                    return -4026.3 * Math.Pow(mt.Value, 6.0) + 7552.3 * Math.Pow(mt.Value, 5.0) - 5471.5 * Math.Pow(mt.Value, 4.0) + 1928.7 * Math.Pow(mt.Value, 3.0) - 312.85 * Math.Pow(mt.Value, 2.0) - 25.476 * mt.Value + 36.327;
                }
            }

            return null;
        }

        /// <summary>
        /// Рассчитывает массовый выброс дисперсных частиц в пограничном состоянии для дизельного двигателя с неразделенной камерой
        /// </summary>
        /// <param name="p2">Давление наддува P2, кПа</param>
        /// <param name="ip">Индикаторная мощность двигателя Ip, кВтv
        /// </param>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <returns>массовый выброс дисперсных частицв в пограничном состоянии для дизельного двигателя с неразделенной камерой</returns>
        public double? Cn1(double? p2, double? ip, double? il, double? mt)
        {
            // Mt must lie in (0, 1]. Outside it the seven curves are not evaluated and null is
            // returned.
            if (p2 == null || ip == null || mt == null || il == null || !mt.Value.RangeLeftOpenedRightClosed(0.0, 1.0, Epsilon))
            {
                return null;
            }

            // These admission bands differ from those in FiN1. For 7 < Ip ≤ 17, an Il below 0.25
            // needs only P2 ≥ 20, while 0.25…0.75 needs P2 ≥ 30. Above 17 kW the thresholds are 30
            // and 40 kPa. Il above 0.75 with Ip > 7 is not admitted.
            if (!(p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                      ip <= 7.0d ||
                      (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                       ip.Value.RangeLeftOpenedRightClosed(7.0d, 17.0d, Epsilon)
                       && il.Value < 0.25) ||
                      (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                       ip.Value.RangeLeftOpenedRightClosed(7.0d, 17.0d, Epsilon) &&
                       il.Value.RangeLeftClosedRightClosed(0.25, 0.75, Epsilon)) ||
                      (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                       ip > 17.0d &&
                       il.Value <= 0.25) ||
                      (p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) &&
                       ip > 17.0d &&
                       il.Value.RangeLeftOpenedRightClosed(0.25, 0.75, Epsilon))))
            {
                return null;
            }

            double mtVal = mt.Value;

            // Each element is the curve for one Il node in _arrayIl (0, 0.1 … 0.6), in that order.
            // The array length and order must stay matched to those seven nodes.
            double[] six = new[]
                               {
                                   -1484.1 * Math.Pow(mtVal, 6.0) + 4970.8 * Math.Pow(mtVal, 5.0) - 6535.1 * Math.Pow(mtVal, 4.0) + 4280.7 * Math.Pow(mtVal, 3.0) - 1485.5 * Math.Pow(mtVal, 2.0) + 312.93 * mtVal + 19.702,
                                   -1082.2 * Math.Pow(mtVal, 6.0) + 3621.1 * Math.Pow(mtVal, 5.0) - 4742.0 * Math.Pow(mtVal, 4.0) + 3090.6 * Math.Pow(mtVal, 3.0) - 1071.5 * Math.Pow(mtVal, 2.0) + 227.68 * mtVal + 12.877,
                                   -559.8 * Math.Pow(mtVal, 6.0) + 1934.0 * Math.Pow(mtVal, 5.0) - 2624.2 * Math.Pow(mtVal, 4.0) + 1776.8 * Math.Pow(mtVal, 3.0) - 649.28 * Math.Pow(mtVal, 2.0) + 153.99 * mtVal + 9.254,
                                   -336.08 * Math.Pow(mtVal, 6.0) + 1260.1 * Math.Pow(mtVal, 5.0) - 1855.8 * Math.Pow(mtVal, 4.0) + 1350.2 * Math.Pow(mtVal, 3.0) - 510.96 * Math.Pow(mtVal, 2.0) + 115.57 * mtVal + 7.3979,
                                   -94.181 * Math.Pow(mtVal, 6.0) + 436.08 * Math.Pow(mtVal, 5.0) - 774.6 * Math.Pow(mtVal, 4.0) + 675.85 * Math.Pow(mtVal, 3.0) - 313.26 * Math.Pow(mtVal, 2.0) + 88.145 * mtVal + 5.3087,
                                   -503.8 * Math.Pow(mtVal, 6.0) + 1744.1 * Math.Pow(mtVal, 5.0) - 2353.7 * Math.Pow(mtVal, 4.0) + 1560.5 * Math.Pow(mtVal, 3.0) - 530.82 * Math.Pow(mtVal, 2.0) + 99.368 * mtVal + 3.0354,
                                   -219.1 * Math.Pow(mtVal, 6.0) + 934.18 * Math.Pow(mtVal, 5.0) - 1529.3 * Math.Pow(mtVal, 4.0) + 1215.9 * Math.Pow(mtVal, 3.0) - 486.83 * Math.Pow(mtVal, 2.0) + 98.719 * mtVal + 1.276
                               };

            // Il between the nodes is linearly interpolated between the two neighbouring curves
            // evaluated at this Mt.
            if (il.Value.RangeLeftClosedRightClosed(0, 0.6d, Epsilon))
            {
                return this._arrayIl.Calculate(il.Value, six);
            }

            // Il above 0.6 up to 0.75 is clamped to the last curve rather than extrapolated.
            if (il.Value.RangeLeftOpenedRightClosed(0.6, 0.75, Epsilon))
            {
                return this._arrayIl.Calculate(0.6d, six);
            }

            // Negative Il is clamped to the first curve.
            if (il < 0.0d)
            {
                return this._arrayIl.Calculate(0.0d, six);
            }

            // Only Il above 0.75 reaches this point. For Ip ≤ 7 the admission check does not
            // exclude that range, so null is returned here.
            return null;
        }

        /// <summary>
        /// Рассчитывает массовый выброс дисперсных частиц в пограничном состоянии для дизельного двигателя с разделенной камерой
        /// </summary>
        /// <param name="p2">Давление наддува P2, кПа</param>
        /// <param name="ip">Индикаторная мощность двигателя Ip, кВтv
        /// </param>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <returns>массовый выброс дисперсных частицв в пограничном состоянии для дизельного двигателя с неразделенной камерой</returns>
        public double? Cn2(double? p2, double? ip, double? il, double? mt)
        {
            // Mt must lie in (0, 0.6]. The rest mirrors Cn1, but with divided-chamber curves.
            if (p2 == null || ip == null || mt == null || il == null || !mt.Value.RangeLeftOpenedRightClosed(0.0, 0.6, Epsilon))
            {
                return null;
            }

            if (!(p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                ip <= 7.0d ||
                (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                 ip.Value.RangeLeftOpenedRightClosed(7.0d, 17.0d, Epsilon) && il.Value < 0.25) ||
                (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                 ip.Value.RangeLeftOpenedRightClosed(7.0d, 17.0d, Epsilon) &&
                 il.Value.RangeLeftClosedRightClosed(0.25, 0.75, Epsilon)) ||
                (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                 ip > 17.0d &&
                 il.Value <= 0.25) ||
                (p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) &&
                 ip > 17.0d &&
                 il.Value.RangeLeftOpenedRightClosed(0.25, 0.75, Epsilon))))
            {
                return null;
            }

            double mtVal = mt.Value;

            // As in Cn1, the seven curves match the Il nodes 0…0.6 in order.
            double[] six = new[]
                               {
                                   -9554.7 * Math.Pow(mtVal, 6.0) + 18408.0 * Math.Pow(mtVal, 5.0) - 14044.0 * Math.Pow(mtVal, 4.0) + 5527.4 * Math.Pow(mtVal, 3.0) - 1288.2 * Math.Pow(mtVal, 2.0) + 269.51 * mtVal + 9.4439,
                                   1557.2 * Math.Pow(mtVal, 6.0) - 2605.1 * Math.Pow(mtVal, 5.0) + 948.08 * Math.Pow(mtVal, 4.0) + 587.36 * Math.Pow(mtVal, 3.0) - 538.67 * Math.Pow(mtVal, 2.0) + 192.99 * mtVal + 4.8144,
                                   -3252.1 * Math.Pow(mtVal, 6.0) + 5809.8 * Math.Pow(mtVal, 5.0) - 4111.8 * Math.Pow(mtVal, 4.0) + 1587.6 * Math.Pow(mtVal, 3.0) - 438.28 * Math.Pow(mtVal, 2.0) + 130.0 * mtVal + 3.2128,
                                   -293.18 * Math.Pow(mtVal, 6.0) + 518.85 * Math.Pow(mtVal, 5.0) - 525.05 * Math.Pow(mtVal, 4.0) + 421.20 * Math.Pow(mtVal, 3.0) - 235.61 * Math.Pow(mtVal, 2.0) + 96.296 * mtVal + 1.9069,
                                   -64.322 * Math.Pow(mtVal, 6.0) + 883.88 * Math.Pow(mtVal, 5.0) - 1617.7 * Math.Pow(mtVal, 4.0) + 1205.2 * Math.Pow(mtVal, 3.0) - 443.33 * Math.Pow(mtVal, 2.0) + 102.54 * mtVal + 0.2887,
                                   3472.6 * Math.Pow(mtVal, 6.0) - 6604.4 * Math.Pow(mtVal, 5.0) + 4352.0 * Math.Pow(mtVal, 4.0) + 1051.3 * Math.Pow(mtVal, 3.0) - 22.238 * Math.Pow(mtVal, 2.0) + 60.511 * mtVal + 0.4683,
                                   4222.3 * Math.Pow(mtVal, 6.0) - 7563.0 * Math.Pow(mtVal, 5.0) + 4891.8 * Math.Pow(mtVal, 4.0) - 1260.7 * Math.Pow(mtVal, 3.0) + 22.867 * Math.Pow(mtVal, 2.0) + 52.432 * mtVal + 0.1998
                               };

            // Il is interpolated inside 0…0.6, clamped to 0.6 up to 0.75, and clamped to 0 when
            // negative.
            if (il.Value.RangeLeftClosedRightClosed(0.0, 0.6, Epsilon))
            {
                return this._arrayIl.Calculate(il.Value, six);
            }

            if (il.Value.RangeLeftOpenedRightClosed(0.6, 0.75, Epsilon))
            {
                return this._arrayIl.Calculate(0.6d, six);
            }

            if (il < 0.0d)
            {
                return this._arrayIl.Calculate(0.0d, six);
            }

            return null;
        }

        /// <summary>
        /// Рассчитывает параметр при ряде допущений для расчета эффективности улавливания оборудования.
        /// </summary>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="p2">Давление наддува P2, кПа</param>
        /// <param name="ke">Коэффициент К<sub>эд(30)</sub> для расчета эффективности улавливания газоочистного оборудования</param>
        /// <param name="kp">Коэффициент Кп</param>
        /// <param name="kl">Коэффициент Кл</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <param name="ip">Индикаторная мощность Ip</param>
        /// <returns>Параметр при ряде допущений для расчета эффективности улавливания оборудования.</returns>
        public double? Edal(double? il, double? p2, double? ke, double? kp, double? kl, double? mt, double? ip)
        {
            // All seven inputs are required, and Il above 0.75 is rejected outright.
            if (p2 == null || ip == null || mt == null || ke == null || kp == null || kl == null || il == null || il.Value > 0.75)
            {
                return null;
            }

            // The admission pressures here are higher than in the other methods. Any Ip up to 17
            // kW needs P2 ≥ 40. Above 17 kW, Il up to 0.25 needs P2 ≥ 40 and Il 0.25…0.75 needs P2
            // ≥ 50.
            if (!(p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) && ip <= 7.0d ||
                  (p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) && ip.Value.RangeLeftOpenedRightClosed(7.0d, 17.0d, Epsilon)) ||
                  (p2.Value.RangeLeftClosedRightClosed(50.0, 90.0, Epsilon) && ip > 17.0d && il.Value.RangeLeftOpenedRightClosed(0.25d, 0.75d, Epsilon)) ||
                  (p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) && ip > 17.0d && il.Value <= 0.25)))
            {
                return null;
            }

            // При расчете параметра  ∆m применяется коэффициент избытка воздуха в цилиндрах двигателя (после утилизационного котла при его наличии)
            // ML для утилизационного котла = Кизб*Cn2 (или Cn1).
            if (mt.Value.RangeLeftClosedRightClosed(0.0, 0.6d, Epsilon))
            {
                // deltaM = Mt · (0.088 − 0.15 · Ip). For example, Mt = 0.5 and Ip = 5 give 0.044 −
                // 0.375 = −0.331, so the denominator is −0.314.
                double deltaM = 0.088 * mt.Value - 0.15 * mt.Value * ip.Value;

                // A deltaM of −0.017 would make the denominator zero, so null is returned instead
                // of an infinite value.
                if (MathUtils.Equals(deltaM, -0.017, Epsilon))
                {
                    return null;
                }

                // A null in any coefficient propagates through the product and makes the result
                // null.
                double? chislitel = ke * kp * kl;
                double znamenatel = deltaM + 0.017;
                return chislitel / znamenatel;
            }

            // Negative Mt is not range-checked elsewhere. It is treated as deltaM = 0, which
            // leaves the denominator at 0.017.
            if (mt < 0.0d)
            {
                return ke * kp * kl / 0.017;
            }

            // Mt above 0.6 has no formula and gives null.
            return null;
        }

        #region DNIIS 92

        /// <summary>
        /// Рассчитывает FiKd для ДНИИС 92
        /// </summary>
        /// <param name="p2">Давление наддува P2, кПа</param>
        /// <param name="ip">Индикаторная мощность двигателя Ip, кВт</param>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="k1">Коэффициент K1</param>
        /// <param name="kfi">Коэффициент Kфл</param>
        /// <param name="fin1">Коэффициент FiN1</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <param name="isSharpAngleParticles">Признак выбрасывания ДГ графитированных частиц с острыми углами</param>
        /// <param name="calcbyFormula">Если true рассчитывать по формулам, иначе по таблеице</param>
        /// <returns>FiKd</returns>
        public double? FiKdDniisGet(
            double? p2,
            double? ip,
            double? il,
            double? k1,
            double? kfi,
            double? fin1,
            double? mt,
            bool isSharpAngleParticles,
            bool calcbyFormula)
        {
            // FIN1 is required even when the formula path ignores it. The admission bands match
            // those in FiN1.
            if (k1 != null
                && kfi != null
                && fin1 != null
                && mt != null
                && p2 != null
                && ip != null
                && il != null
                && (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                    ip <= 7.0d ||
                    (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                     ip.Value.RangeLeftOpenedRightClosed(
                         7.0d,
                         17.0d,
                         Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftClosedRightClosed(
                         0.0d,
                         0.25d,
                         Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(50.0d, 90.0d, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftOpenedRightClosed(
                         0.25d,
                         0.75d,
                         Epsilon))))
            {
                // The sharp-angle flag is not used here. It matters only through K1, which is
                // computed earlier.
                return calcbyFormula
                           ? this.FiKdDniisByFormula(k1, kfi, mt)
                           : FiKdDniisByCharts(k1, kfi, fin1);
            }

            return null;
        }

        /// <summary>
        /// Рассчитывает FiNn для ДНИИС 92
        /// </summary>
        /// <param name="p2">Давление наддува P2, кПа</param>
        /// <param name="ip">Индикаторная мощность двигателя Ip, кВт</param>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="k1">Коэффициент K1</param>
        /// <param name="kfi">Коэффициент Kфл</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <param name="fin2">Коэффициент FiN2</param>
        /// <param name="isSharpAngleParticles">Признак выбрасывания ДГ графитированных частиц с острыми углами</param>
        /// <param name="calcbyFormula">Если true рассчитывать по формулам, иначе по таблеице</param>
        /// <returns>FiNn</returns>
        public double? FinnDniisGet(
            double? p2,
            double? ip,
            double? il,
            double? k1,
            double? kfi,
            double? mt,
            double? fin2,
            bool isSharpAngleParticles,
            bool calcbyFormula)
        {
            // FIN2 is not required here. A null FIN2 gives null only on the chart path, because
            // that path checks its inputs.
            if (k1 != null
                && kfi != null
                && mt != null
                && p2 != null
                && ip != null
                && il != null
                && (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                    ip <= 7.0d ||
                    (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                     ip.Value.RangeLeftOpenedRightClosed(
                         7.0d,
                         17.0d,
                         Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftClosedRightClosed(
                         0.0d,
                         0.25d,
                         Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(50.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftOpenedRightClosed(
                         0.25d,
                         0.75d,
                         Epsilon))))
            {
                return calcbyFormula
                           ? this.FiNnDniisByFormula(k1, kfi, mt)
                           : FiNNdniisByCharts(k1, kfi, fin2);
            }

            return null;
        }

        /// <summary>
        /// Рассчитывает Ckd для ДНИИС 92
        /// </summary>
        /// <param name="p2">Давление наддува P2, кПа</param>
        /// <param name="ip">Индикаторная мощность двигателя Ip, кВт</param>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="k2">Коэффициент K2</param>
        /// <param name="kp">Коэффициент Kп</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <param name="cn1">Коэффициент Cn1</param>
        /// <param name="calcbyFormula">Если true рассчитывать по формулам, иначе по таблеице</param>
        /// <returns>Ckd</returns>
        public double? CkdDniisGet(
            double? p2,
            double? ip,
            double? k2,
            double? kp,
            double? mt,
            double? cn1,
            double? il,
            bool calcbyFormula)
        {
            // Il above 0.75 is rejected before the bands are tested. The bands match those in Cn1
            // and Cn2.
            if (k2 != null
                && kp != null
                && mt != null
                && il != null
                && p2 != null
                && ip != null
                && !(il.Value > 0.75)
                && (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                    ip <= 7.0d ||
                    (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                     ip.Value.RangeLeftOpenedRightClosed(7.0d, 17.0d, Epsilon) &&
                     il.Value < 0.25) ||
                    (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                     ip.Value.RangeLeftOpenedRightClosed(7.0d, 17.0d, Epsilon) &&
                     il.Value.RangeLeftClosedRightClosed(0.25, 0.75, Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value <= 0.25) ||
                    (p2.Value.RangeLeftClosedRightClosed(40.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftOpenedRightClosed(0.25, 0.75, Epsilon))))
            {
                if (!calcbyFormula)
                {
                    // The chart path multiplies K2 · Kp · Cn1. The division by 1000 applies to
                    // both paths and changes the unit scale of the returned value.
                    double? res = CkdDniisByCharts(k2, kp, cn1);
                    const double Value2 = 1000d;
                    return res == null ? (double?)null : res. Value / Value2;
                }
                else
                {
                    // The formula path ignores Cn1 and derives the value from Mt and Il.
                    double? res = this.CKdDniisByFormula(k2, kp, mt, il);
                    const double Value2 = 1000d;
                    return res == null ? (double?)null : res.Value / Value2;
                }
            }

            return null;
        }

        /// <summary>
        /// Рассчитывает Cnn для ДНИИС 92
        /// </summary>
        /// <param name="p2">Давление наддува P2, кПа</param>
        /// <param name="ip">Индикаторная мощность двигателя Ip, кВт</param>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="k2">Коэффициент K2</param>
        /// <param name="kp">Коэффициент Kп</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <param name="cn2">Коэффициент Cn2</param>
        /// <param name="calcbyFormula">Если true рассчитывать по формулам, иначе по таблеице</param>
        /// <returns>Cnn</returns>
        public double? CnnDniisGet(
            double? p2,
            double? ip,
            double? k2,
            double? kp,
            double? mt,
            double? cn2,
            double? il,
            bool calcbyFormula)
        {
            // The admission rules are the same as in CkdDniisGet. The result is likewise divided
            // by 1000 on both paths.
            if (k2 != null
                && kp != null
                && mt != null
                && il != null
                && p2 != null
                && ip != null
                && !(il.Value > 0.75)
                && (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                    ip <= 7.0d ||
                    (p2.Value.RangeLeftClosedRightClosed(20.0, 90.0, Epsilon) &&
                     ip.Value.RangeLeftOpenedRightClosed(7.0d, 17.0d, Epsilon) &&
                     il.Value < 0.25) ||
                    (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                     ip.Value.RangeLeftOpenedRightClosed(7.0d, 17.0d, Epsilon) &&
                     il.Value.RangeLeftClosedRightClosed(0.25, 0.75, Epsilon)) ||
                    (p2.Value.RangeLeftClosedRightClosed(30.0, 90.0, Epsilon) &&
                     ip > 17.0d &&
                     il.Value <= 0.25) ||
                    (p2.Value.RangeLeftClosedRightClosed(40.0d, 90.0d, Epsilon) &&
                     ip > 17.0d &&
                     il.Value.RangeLeftOpenedRightClosed(0.25, 0.75, Epsilon))))
            {
                if (!calcbyFormula)
                {
                    double? res = CnnDniisByCharts(k2, kp, cn2);
                    const double Value2 = 1000d;
                    return res == null ? (double?)null : res.Value / Value2;
                }
                else
                {
                    double? res = this.CNnDniisByFormula(k2, kp, mt, il);
                    const double Value2 = 1000d;
                    return res == null ? (double?)null : res.Value / Value2;
                }
            }

            return null;
        }

        /// <summary>
        /// Рассчитывает FiKd для ДНИИС 92 путём нахождения по соответствующим графикам
        /// </summary>
        /// <param name="k1">Коэффициент K1</param>
        /// <param name="kfi">Коэффициент Кфи</param>
        /// <param name="fin1">Коэффициент FiN1</param>
        /// <returns>FiKd</returns>
        private static double? FiKdDniisByCharts(double? k1, double? kfi, double? fin1)
        {
            if (k1 == null
                || kfi == null
                || fin1 == null)
            {
                return null;
            }

            // The chart value FiN1 is scaled by both coefficients. Any null input returns null.
            double? mult = k1 * kfi;

            return mult * fin1;
        }

        /// <summary>
        /// Рассчитывает FiNN для ДНИИС 92 путём нахождения по соответствующим графикам
        /// </summary>
        /// <param name="k1">Коэффициент K1</param>
        /// <param name="kfi">Коэффициент Кфи</param>
        /// <param name="fin2">Коэффициент FiN2</param>
        /// <returns>FiNN</returns>
        private static double? FiNNdniisByCharts(double? k1, double? kfi, double? fin2)
        {
            if (k1 == null
                || kfi == null
                || fin2 == null)
            {
                return null;
            }

            double? mult = k1 * kfi;

            return mult * fin2;
        }

        /// <summary>
        /// Рассчитывает FiKd для ДНИИС 92 путём рассчитывания по формуле
        /// </summary>
        /// <param name="k1">Коэффициент K1</param>
        /// <param name="kfi">Коэффициент Кфи</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <returns>FiKd</returns>
        private double? FiKdDniisByFormula(double? k1, double? kfi, double? mt)
        {
            if (mt != null
                && k1 != null
                && kfi != null
                && mt > 0.0)
            {
                double? mult = k1 * kfi;

                const double Value2 = 46;

                var res = mult * Value2;

                // Mt is already required to be above zero, so the base 0.3 is raised to a positive
                // power. For example, K1 = Kфи = 1 and Mt = 1 give 46 · 0.3 = 13.8.
                double b = Math.Pow(0.3, Math.Max(0, mt.Value));

                return res * b;
            }

            return null;
        }

        /// <summary>
        /// Рассчитывает FiNN для ДНИИС 92 путём рассчитывания по формуле
        /// </summary>
        /// <param name="k1">Коэффициент K1</param>
        /// <param name="kfi">Коэффициент Кфи</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <returns>FiNN</returns>
        private double? FiNnDniisByFormula(double? k1, double? kfi, double? mt)
        {
            if (mt != null
                && kfi != null
                && k1 != null
                && mt > 0.0)
            {
                double? mult = k1 * kfi;

                const double Value2 = 37;

                var res = mult * Value2;

                // With the same form as FiKd, K1 = Kфи = 1 and Mt = 1 give 37 · 0.234 = 8.658.
                double b = Math.Pow(0.234, Math.Max(0, mt.Value));

                return res * b;
            }

            return null;
        }

        /// <summary>
        /// Рассчитывает Cnn для ДНИИС 92 путём нахождения по соответствующим графикам
        /// </summary>
        /// <param name="k2">Коэффициент K2</param>
        /// <param name="kp">Коэффициент Kп</param>
        /// <param name="cn2">Коэффициент Cn2</param>
        /// <returns>Cnn</returns>
        private double? CnnDniisByCharts(double? k2, double? kp, double? cn2)
        {
            if (k2 == null
                || kp == null
                || cn2 == null)
            {
                return null;
            }

            // The chart value Cn2 is scaled by K2 and Kp.
            double? mult = k2 * kp;

            return mult * cn2;
        }

        /// <summary>
        /// Рассчитывает Ckd для ДНИИС 92 путём нахождения по соответствующим графикам
        /// </summary>
        /// <param name="k2">Коэффициент K2</param>
        /// <param name="kp">Коэффициент Kп</param>
        /// <param name="cn1">Коэффициент Cn1</param>
        /// <returns>Ckd</returns>
        private static double? CkdDniisByCharts(double? k2, double? kp, double? cn1)
        {
            if (k2 == null
                || kp == null
                || cn1 == null)
            {
                return null;
            }

            // The chart value Cn1 is scaled by K2 and Kp.
            double? mult = k2 * kp;

            return mult * cn1;
        }

        /// <summary>
        /// Рассчитывает Cnn для ДНИИС 92 путём рассчитывания по формуле
        /// </summary>
        /// <param name="k2">Коэффициент K2</param>
        /// <param name="kp">Коэффициент Kп</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <returns>Cnn</returns>
        private double? CNnDniisByFormula(double? k2, double? kp, double? mt, double? il)
        {
            // K2 is not checked, but a null K2 propagates through res1 and is returned as null. Il
            // equal to 1 is excluded. Mt must be positive so that the fractional power is defined.
            if (kp != null
                && mt != null
                && il != null
                && !MathUtils.Equals(il, 1d, Epsilon)
                && mt.Value > 0.0)
            {
                // Negative Il is clamped to 0, which makes the denominator at least 1.
                var value = il.Value < 0 ? 0 : il.Value;

                // For example, K2 = Kp = 1, Mt = 1 and Il = 0 give 87 · 1 / 1 = 87 before the
                // caller divides by 1000.
                double? res1 = (k2 * kp * 87) * Math.Pow(mt.Value, 0.51d);

                double res2 = Math.Pow(1 + value, 3.85);

                double? res = res1 / res2;

                // A NaN result is reported as null rather than passed on.
                return res == null || double.IsNaN(res.Value) ? (double?)null : res;
            }

            return null;
        }

        /// <summary>
        /// Рассчитывает Ckd для ДНИИС 92 путём рассчитывания по формуле
        /// </summary>
        /// <param name="k2">Коэффициент K2</param>
        /// <param name="kp">Коэффициент Kп</param>
        /// <param name="mt">Массовый выброс Mt</param>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <returns>Ckd</returns>
        private double? CKdDniisByFormula(double? k2, double? kp, double? mt, double? il)
        {
            // The same preconditions apply as for Cnn: Il equal to 1 is excluded and Mt must be
            // positive.
            if (mt != null
                && il != null
                && kp != null
                && !MathUtils.Equals(il, 1d, Epsilon)
                && mt.Value > 0.0)
            {
                // Negative Il is clamped to 0, so the denominator never drops below 1.
                var value = il.Value < 0 ? 0 : il.Value;

                // For example, K2 = Kp = 1, Mt = 1 and Il = 0 give 79. With Il = 0.5 the
                // denominator is 1.5^3.62, which is about 4.34, giving about 18.2.
                double? res1 = (k2 * kp * 79) * Math.Pow(mt.Value, 0.32d);

                double res2 = Math.Pow(1 + value, 3.62);

                double? res = res1 / res2;

                return res == null || double.IsNaN(res.Value) ? (double?)null : res;
            }

            return null;
        }

        #endregion DNIIS 92

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Возвращает разницу между P и приведённым давлениям на основе P2 и Il
        /// </summary>
        /// <param name="il">Коэффициент избытка воздуха Il</param>
        /// <param name="p2">Давление наддува P2</param>
        /// <param name="p">P</param>
        /// <returns>разницу между P и приведённым давлениям на основе P2 и Il</returns>
        private double Difference(double il, double p2, double p)
        {
            // Each band picks one of three seven-point tables that are indexed by the same P2
            // nodes 20…100 kPa. Interpolation between these nodes gives the reduced pressure.
            if (il.RangeLeftClosedRightClosed(0, 0.25, Epsilon))
            {
                return p - this._arrayP2.Calculate(p2, this._arrayPnorm1);
            }

            // Negative Il is treated like the lowest band, so it uses the first pressure table.
            if (il < 0)
            {
                return p - this._arrayP2.Calculate(p2, this._arrayPnorm1);
            }

            if (il.RangeLeftOpenedRightClosed(0.25, 0.5, Epsilon))
            {
                return p - this._arrayP2.Calculate(p2, this._arrayPnorm2);
            }

            if (il.RangeLeftOpenedRightClosed(0.5, 0.75, Epsilon))
            {
                return p - this._arrayP2.Calculate(p2, this._arrayPnorm3);
            }

            // For Il above 0.75 the difference is always zero, which Kp would map to 1. Kp rejects
            // that range before calling here, so this branch is not reached from Kp.
            return p - p;
        }

        #endregion Private Methods

        #region Static EVIL

        /// <summary>
        /// Создаёт экземпляос класса с помощью внутренного механизма C#
        /// </summary>
        private static readonly Lazy<DalNiisCalculation> LazyInstance = new Lazy<DalNiisCalculation>(
            () =>
                {
                    // Lazy<T> with the default mode builds the single instance once, even under
                    // concurrent first access. All fields are read-only, so every caller shares
                    // the same tables.
                    var instance = new DalNiisCalculation();

                    // The private constructor means this factory is the only way to create an
                    // instance.
                    return instance;
                });

        #endregion Static EVIL
    }
}
