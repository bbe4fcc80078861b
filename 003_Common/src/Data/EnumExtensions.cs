using System;
using System.Runtime.Serialization;

namespace Common.Data
{
    /// <summary>
    /// Параметры норматива
    /// </summary>
    [DataContract(Namespace = "", Name = "NormParam")]
    public enum NormParam
    {
        /// <summary>
        /// Кол-во
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Количество определений")]
        [EnumMember(Value = nameof(Count))]
        Count = 0,
        /// <summary>
        /// Нормативное значение
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Нормативное значение")]
        [EnumMember(Value = nameof(Mean))]
        Mean = 1,
        /// <summary>
        /// Максимальное
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Максимум")]
        [EnumMember(Value = nameof(Max))]
        Max = 2,
        /// <summary>
        /// Минимальное
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Минимум")]
        [EnumMember(Value = nameof(Min))]
        Min = 3,
        /// <summary>
        /// Среднеквадратичное отклонение
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Среднеквадратическое отклонение")]
        [EnumMember(Value = "Deviation")]
        StandardDeviation = 4,
        /// <summary>
        /// Коэффициент вариации
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Коэффициент вариации")]
        [EnumMember(Value = "Variation")]
        VariationCoefficient = 5,
        /// <summary>
        /// Расчетное по </summary>
        [Common.EnumExtensions.EnumDescription("Расчетное (α=0.85)")]
        [EnumMember(Value = nameof(Calculated085))]
        Calculated085 = 6,
        /// <summary>
        /// Коэффициент безопасности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Коэффициент безопасности (α=0.85)")]
        [EnumMember(Value = nameof(SafetyRatio085))]
        SafetyRatio085 = 7,
        /// <summary>
        /// Расчетное по </summary>
        [Common.EnumExtensions.EnumDescription("Расчетное (α=0.90)")]
        [EnumMember(Value = nameof(Calculated090))]
        Calculated090 = 8,
        /// <summary>
        /// Коэффициент безопасности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Коэффициент безопасности (α=0.90)")]
        [EnumMember(Value = nameof(SafetyRatio090))]
        SafetyRatio090 = 9,
        /// <summary>
        /// Расчетное по </summary>
        [Common.EnumExtensions.EnumDescription("Расчетное (α=0.95)")]
        [EnumMember(Value = nameof(Calculated095))]
        Calculated095 = 10,
        /// <summary>
        /// Коэффициент безопасности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Коэффициент безопасности (α=0.95)")]
        [EnumMember(Value = nameof(SafetyRatio095))]
        SafetyRatio095 = 11,
        /// <summary>
        /// Расчетное по </summary>
        [Common.EnumExtensions.EnumDescription("Расчетное (α=0.975)")]
        [EnumMember(Value = nameof(Calculated0975))]
        Calculated0975 = 12,
        /// <summary>
        /// Коэффициент безопасности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Коэффициент безопасности (α=0.975)")]
        [EnumMember(Value = nameof(SafetyRatio0975))]
        SafetyRatio0975 = 13,
        /// <summary>
        /// Расчетное по </summary>
        [Common.EnumExtensions.EnumDescription("Расчетное (α=0.98)")]
        [EnumMember(Value = nameof(Calculated098))]
        Calculated098 = 14,
        /// <summary>
        /// Коэффициент безопасности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Коэффициент безопасности (α=0.98)")]
        [EnumMember(Value = nameof(SafetyRatio098))]
        SafetyRatio098 = 15,
        /// <summary>
        /// Расчетное по </summary>
        [Common.EnumExtensions.EnumDescription("Расчетное (α=0.99)")]
        [EnumMember(Value = nameof(Calculated099))]
        Calculated099 = 16,
        /// <summary>
        /// Коэффициент безопасности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Коэффициент безопасности (α=0.99)")]
        [EnumMember(Value = nameof(SafetyRatio099))]
        SafetyRatio099 = 17,
        // Names the other parts use.
        [EnumMember] A,
        [EnumMember] Amount,
        [EnumMember] AmountOfSample,
        [EnumMember] Averag,
        [EnumMember] Average,
        [EnumMember] AverageCalcedThaw,
        [EnumMember] AverageMean,
        [EnumMember] AverageSafetyThaw,
        [EnumMember] AverageValue,
        [EnumMember] Avg,
        [EnumMember] Avg085Safety,
        [EnumMember] Avg085Value,
        [EnumMember] Avg098Safety,
        [EnumMember] Avg098Value,
        [EnumMember] Avg099Safety,
        [EnumMember] Avg099Value,
        [EnumMember] Avrg,
        [EnumMember] C1Average,
        [EnumMember] C1Pdf085,
        [EnumMember] C1Pdf090,
        [EnumMember] C1Pdf095,
        [EnumMember] C1Pdf0975,
        [EnumMember] C1Pdf098,
        [EnumMember] C1Pdf099,
        [EnumMember] C1SafetyCoefficientPdf085,
        [EnumMember] C1SafetyCoefficientPdf090,
        [EnumMember] C1SafetyCoefficientPdf095,
        [EnumMember] C1SafetyCoefficientPdf0975,
        [EnumMember] C1SafetyCoefficientPdf098,
        [EnumMember] C1SafetyCoefficientPdf099,
        [EnumMember] C1Variation,
        [EnumMember] C2,
        [EnumMember] C4,
        [EnumMember] Calc,
        [EnumMember] Calc085,
        [EnumMember] Calc85,
        [EnumMember] Calc90,
        [EnumMember] Calc95,
        [EnumMember] Calc97,
        [EnumMember] Calc98,
        [EnumMember] Calc99,
        [EnumMember] Calced,
        [EnumMember] Calced085,
        [EnumMember] Calced085ShiftC,
        [EnumMember] Calced090,
        [EnumMember] Calced090Shift,
        [EnumMember] Calced090ShiftC,
        [EnumMember] Calced095,
        [EnumMember] Calced095Shift,
        [EnumMember] Calced0975,
        [EnumMember] Calced0975Shift,
        [EnumMember] Calced098,
        [EnumMember] Calced098Shift,
        [EnumMember] Calced099,
        [EnumMember] Calced099Shift,
        [EnumMember] Calced099ShiftC,
        [EnumMember] Calced85,
        [EnumMember] Calced90,
        [EnumMember] Calced95,
        [EnumMember] Calced975,
        [EnumMember] Calced98,
        [EnumMember] Calced99,
        [EnumMember] CalcedN085,
        [EnumMember] CalcedN090,
        [EnumMember] CalcedN095,
        [EnumMember] CalcedN098Thaw,
        [EnumMember] CalcedN099Thaw,
        [EnumMember] CalcedNormative0975,
        [EnumMember] CalcedNormative85,
        [EnumMember] CalcedNormative90,
        [EnumMember] CalcedNormative95,
        [EnumMember] CalcedNormative98,
        [EnumMember] CalcedNormative99,
        [EnumMember] Calculated_0_85,
        [EnumMember] Calculated_0_90,
        [EnumMember] Calculated_0_95,
        [EnumMember] Calculated_0_975,
        [EnumMember] Calculated_0_98,
        [EnumMember] Calculated_0_99,
        [EnumMember] Calk_085,
        [EnumMember] Calk_09,
        [EnumMember] Calk_095,
        [EnumMember] Calk_0975,
        [EnumMember] Calk_098,
        [EnumMember] Calk_099,
        [EnumMember] CoefficientOfVariation,
        [EnumMember] Coefficient_85,
        [EnumMember] Coefficient_90,
        [EnumMember] Coefficient_95,
        [EnumMember] Coefficient_975,
        [EnumMember] Coefficient_98,
        [EnumMember] Coefficient_99,
        [EnumMember] Confidence95Lower,
        [EnumMember] Confidence95Upper,
        [EnumMember] Confidence999Lower,
        [EnumMember] Confidence999Upper,
        [EnumMember] Confidence99Lower,
        [EnumMember] Confidence99Upper,
        [EnumMember] ContractKnToKs,
        [EnumMember] ContractSr,
        [EnumMember] CountNormative0,
        [EnumMember] CountNormative1,
        [EnumMember] DoKnToKs,
        [EnumMember] DoSr,
        [EnumMember] DzmInUgTo,
        [EnumMember] Excess_Main,
        [EnumMember] Excess_Reserve,
        [EnumMember] FromNZVAverage,
        [EnumMember] FromNZVCountK02,
        [EnumMember] FromNZVK085,
        [EnumMember] FromNZVK09,
        [EnumMember] FromNZVK095,
        [EnumMember] FromNZVK0975,
        [EnumMember] FromNZVMax,
        [EnumMember] FromNZVMin,
        [EnumMember] FromNZVSafetyK085,
        [EnumMember] FromNZVSafetyK09,
        [EnumMember] FromNZVSafetyK095,
        [EnumMember] FromNZVSafetyK0975,
        [EnumMember] FromNZVVariation,
        [EnumMember] InterquartileRange,
        [EnumMember] K095,
        [EnumMember] K0975,
        [EnumMember] K098,
        [EnumMember] K099,
        [EnumMember] Kg85,
        [EnumMember] Kg90,
        [EnumMember] Kg95,
        [EnumMember] Kg97,
        [EnumMember] Kg98,
        [EnumMember] Kg99,
        [EnumMember] KnToKs,
        [EnumMember] Kvant85,
        [EnumMember] Kvant90,
        [EnumMember] Kvant95,
        [EnumMember] Kvant975,
        [EnumMember] Kvant98,
        [EnumMember] Kvant99,
        [EnumMember] MN_Main,
        [EnumMember] MN_Reserve,
        [EnumMember] MaxCurrDesity,
        [EnumMember] MaxNormative,
        [EnumMember] MaxValue,
        [EnumMember] Maximum,
        [EnumMember] MaximumShift,
        [EnumMember] Med,
        [EnumMember] Median,
        [EnumMember] MedianValue,
        [EnumMember] MinCurrDesity,
        [EnumMember] MinNormative,
        [EnumMember] MinPvk,
        [EnumMember] MinValue,
        [EnumMember] Minimum,
        [EnumMember] Mo,
        [EnumMember] N,
        [EnumMember] Norm,
        [EnumMember] Norma,
        [EnumMember] Normative,
        [EnumMember] NormativeFor085,
        [EnumMember] NormativeFor090,
        [EnumMember] NormativeFor095,
        [EnumMember] NormativeFor098,
        [EnumMember] NormativeFor099,
        [EnumMember] NormativeFor0995,
        [EnumMember] NormativeS,
        [EnumMember] NormativeShift,
        [EnumMember] NormativeVal,
        [EnumMember] NormativeValAlpa085,
        [EnumMember] NormativeValAlpa090,
        [EnumMember] NormativeValAlpa095,
        [EnumMember] NormativeValAlpa0975,
        [EnumMember] NormativeValAlpa098,
        [EnumMember] NormativeValAlpa099,
        [EnumMember] NormativeValue,
        [EnumMember] PRED_098_MIN_2,
        [EnumMember] Probe,
        [EnumMember] Quantile25,
        [EnumMember] Quantile75,
        [EnumMember] R2,
        [EnumMember] R2Bound,
        [EnumMember] Range,
        [EnumMember] Result,
        [EnumMember] Rs1,
        [EnumMember] S,
        [EnumMember] ST_Main,
        [EnumMember] ST_Reserve,
        [EnumMember] Safety085,
        [EnumMember] Safety090,
        [EnumMember] Safety095,
        [EnumMember] Safety0975,
        [EnumMember] Safety098,
        [EnumMember] Safety099,
        [EnumMember] Safety85K,
        [EnumMember] Safety90K,
        [EnumMember] Safety95K,
        [EnumMember] Safety975K,
        [EnumMember] Safety98K,
        [EnumMember] Safety99K,
        [EnumMember] SafetyCoefficient085,
        [EnumMember] SafetyCoefficient090,
        [EnumMember] SafetyCoefficient095,
        [EnumMember] SafetyCoefficient0975,
        [EnumMember] SafetyCoefficient098,
        [EnumMember] SafetyCoefficient099,
        [EnumMember] SafetyK085,
        [EnumMember] SafetyK085ShiftC,
        [EnumMember] SafetyK090,
        [EnumMember] SafetyK090Shift,
        [EnumMember] SafetyK090ShiftC,
        [EnumMember] SafetyK095,
        [EnumMember] SafetyK095Shift,
        [EnumMember] SafetyK0975,
        [EnumMember] SafetyK0975Shift,
        [EnumMember] SafetyK098,
        [EnumMember] SafetyK098Shift,
        [EnumMember] SafetyK099,
        [EnumMember] SafetyK0995,
        [EnumMember] SafetyK099Shift,
        [EnumMember] SafetyK099ShiftC,
        [EnumMember] SafetyK85,
        [EnumMember] SafetyK90,
        [EnumMember] SafetyK95,
        [EnumMember] SafetyK975,
        [EnumMember] SafetyK98,
        [EnumMember] SafetyK99,
        [EnumMember] SafetyN085,
        [EnumMember] SafetyN090,
        [EnumMember] SafetyN095,
        [EnumMember] SafetyN098Thaw,
        [EnumMember] SafetyN099Thaw,
        [EnumMember] SafetyRatio_0_85,
        [EnumMember] SafetyRatio_0_90,
        [EnumMember] SafetyRatio_0_95,
        [EnumMember] SafetyRatio_0_975,
        [EnumMember] SafetyRatio_0_98,
        [EnumMember] SafetyRatio_0_99,
        [EnumMember] SettlementAndSwellCoefficientReliability,
        [EnumMember] SettlementAndSwellTemperatureCoefficientReliability,
        [EnumMember] SettlementCoefficientReliability,
        [EnumMember] SettlementTemperatureCoefficientReliability,
        [EnumMember] SigmaFinal,
        [EnumMember] Skewness,
        [EnumMember] Snt,
        [EnumMember] SrMax,
        [EnumMember] St_GN_Main,
        [EnumMember] St_GN_Reserve,
        [EnumMember] Standart085,
        [EnumMember] Standart09,
        [EnumMember] Standart095,
        [EnumMember] Standart0975,
        [EnumMember] Standart098,
        [EnumMember] Standart099,
        [EnumMember] StandartDeviationNormal,
        [EnumMember] StrengthAverageDiameter,
        [EnumMember] StrengthCalc085Diameter,
        [EnumMember] StrengthCalc090Diameter,
        [EnumMember] StrengthCalc095Diameter,
        [EnumMember] StrengthCalc0975Diameter,
        [EnumMember] StrengthCalc098Diameter,
        [EnumMember] StrengthCalc099Diameter,
        [EnumMember] StrengthCountDiameter,
        [EnumMember] StrengthMaxDiameter,
        [EnumMember] StrengthMinDiameter,
        [EnumMember] StrengthNormativeDiameter,
        [EnumMember] StrengthSafetyK0975Diameter,
        [EnumMember] StrengthSafetyK85Diameter,
        [EnumMember] StrengthSafetyK90Diameter,
        [EnumMember] StrengthSafetyK95Diameter,
        [EnumMember] StrengthSafetyK98Diameter,
        [EnumMember] StrengthSafetyK99Diameter,
        [EnumMember] StrengthVarCoefDiameter,
        [EnumMember] SwellCoefficientReliability,
        [EnumMember] SwellTemperatureCoefficientReliability,
        [EnumMember] TableSr,
        [EnumMember] Teta,
        [EnumMember] V,
        [EnumMember] Value,
        [EnumMember] Value085,
        [EnumMember] Value090,
        [EnumMember] Value095,
        [EnumMember] Value0975,
        [EnumMember] Value098,
        [EnumMember] Value099,
        [EnumMember] Value_85,
        [EnumMember] Value_90,
        [EnumMember] Value_95,
        [EnumMember] Value_975,
        [EnumMember] Value_98,
        [EnumMember] Value_99,
        [EnumMember] Var,
        [EnumMember] Variance,
        [EnumMember] Variate,
        [EnumMember] Variation,
        [EnumMember] VariationCoefficientNormal,
        [EnumMember] VariationValue,
        [EnumMember] Wc,
        [EnumMember] X,
        [EnumMember] _t,
        [EnumMember] average,
        [EnumMember] calc_k85,
        [EnumMember] calc_k90,
        [EnumMember] calc_k95,
        [EnumMember] calc_k975,
        [EnumMember] calc_k98,
        [EnumMember] calced085,
        [EnumMember] calced090,
        [EnumMember] calced095,
        [EnumMember] calced0975,
        [EnumMember] calced098,
        [EnumMember] calced099,
        [EnumMember] calced_099_shift,
        [EnumMember] count,
        [EnumMember] fc,
        [EnumMember] h_min,
        [EnumMember] k,
        [EnumMember] k85,
        [EnumMember] k90,
        [EnumMember] k95,
        [EnumMember] k975,
        [EnumMember] lower,
        [EnumMember] max,
        [EnumMember] middle,
        [EnumMember] min,
        [EnumMember] normative,
        [EnumMember] pndColumn3,
        [EnumMember] safe085,
        [EnumMember] safe090,
        [EnumMember] safe095,
        [EnumMember] safe0975,
        [EnumMember] safe098,
        [EnumMember] safe099,
        [EnumMember] safety_k_or_075_shift,
        [EnumMember] t0975,
        [EnumMember] t098,
        [EnumMember] upper,
        [EnumMember] variation,
        [EnumMember] МаксУсрелОсадкиOt,
        [EnumMember] Мин
    }
    /// <summary>
    /// Результаты вычислений по нормативам
    /// </summary>
    public interface INormResults
    {
        /// <summary>
        /// Кол-во
        /// </summary>
        int? Count { get; }
        /// <summary>
        /// Минимальное значение
        /// </summary>
        double? Min { get; }
        /// <summary>
        /// Максимальное значение
        /// </summary>
        double? Max { get; }
        /// <summary>
        /// Среднее значение
        /// </summary>
        double? Mean { get; }
        /// <summary>
        /// Выборочное среднеквадратичное отклонение
        /// </summary>
        double? StandardDeviation { get; }
        /// <summary>
        /// Коэффициент вариации
        /// </summary>
        double? VariationCoefficient { get; }
        /// <summary>
        /// Расчетное значение по α=0.85
        /// </summary>
        double? Calculated085 { get; }
        /// <summary>
        /// Коэффициент безопасности по η(n) (α=0.85)
        /// </summary>
        double? SafetyRatio085 { get; }
        /// <summary>
        /// Расчетное значение по α=0.9
        /// </summary>
        double? Calculated090 { get; }
        /// <summary>
        /// Коэффициент безопасности по η(n) (α=0.9)
        /// </summary>
        double? SafetyRatio090 { get; }
        /// <summary>
        /// Расчетное значение по α=0.95
        /// </summary>
        double? Calculated095 { get; }
        /// <summary>
        /// Коэффициент безопасности по η(n) (α=0.95)
        /// </summary>
        double? SafetyRatio095 { get; }
        /// <summary>
        /// Расчетное значение по α=0.975
        /// </summary>
        double? Calculated0975 { get; }
        /// <summary>
        /// Коэффициент безопасности по η(n) (α=0.975)
        /// </summary>
        double? SafetyRatio0975 { get; }
        /// <summary>
        /// Расчетное значение по α=0.98
        /// </summary>
        double? Calculated098 { get; }
        /// <summary>
        /// Коэффициент безопасности по η(n) (α=0.98)
        /// </summary>
        double? SafetyRatio098 { get; }
        /// <summary>
        /// Расчетное значение по α=0.99
        /// </summary>
        double? Calculated099 { get; }
        /// <summary>
        /// Коэффициент безопасности по η(n) (α=0.99)
        /// </summary>
        double? SafetyRatio099 { get; }
    }

