using Common.Data;

namespace Reports.Models.IgeReport {
    /// <summary>
    /// Все нормативные значения на основе одного инж-геол элемента
    /// </summary>
    public partial class IgeInfo {
        // Коэффициент надежности
        public double? SafetyK095SrThaw {
            // Reads the same element-wide table as every other property here. If no element is
            // attached, _ige is null and the whole chain yields null rather than throwing, so the
            // report shows an empty cell.
            get => _ige?.Normatives[SoilProbeParams.CPlastThaw][NormParam.SafetyN095];
        }

        // Расчетное значение
        public double? Calced0975SrThaw {
            // The thawed design value at 0.975 is read from the AverageCalcedThaw entry, not from
            // a CalcedN-style key. Keep this pairing in step with SafetyK0975SrThaw, which reads
            // AverageSafetyThaw.
            get => _ige?.Normatives[SoilProbeParams.CPlastThaw][NormParam.AverageCalcedThaw];
        }

        // Коэффициент надежности
        public double? SafetyK0975SrThaw {
            // Pairs with Calced0975SrThaw: both use the Average...Thaw entries of the CPlastThaw
            // series.
            get => _ige?.Normatives[SoilProbeParams.CPlastThaw][NormParam.AverageSafetyThaw];
        }

        // Расчетное значение
        public double? Calced098SrThaw {
            // Design value at 0.98 for the thawed series. It sits next to the safety factor read
            // from SafetyN098Thaw.
            get => _ige?.Normatives[SoilProbeParams.CPlastThaw][NormParam.CalcedN098Thaw];
        }

        // Коэффициент надежности
        public double? SafetyK098SrThaw {
            // Safety factor at 0.98 for the thawed series. It must use the same confidence level
            // as Calced098SrThaw so the report columns match.
            get => _ige?.Normatives[SoilProbeParams.CPlastThaw][NormParam.SafetyN098Thaw];
        }

        // Расчетное значение
        public double? Calced099SrThaw {
            // Design value at 0.99 for the thawed series. It is paired with SafetyK099SrThaw
            // below.
            get => _ige?.Normatives[SoilProbeParams.CPlastThaw][NormParam.CalcedN099Thaw];
        }

        /// <summary>
        /// Safety factor at 0.99 for the CPlastThaw series.
        /// </summary>
        public double? SafetyK099SrThaw {
            // Returns null when no element is attached, as every getter here does.
            get => _ige?.Normatives[SoilProbeParams.CPlastThaw][NormParam.SafetyN099Thaw];
        }

        #region Сцепление

        /// <summary>
        /// Нормативное сцепление Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? NormativeShiftCKp1 {
            // Value in the source units of the series. The Kpa twin below only rescales this same
            // entry.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Normative];
        }