    /// <summary>
    /// Options for safety ratio from stat calc.
    /// </summary>
    public interface ISafetyRatioCalcOptions
    {
        /// <summary>
        /// Should use i.e. A-F for calculation or take only from table, i.e., B,...
        /// </summary>
        /// <param name="paramId">Parameter id from safety ratio table.</param>
        /// <returns>Should use formula A-F.</returns>
        bool UsePlusInCalc(SoilProbeParams paramId);
    }

    /// <summary>
    /// Схемы среза
    /// </summary>
    [Flags]
    public enum ShiftSchemes : int
    {
        /// <summary>
        /// Консолидированный срез природной влажности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Консолидированный срез природной влажности")]
        Kp = 1 << 0,

        /// <summary>
        /// Консолидированный срез водонасыщенный
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Консолидированный срез водонасыщенный")]
        Kv = 1 << 1,

        /// <summary>
        /// Консолидированный срез заданной влажности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Консолидированный срез заданной влажности")]
        Kzv = 1 << 2,

        /// <summary>
        /// Неконсолидированный срез природной влажности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Неконсолидированный срез природной влажности")]
        Np = 1 << 3,

        /// <summary>
        /// Неконсолидированный срез водонасыщенный
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Неконсолидированный срез водонасыщенный")]
        Nv = 1 << 4,

        /// <summary>
        /// Неконсолидированный срез заданной влажности
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Неконсолидированный срез заданной влажности")]
        Nzv = 1 << 5,

        /// <summary>
        /// Union of the six shift-scheme bits, 0b111111 = 63.
        /// </summary>
        AllSchemes = Kp | Kv | Kzv | Np | Nv | Nzv,
        // Names the other parts use.
        None = 0
    }

    /// <summary>
    /// Схемы определения
    /// </summary>
    [Flags]
    public enum FreezingSchemes : int
    {
        /// <summary>
        /// Грунт - метал
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Грунт-метал")]
        Sm = 1 << 0,

        /// <summary>
        /// Грунт - бетон
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Грунт-бетон")]
        Sc = 1 << 1,

        /// <summary>
        /// Грунт - грунт
        /// </summary>
        [Common.EnumExtensions.EnumDescription("Грунт-грунт")]
        Ss = 1 << 2,

        /// <summary>
        /// Only three bits are defined here (1, 2 and 4, sum 7), yet this value is 63, so it also
        /// sets three bits with no named member.
        /// </summary>
        AllSchemes = 63,
        // Names the other parts use.
        None = 0
    }

    /// <summary>
    /// Тип среза (срез по нормальному сечению или по подготовленному сечению)
    /// </summary>
    [Flags]
    public enum ShiftType : int
    {
        /// <summary>
        /// Срез по нормальному сечению
        /// </summary>
        NormalSurface = 1 << 0,
        /// <summary>
        /// Срез по подготовленному сечению
        /// </summary>
        PreparedSurface = 1 << 1,
        /// <summary>
        /// Срез по подготовленному и увлажненному сечению
        /// </summary>
        PreparedAndWettedSurface = 1 << 2,
        /// <summary>
        /// Все типы среза
        /// </summary>
        AllTypes = NormalSurface | PreparedSurface | PreparedAndWettedSurface,
        // Names the other parts use for the three surfaces (their callers pass them where the
        // report property's trailing digit, the curve or the C/Fi pair means surface 1, 2 or 3).
        Normal = NormalSurface,
        Depth = NormalSurface,
        Ge = NormalSurface,
        KdpourRn = NormalSurface,
        Kp = NormalSurface,
        Nv1 = NormalSurface,
        TopT = NormalSurface,
        П = NormalSurface,
        Asu = PreparedSurface,
        Balance = PreparedSurface,
        KdpourRk = PreparedSurface,
        Ks = PreparedSurface,
        Kv = PreparedSurface,
        Nv2 = PreparedSurface,
        Р = PreparedSurface,
        PreparedSurfaceWithWet = PreparedAndWettedSurface,
        Delta = PreparedAndWettedSurface,
        Gf = PreparedAndWettedSurface,
        KdpourRo = PreparedAndWettedSurface,
        Kzv = PreparedAndWettedSurface,
        Nv3 = PreparedAndWettedSurface,
        Probes = PreparedAndWettedSurface,
        С = PreparedAndWettedSurface
    }