        /// <summary>
        /// Нормативное сцепление Кр.1 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? NormativeShiftCKp1Kpa {
            // A null from either _ige or the lookup stays null through the lifted multiplication,
            // so no zero appears in the report. With a factor of 1000, 0.025 becomes 25.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Normative] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Нормативное угол внутреннего трения φ Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? NormativeShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.Normative];
        }

        /// <summary>
        /// The tangent comes from its own series, FiShiftKp1Tan, not from taking the tangent of
        /// NormativeShiftFiKp1. Statistics of tan φ need not equal the tangent of the same
        /// statistic of φ. For example, the average of tan 20° and tan 40° is about 0.602, while
        /// tan 30° is about 0.577.
        /// </summary>
        public double? NormativeShiftTanFiKp1 {
            // Same key pattern as the angle, with the Tan series swapped in.
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.Normative];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Нормативное сцепление Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? NormativeShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Normative];
        }

        /// <summary>
        /// Нормативное сцепление Кр.2 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? NormativeShiftCKp2Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Normative] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Нормативное угол внутреннего трения φ Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? NormativeShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.Normative];
        }

        /// <summary>
        /// Tangent series for test series 2. It is kept separate from the angle series for the same
        /// reason as in series 1.
        /// </summary>
        public double? NormativeShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.Normative];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Нормативное сцепление Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? NormativeShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Normative];
        }

        /// <summary>
        /// Нормативное сцепление Кр.3 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? NormativeShiftCKp3Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Normative] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Нормативное угол внутреннего трения φ Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? NormativeShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.Normative];
        }

        /// <summary>
        /// Tangent series for test series 3.
        /// </summary>
        public double? NormativeShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.Normative];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Количество совместных сцеплений Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? CountShiftCKp1 {
            // The count is exposed as double? because the Normatives table holds doubles for every
            // statistic. Round or format it in the report if a whole number is needed.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Count];
        }

        // Угол внутреннего трения

        /// <summary>
        /// Количество совместных углов внутреннего трения φ (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? CountShiftFiKp1 {
            // The angle count comes from the FiShiftKp1 series. It can differ from the cohesion
            // count if the series hold different numbers of values.
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.Count];
        }

        /// <summary>
        /// Count of the tangent series, which is read separately from the angle count.
        /// </summary>
        public double? CountShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.Count];
        }

        // Сцепление

        /// <summary>
        /// Количество совместных сцеплений Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? CountShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Count];
        }

        // Угол внутреннего трения

        /// <summary>
        /// Количество совместных углов внутреннего трения φ (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? CountShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.Count];
        }

        public double? CountShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.Count];
        }

        // Сцепление

        /// <summary>
        /// Количество совместных сцеплений Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? CountShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Count];
        }

        // Угол внутреннего трения

        /// <summary>
        /// Количество совместных углов внутреннего трения φ (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? CountShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.Count];
        }

        public double? CountShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.Count];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Максимальное сцепление Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MaxShiftCKp1 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Max];
        }

        /// <summary>
        /// Максимальное сцепление Кр.1 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? MaxShiftCKp1Kpa {
            // Converts the maximum by the same factor as the normative value. Scaling by a
            // positive factor keeps max above min.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Max] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Максимальное угол внутреннего трения φ Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MaxShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.Max];
        }

        public double? MaxShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.Max];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Максимальное сцепление Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MaxShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Max];
        }

        /// <summary>
        /// Максимальное сцепление Кр.2 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? MaxShiftCKp2Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Max] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Максимальное угол внутреннего трения φ Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MaxShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.Max];
        }

        public double? MaxShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.Max];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Максимальное сцепление Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MaxShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Max];
        }

        /// <summary>
        /// Максимальное сцепление Кр.3 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? MaxShiftCKp3Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Max] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Максимальное угол внутреннего трения φ Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MaxShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.Max];
        }

        public double? MaxShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.Max];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Минимальное сцепление Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MinShiftCKp1 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Min];
        }

        /// <summary>
        /// Минимальное сцепление Кр.1 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? MinShiftCKp1Kpa {
            // Minimum in kPa, scaled by the same factor as MaxShiftCKp1Kpa so the range stays
            // consistent.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Min] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Минимальное угол внутреннего трения φ Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MinShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.Min];
        }

        public double? MinShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.Min];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Минимальное сцепление Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MinShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Min];
        }

        /// <summary>
        /// Минимальное сцепление Кр.2 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? MinShiftCKp2Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Min] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Минимальное угол внутреннего трения φ Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MinShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.Min];
        }

        public double? MinShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.Min];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Минимальное сцепление Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MinShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Min];
        }

        /// <summary>
        /// Минимальное сцепление Кр.3 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? MinShiftCKp3Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Min] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Минимальное угол внутреннего трения φ Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? MinShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.Min];
        }

        public double? MinShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.Min];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Среднее сцепление Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? AverageShiftCKp1 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Average];
        }

        /// <summary>
        /// Среднее сцепление Кр.1 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? AverageShiftCKp1Kpa {
            // Average in kPa, derived the same way as the normative value in kPa.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Average] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Среднее угол внутреннего трения φ Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? AverageShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.Average];
        }

        public double? AverageShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.Average];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Среднее сцепление Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? AverageShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Average];
        }

        /// <summary>
        /// Среднее сцепление Кр.2 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? AverageShiftCKp2Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Average] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Среднее угол внутреннего трения φ Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? AverageShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.Average];
        }

        public double? AverageShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.Average];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Среднее сцепление Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? AverageShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Average];
        }

        /// <summary>
        /// Среднее сцепление Кр.3 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? AverageShiftCKp3Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Average] * Measure.MPAToKPA;
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Среднее угол внутреннего трения φ Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? AverageShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.Average];
        }

        public double? AverageShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.Average];
        }
        
        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Вариация сцепления Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? VariationShiftCKp1 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Variation];
        }

        /// <summary>
        /// Вариация сцепления Кр.1 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? VariationShiftCKp1Kpa {
            // The variation is a dimensionless ratio, so it takes no unit factor, unlike the
            // other cohesion statistics.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.Variation];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Вариация угол внутреннего трения φ Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? VariationShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.Variation];
        }

        public double? VariationShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.Variation];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Вариация сцепления Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? VariationShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Variation];
        }

        /// <summary>
        /// Вариация сцепления Кр.2 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? VariationShiftCKp2Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.Variation];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Вариация угол внутреннего трения φ Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? VariationShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.Variation];
        }

        public double? VariationShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.Variation];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Вариация сцепления Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? VariationShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Variation];
        }

        /// <summary>
        /// Вариация сцепления Кр.3 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? VariationShiftCKp3Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.Variation];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Вариация угол внутреннего трения φ Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? VariationShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.Variation];
        }

        public double? VariationShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.Variation];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Расчетное значения сцепления (0.85) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced085ShiftCKp1 {
            // Design cohesion at the 0.85 level. Each level has its own CalcedN key, and its
            // safety factor is the SafetyN key of the same level.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.CalcedN085];
        }

        /// <summary>
        /// Расчетное значения сцепления (0.85) - Кр.1 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? Calced085ShiftCKp1Kpa {
            // Unit conversion only; the matching safety factor below is not rescaled.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.CalcedN085] * Measure.MPAToKPA;
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения сцепления (0.85) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK085ShiftCKp1 {
            // The safety factor is a ratio, so there is no kPa twin for it.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.SafetyN085];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Расчетное значения угла внутреннего трения φ (0.85) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced085ShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.CalcedN085];
        }

        /// <summary>
        /// Коэффициент надежности  расчетного значения угла внутреннего трения φ (0.85) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK085ShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.SafetyN085];
        }

        /// <summary>
        /// Design value of the tangent series, read directly rather than as the tangent of
        /// Calced085ShiftFiKp1.
        /// </summary>
        public double? Calced085ShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.CalcedN085];
        }

        /// <summary>
        /// Safety factor of the tangent series. It can differ from SafetyK085ShiftFiKp1 because it
        /// comes from a different series.
        /// </summary>
        public double? SafetyK085ShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.SafetyN085];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Расчетное значения сцепления (0.85) - Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced085ShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.CalcedN085];
        }

        /// <summary>
        /// Расчетное значения сцепления (0.85) - Кр.2 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? Calced085ShiftCKp2Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.CalcedN085] * Measure.MPAToKPA;
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения сцепления (0.85) - Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK085ShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.SafetyN085];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Расчетное значения угла внутреннего трения φ (0.85) - Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced085ShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.CalcedN085];
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения угла внутреннего трения φ (0.85) - Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK085ShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.SafetyN085];
        }

        /// <summary>
        /// Tangent design value for series 2 at 0.85.
        /// </summary>
        public double? Calced085ShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.CalcedN085];
        }

        public double? SafetyK085ShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.SafetyN085];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Расчетное значения сцепления (0.85) - Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced085ShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.CalcedN085];
        }

        /// <summary>
        /// Расчетное значения сцепления (0.85) - Кр.3 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? Calced085ShiftCKp3Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.CalcedN085] * Measure.MPAToKPA;
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения сцепления (0.85) - Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK085ShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.SafetyN085];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Расчетное значения угла внутреннего трения φ (0.85) - Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced085ShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.CalcedN085];
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения угла внутреннего трения φ (0.85) - Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK085ShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.SafetyN085];
        }

        /// <summary>
        /// Tangent design value for series 3 at 0.85.
        /// </summary>
        public double? Calced085ShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.CalcedN085];
        }

        public double? SafetyK085ShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.SafetyN085];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Расчетное значения сцепления (0.90) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced090ShiftCKp1 {
            // The 0.90 level follows the same key pairing as 0.85: CalcedN090 with SafetyN090.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.CalcedN090];
        }

        /// <summary>
        /// Расчетное значения сцепления (0.90) - Кр.1 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? Calced090ShiftCKp1Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.CalcedN090] * Measure.MPAToKPA;
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения сцепления (0.90) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK090ShiftCKp1 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.SafetyN090];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Расчетное значения угла внутреннего трения φ (0.90) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced090ShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.CalcedN090];
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения угла внутреннего трения φ (0.90) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK090ShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.SafetyN090];
        }

        /// <summary>
        /// Tangent design value at 0.90, read from its own series.
        /// </summary>
        public double? Calced090ShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.CalcedN090];
        }

        public double? SafetyK090ShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.SafetyN090];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Расчетное значения сцепления (0.90) - Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced090ShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.CalcedN090];
        }

        /// <summary>
        /// Расчетное значения сцепления (0.90) - Кр.2 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? Calced090ShiftCKp2Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.CalcedN090] * Measure.MPAToKPA;
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения сцепления (0.90) - Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK090ShiftCKp2 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp2][NormParam.SafetyN090];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Расчетное значения угла внутреннего трения φ (0.90) - Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced090ShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.CalcedN090];
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения угла внутреннего трения φ (0.90) - Кр.2 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK090ShiftFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2][NormParam.SafetyN090];
        }

        public double? Calced090ShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.CalcedN090];
        }

        public double? SafetyK090ShiftTanFiKp2 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp2Tan][NormParam.SafetyN090];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Расчетное значения сцепления (0.90) - Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced090ShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.CalcedN090];
        }

        /// <summary>
        /// Расчетное значения сцепления (0.90) - Кр.3 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? Calced090ShiftCKp3Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.CalcedN090] * Measure.MPAToKPA;
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения сцепления (0.90) - Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK090ShiftCKp3 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp3][NormParam.SafetyN090];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Расчетное значения угла внутреннего трения φ (0.90) - Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced090ShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.CalcedN090];
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения угла внутреннего трения φ (0.90) - Кр.3 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK090ShiftFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3][NormParam.SafetyN090];
        }

        public double? Calced090ShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.CalcedN090];
        }

        public double? SafetyK090ShiftTanFiKp3 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp3Tan][NormParam.SafetyN090];
        }

        #endregion Угол внутреннего трения

        #region Сцепление

        /// <summary>
        /// Расчетное значения сцепления (0.95) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced095ShiftCKp1 {
            // The 0.95 level is exposed for series 1 only in this file.
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.CalcedN095];
        }

        /// <summary>
        /// Расчетное значения сцепления (0.95) - Кр.1 (общих сёдел, по уплотнению песка) в кПа
        /// </summary>
        public double? Calced095ShiftCKp1Kpa {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.CalcedN095] * Measure.MPAToKPA;
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения сцепления (0.95) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK095ShiftCKp1 {
            get => _ige?.Normatives[SoilProbeParams.CShiftKp1][NormParam.SafetyN095];
        }

        #endregion

        #region Угол внутреннего трения

        /// <summary>
        /// Расчетное значения угла внутреннего трения φ (0.95) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? Calced095ShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.CalcedN095];
        }

        /// <summary>
        /// Коэффициент надежности расчетного значения угла внутреннего трения φ  (0.95) - Кр.1 (общих сёдел, по уплотнению песка)
        /// </summary>
        public double? SafetyK095ShiftFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1][NormParam.SafetyN095];
        }

        /// <summary>
        /// Tangent design value at 0.95 for series 1.
        /// </summary>
        public double? Calced095ShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.CalcedN095];
        }

        /// <summary>
        /// Safety factor of the tangent series at 0.95. It is paired with Calced095ShiftTanFiKp1.
        /// </summary>
        public double? SafetyK095ShiftTanFiKp1 {
            get => _ige?.Normatives[SoilProbeParams.FiShiftKp1Tan][NormParam.SafetyN095];
        }

        #endregion Угол внутреннего трения
    }
}