    /// <summary>
    /// Параметры карточки ИГЭ
    /// </summary>
    [DataContract(Namespace = "", Name = "IgeParams")]
    public enum IgeParams
    {
        /// <summary>
        /// Номер
        /// </summary>
        [EnumMember(Value = "Number")]
        Number = 0,
        /// <summary>
        /// Условный номер ИГЭ
        /// </summary>
        [EnumMember(Value = "LegendId")]
        LegendId = 1,
        /// <summary>
        /// Условный номер ГЭСН
        /// </summary>
        [EnumMember(Value = "NumberGesn")]
        NumberGesn = 2,
        /// <summary>
        /// Возраст отложения
        /// </summary>
        [EnumMember(Value = "GeoAge")]
        GeoAge = 3,
        /// <summary>
        /// Генетический тип отложения
        /// </summary>
        [EnumMember(Value = "GeneticIndex")]
        GeneticIndex = 4,
        /// <summary>
        /// Стиль для чертежей
        /// </summary>
        [EnumMember(Value = "DwgStyle")]
        DwgStyle = 5,
        /// <summary>
        /// Классификация грунта
        /// </summary>
        [EnumMember(Value = "Classification")]
        Classification = 6,
        /// <summary>
        /// Спец. классификация грунта
        /// </summary>
        [EnumMember(Value = "SpClassification")]
        SpClassification = 7,
        /// <summary>
        /// Кол-во опред.
        /// </summary>
        [EnumMember(Value = "ProbesCount")]
        ProbesCount = 8,
        /// <summary>
        /// Кол-во скважин
        /// </summary>
        [EnumMember(Value = "HolesCount")]
        HolesCount = 9,
        /// <summary>
        /// Перечень скважин
        /// </summary>
        [EnumMember(Value = "HolesNames")]
        HolesNames = 10,
        /// <summary>
        /// Кровля мин
        /// </summary>
        [EnumMember(Value = "LayerTopMin")]
        LayerTopMin = 11,
        /// <summary>
        /// Кровля макс
        /// </summary>
        [EnumMember(Value = "LayerTopMax")]
        LayerTopMax = 12,
        /// <summary>
        /// Почва мин
        /// </summary>
        [EnumMember(Value = "LayerBottomMin")]
        LayerBottomMin = 13,
        /// <summary>
        /// Почва макс
        /// </summary>
        [EnumMember(Value = "LayerBottomMax")]
        LayerBottomMax = 14,
        /// <summary>
        /// Отметка кровли мин
        /// </summary>
        [EnumMember(Value = "LayerMarkTopMin")]
        LayerMarkTopMin = 15,
        /// <summary>
        /// Отметка кровли макс
        /// </summary>
        [EnumMember(Value = "LayerMarkTopMax")]
        LayerMarkTopMax = 16,
        /// <summary>
        /// Отметка почвы мин
        /// </summary>
        [EnumMember(Value = "LayerMarkBottomMin")]
        LayerMarkBottomMin = 17,
        /// <summary>
        /// Отметка почвы макс
        /// </summary>
        [EnumMember(Value = "LayerMarkBottomMax")]
        LayerMarkBottomMax = 18,
        /// <summary>
        /// Мощность мин
        /// </summary>
        [EnumMember(Value = "LayerThicknessMin")]
        LayerThicknessMin = 19,
        /// <summary>
        /// Мощность макс
        /// </summary>
        [EnumMember(Value = "LayerThicknessMax")]
        LayerThicknessMax = 20,
        /// <summary>
        /// Средняя мощность
        /// </summary>
        [EnumMember(Value = "LayerThicknessAverage")]
        LayerThicknessAverage = 21,
        /// <summary>
        /// Wcr
        /// </summary>
        [EnumMember(Value = "Wcr")]
        Wcr = 22,
        /// <summary>
        /// M0
        /// </summary>
        [EnumMember(Value = "M0")]
        M0 = 23,
        /// <summary>
        /// Rf
        /// </summary>
        [EnumMember(Value = "Rf")]
        Rf = 24,
        /// <summary>
        /// Rf(%)
        /// </summary>
        [EnumMember(Value = "RfPerc")]
        RfPerc = 25,
        /// <summary>
        /// Pd/1.5
        /// </summary>
        [EnumMember(Value = "PdDivOneAndHalf")]
        PdDivOneAndHalf = 26,
        /// <summary>
        /// Вип.
        /// </summary>
        [EnumMember(Value = "FrostyHeavingDescr")]
        FrostyHeavingDescr = 27,
        /// <summary>
        /// K
        /// </summary>
        [EnumMember(Value = "K")]
        K = 28,
        /// <summary>
        /// Кр
        /// </summary>
        [EnumMember(Value = "AverageDiameter")]
        AverageDiameter = 29,
        /// <summary>
        /// D
        /// </summary>
        [EnumMember(Value = "D")]
        D = 30,
        /// <summary>
        /// T1
        /// </summary>
        [EnumMember(Value = "Time1")]
        Time1 = 31,
        /// <summary>
        /// T2
        /// </summary>
        [EnumMember(Value = "Time2")]
        Time2 = 32,
        /// <summary>
        /// Ty
        /// </summary>
        [EnumMember(Value = "TimeY")]
        TimeY = 33,
        /// <summary>
        /// Мд
        /// </summary>
        [EnumMember(Value = "Md")]
        Md = 34,
        /// <summary>
        /// Тфм
        /// </summary>
        [EnumMember(Value = "Tfm")]
        Tfm = 35,
        /// <summary>
        /// Время фазового перехода при замораживании
        /// </summary>
        [EnumMember(Value = "Timefm")]
        Timefm = 36,
        /// <summary>
        /// Тттм
        /// </summary>
        [EnumMember(Value = "Tthm")]
        Tthm = 37,
        /// <summary>
        /// Время фазового перехода при оттаивании
        /// </summary>
        [EnumMember(Value = "Timethm")]
        Timethm = 38,
        /// <summary>
        /// Тотт
        /// </summary>
        [EnumMember(Value = "Dthn")]
        Dthn = 39,
        /// <summary>
        /// ДС
        /// </summary>
        [EnumMember(Value = "Ds")]
        Ds = 40,
        /// <summary>
        /// РЕССТ
        /// </summary>
        [EnumMember(Value = "Ros")]
        Ros = 41,
        /// <summary>
        /// Qфаз
        /// </summary>
        [EnumMember(Value = "Q2")]
        Q2 = 42,
        /// <summary>
        /// Тмах
        /// </summary>
        [EnumMember(Value = "Df")]
        Df = 43,
        /// <summary>
        /// Тттч
        /// </summary>
        [EnumMember(Value = "Tthc")]
        Tthc = 44,
        /// <summary>
        /// Время фазового перехода при оттаивании
        /// </summary>
        [EnumMember(Value = "Timethc")]
        Timethc = 45,
        /// <summary>
        /// ЛАМбдаН
        /// </summary>
        [EnumMember(Value = "LambdaS")]
        LambdaS = 46,
        /// <summary>
        /// Ррт
        /// </summary>
        [EnumMember(Value = "Rs")]
        Rs = 47,
        /// <summary>
        /// Тмертв
        /// </summary>
        [EnumMember(Value = "TbFrozen")]
        TbFrozen = 48,
        /// <summary>
        /// Т0
        /// </summary>
        [EnumMember(Value = "T0")]
        T0 = 49,
        /// <summary>
        /// Ст.tср
        /// </summary>
        [EnumMember(Value = "MidT")]
        MidT = 50,
        /// <summary>
        /// КМ
        /// </summary>
        [EnumMember(Value = "Km")]
        Km = 51,
        /// <summary>
        /// Q
        /// </summary>
        [EnumMember(Value = "Q")]
        Q = 52,
        /// <summary>
        /// Q1
        /// </summary>
        [EnumMember(Value = "Q1")]
        Q1 = 53,
        /// <summary>
        /// Н ОТТ
        /// </summary>
        [EnumMember(Value = "Dth")]
        Dth = 54,
        /// <summary>
        /// ЛАМбдазм
        /// </summary>
        [EnumMember(Value = "LambdaF")]
        LambdaF = 55,
        /// <summary>
        /// ЛАМбдаоттз
        /// </summary>
        [EnumMember(Value = "LambdaTh")]
        LambdaTh = 56,
        /// <summary>
        /// СВзм
        /// </summary>
        [EnumMember(Value = "Cf")]
        Cf = 57,
        /// <summary>
        /// СВотз
        /// </summary>
        [EnumMember(Value = "Cth")]
        Cth = 58,
        /// <summary>
        /// НЮ
        /// </summary>
        [EnumMember(Value = "Lnu")]
        Lnu = 59,
        // Names the other parts use.
        [EnumMember] Akg,
        [EnumMember] AllParams,
        [EnumMember] AlphaProp,
        [EnumMember] BoreholesCountOfLayers,
        [EnumMember] BoreholesNamesOfLayers,
        [EnumMember] Class,
        [EnumMember] Class2,
        [EnumMember] ClassName,
        [EnumMember] ClassificationSP,
        [EnumMember] CountProb,
        [EnumMember] Cv_f,
        [EnumMember] Cv_th,
        [EnumMember] Defrosting,
        [EnumMember] Density,
        [EnumMember] DescriptionEng,
        [EnumMember] DescriptionRus,
        [EnumMember] E,
        [EnumMember] Ek,
        [EnumMember] FiGruntProp,
        [EnumMember] Freezing,
        [EnumMember] FreezingDepth,
        [EnumMember] FreezingTemperature,
        [EnumMember] GeoNumberEng,
        [EnumMember] GeoNumberRus,
        [EnumMember] Geoakust,
        [EnumMember] Geoexpres,
        [EnumMember] GeologicalAge,
        [EnumMember] GesnNumber,
        [EnumMember] GruntCategory,
        [EnumMember] GruntCategoryEng,
        [EnumMember] GruntType,
        [EnumMember] H_s,
        [EnumMember] HeatCapacityFrozen,
        [EnumMember] HeatCapacityThawed,
        [EnumMember] I,
        [EnumMember] IW,
        [EnumMember] IceContent,
        [EnumMember] IgeNumber,
        [EnumMember] IkrAkg,
        [EnumMember] IndexNumber,
        [EnumMember] Ip,
        [EnumMember] Isg,
        [EnumMember] IsometryStyle,
        [EnumMember] KAgr,
        [EnumMember] L_nu,
        [EnumMember] LayersAltSoleMax,
        [EnumMember] LayersAltSoleMin,
        [EnumMember] LayersAltTopMax,
        [EnumMember] LayersAltTopMin,
        [EnumMember] LayersPowerAvg,
        [EnumMember] LayersPowerMax,
        [EnumMember] LayersPowerMin,
        [EnumMember] LayersSoleMax,
        [EnumMember] LayersSoleMin,
        [EnumMember] LayersTopMax,
        [EnumMember] LayersTopMin,
        [EnumMember] LjAuto,
        [EnumMember] Ll,
        [EnumMember] Lp,
        [EnumMember] Mo,
        [EnumMember] OGE,
        [EnumMember] Osadka,
        [EnumMember] OsnNagr,
        [EnumMember] Pi,
        [EnumMember] Plastich,
        [EnumMember] Poriz,
        [EnumMember] PoterUpor,
        [EnumMember] Poterisj,
        [EnumMember] Puchinistost,
        [EnumMember] QOtt,
        [EnumMember] R_s,
        [EnumMember] Remakvarg,
        [EnumMember] Remark,
        [EnumMember] Remarkgf,
        [EnumMember] Rodst,
        [EnumMember] SamplesCount,
        [EnumMember] T,
        [EnumMember] T1,
        [EnumMember] TIp,
        [EnumMember] TIs,
        [EnumMember] Tcp_0,
        [EnumMember] Tcp_f_m,
        [EnumMember] Tcp_th_m,
        [EnumMember] ThawingDepth,
        [EnumMember] ThermalConductivityFrozen,
        [EnumMember] ThermalConductivityThawed,
        [EnumMember] Thikness,
        [EnumMember] Trp_bf,
        [EnumMember] Trp_th_c,
        [EnumMember] ViDpPi,
        [EnumMember] Watergf12,
        [EnumMember] Watergf15,
        [EnumMember] Watergf18,
        [EnumMember] Watergf3,
        [EnumMember] Watergf6,
        [EnumMember] acp_s,
        [EnumMember] cR,
        [EnumMember] cp_D,
        [EnumMember] cp_d,
        [EnumMember] df,
        [EnumMember] dn_th_n,
        [EnumMember] dth,
        [EnumMember] k_m,
        [EnumMember] lambda_f,
        [EnumMember] lambda_th,
        [EnumMember] m_d,
        [EnumMember] p_s,
        [EnumMember] q1,
        [EnumMember] q2,
        [EnumMember] t2,
        [EnumMember] t_f_m,
        [EnumMember] t_th_m,
        [EnumMember] trp_th_c,
        [EnumMember] ty,
        [EnumMember] бRX100
    }
}
