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
        [EnumMember] Confidence95Lower,
        [EnumMember] Confidence95Upper,
        [EnumMember] Confidence999Lower,
        [EnumMember] Confidence999Upper,
        [EnumMember] Confidence99Lower,
        [EnumMember] Confidence99Upper,
        [EnumMember] ContractKnToKs,
        [EnumMember] ContractSr,
        [EnumMember] DoKnToKs,
        [EnumMember] DoSr,
        [EnumMember] DzmInUgTo,
        [EnumMember] Excess_Main,
        [EnumMember] Excess_Reserve,
        [EnumMember] InterquartileRange,
        [EnumMember] KnToKs,
        [EnumMember] MN_Main,
        [EnumMember] MN_Reserve,
        [EnumMember] Med,
        [EnumMember] Median,
        [EnumMember] Quantile25,
        [EnumMember] Quantile75,
        [EnumMember] R2,
        [EnumMember] R2Bound,
        [EnumMember] Range,
        [EnumMember] ST_Main,
        [EnumMember] ST_Reserve,
        [EnumMember] SettlementAndSwellCoefficientReliability,
        [EnumMember] SettlementAndSwellTemperatureCoefficientReliability,
        [EnumMember] SettlementCoefficientReliability,
        [EnumMember] SettlementTemperatureCoefficientReliability,
        [EnumMember] Skewness,
        [EnumMember] SrMax,
        [EnumMember] St_GN_Main,
        [EnumMember] St_GN_Reserve,
        [EnumMember] SwellCoefficientReliability,
        [EnumMember] SwellTemperatureCoefficientReliability,
        [EnumMember] TableSr,
        [EnumMember] Value085,
        [EnumMember] Value090,
        [EnumMember] Value095,
        [EnumMember] Value0975,
        [EnumMember] Value098,
        [EnumMember] Value099,
        // Other names of the quantities above: one quantity, one value.
        A = VariationCoefficient,
        Amount = Count,
        AmountOfSample = Count,
        Averag = StandardDeviation,
        Average = StandardDeviation,
        AverageCalcedThaw = Calculated0975,
        AverageMean = StandardDeviation,
        AverageSafetyThaw = SafetyRatio0975,
        AverageValue = StandardDeviation,
        Avg = Mean,
        Avg085Safety = SafetyRatio085,
        Avg085Value = Calculated085,
        Avg098Safety = SafetyRatio098,
        Avg098Value = Calculated098,
        Avg099Safety = SafetyRatio099,
        Avg099Value = Calculated099,
        Avrg = StandardDeviation,
        C1Average = StandardDeviation,
        C1Pdf085 = Calculated085,
        C1Pdf090 = Calculated090,
        C1Pdf095 = Calculated095,
        C1Pdf0975 = Calculated0975,
        C1Pdf098 = Calculated098,
        C1Pdf099 = Calculated099,
        C1SafetyCoefficientPdf085 = SafetyRatio085,
        C1SafetyCoefficientPdf090 = SafetyRatio090,
        C1SafetyCoefficientPdf095 = SafetyRatio095,
        C1SafetyCoefficientPdf0975 = SafetyRatio0975,
        C1SafetyCoefficientPdf098 = SafetyRatio098,
        C1SafetyCoefficientPdf099 = SafetyRatio099,
        C1Variation = VariationCoefficient,
        C2 = Calculated090,
        C4 = Calculated095,
        Calc = Mean,
        Calc085 = Calculated085,
        Calc85 = Calculated085,
        Calc90 = Calculated090,
        Calc95 = Calculated095,
        Calc97 = Calculated0975,
        Calc98 = Calculated098,
        Calc99 = Calculated099,
        Calced = Calculated085,
        Calced085 = Calculated085,
        Calced085ShiftC = Calculated085,
        Calced090 = Calculated090,
        Calced090Shift = Calculated090,
        Calced090ShiftC = Calculated090,
        Calced095 = Calculated095,
        Calced095Shift = Calculated095,
        Calced0975 = Calculated0975,
        Calced0975Shift = Calculated0975,
        Calced098 = Calculated098,
        Calced098Shift = Calculated098,
        Calced099 = Calculated099,
        Calced099Shift = Calculated099,
        Calced099ShiftC = Calculated099,
        Calced85 = Calculated085,
        Calced90 = Calculated090,
        Calced95 = Calculated095,
        Calced975 = Calculated0975,
        Calced98 = Calculated098,
        Calced99 = Calculated099,
        CalcedN085 = Calculated085,
        CalcedN090 = Calculated090,
        CalcedN095 = Calculated095,
        CalcedN098Thaw = Calculated098,
        CalcedN099Thaw = Calculated099,
        CalcedNormative0975 = Calculated0975,
        CalcedNormative85 = Calculated085,
        CalcedNormative90 = Calculated090,
        CalcedNormative95 = Calculated095,
        CalcedNormative98 = Calculated098,
        CalcedNormative99 = Calculated099,
        Calculated_0_85 = Calculated085,
        Calculated_0_90 = Calculated090,
        Calculated_0_95 = Calculated095,
        Calculated_0_975 = Calculated0975,
        Calculated_0_98 = Calculated098,
        Calculated_0_99 = Calculated099,
        Calk_085 = SafetyRatio085,
        Calk_09 = SafetyRatio090,
        Calk_095 = SafetyRatio095,
        Calk_0975 = SafetyRatio0975,
        Calk_098 = SafetyRatio098,
        Calk_099 = SafetyRatio099,
        CoefficientOfVariation = VariationCoefficient,
        Coefficient_85 = SafetyRatio085,
        Coefficient_90 = SafetyRatio090,
        Coefficient_95 = SafetyRatio095,
        Coefficient_975 = SafetyRatio0975,
        Coefficient_98 = SafetyRatio098,
        Coefficient_99 = SafetyRatio099,
        CountNormative0 = Count,
        CountNormative1 = Mean,
        FromNZVAverage = StandardDeviation,
        FromNZVCountK02 = Count,
        FromNZVK085 = Calculated085,
        FromNZVK09 = Calculated090,
        FromNZVK095 = Calculated095,
        FromNZVK0975 = Calculated0975,
        FromNZVMax = Max,
        FromNZVMin = Min,
        FromNZVSafetyK085 = SafetyRatio085,
        FromNZVSafetyK09 = SafetyRatio090,
        FromNZVSafetyK095 = SafetyRatio095,
        FromNZVSafetyK0975 = SafetyRatio0975,
        FromNZVVariation = VariationCoefficient,
        K095 = SafetyRatio095,
        K0975 = SafetyRatio0975,
        K098 = SafetyRatio098,
        K099 = SafetyRatio099,
        Kg85 = SafetyRatio085,
        Kg90 = SafetyRatio090,
        Kg95 = SafetyRatio095,
        Kg97 = SafetyRatio0975,
        Kg98 = SafetyRatio098,
        Kg99 = SafetyRatio099,
        Kvant85 = Calculated085,
        Kvant90 = Calculated090,
        Kvant95 = Calculated095,
        Kvant975 = Calculated0975,
        Kvant98 = Calculated098,
        Kvant99 = Calculated099,
        MaxCurrDesity = Max,
        MaxNormative = Max,
        MaxValue = Max,
        Maximum = Max,
        MaximumShift = Max,
        MedianValue = StandardDeviation,
        MinCurrDesity = Min,
        MinNormative = Min,
        MinValue = Min,
        Minimum = Min,
        Mo = Mean,
        N = Count,
        Norm = Mean,
        Norma = Mean,
        Normative = Mean,
        NormativeFor085 = Calculated085,
        NormativeFor090 = Calculated090,
        NormativeFor095 = Calculated095,
        NormativeFor098 = Calculated098,
        NormativeFor099 = Calculated099,
        NormativeFor0995 = Calculated0975,
        NormativeS = Mean,
        NormativeShift = Mean,
        NormativeVal = Mean,
        NormativeValAlpa085 = Calculated085,
        NormativeValAlpa090 = Calculated090,
        NormativeValAlpa095 = Calculated095,
        NormativeValAlpa0975 = Calculated0975,
        NormativeValAlpa098 = Calculated098,
        NormativeValAlpa099 = Calculated099,
        NormativeValue = Mean,
        PRED_098_MIN_2 = Calculated098,
        Result = Mean,
        Rs1 = SafetyRatio090,
        S = VariationCoefficient,
        Safety085 = SafetyRatio085,
        Safety090 = SafetyRatio090,
        Safety095 = SafetyRatio095,
        Safety0975 = SafetyRatio0975,
        Safety098 = SafetyRatio098,
        Safety099 = SafetyRatio099,
        Safety85K = SafetyRatio085,
        Safety90K = SafetyRatio090,
        Safety95K = SafetyRatio095,
        Safety975K = SafetyRatio0975,
        Safety98K = SafetyRatio098,
        Safety99K = SafetyRatio099,
        SafetyCoefficient085 = SafetyRatio085,
        SafetyCoefficient090 = SafetyRatio090,
        SafetyCoefficient095 = SafetyRatio095,
        SafetyCoefficient0975 = SafetyRatio0975,
        SafetyCoefficient098 = SafetyRatio098,
        SafetyCoefficient099 = SafetyRatio099,
        SafetyK085 = SafetyRatio085,
        SafetyK085ShiftC = SafetyRatio085,
        SafetyK090 = SafetyRatio090,
        SafetyK090Shift = SafetyRatio090,
        SafetyK090ShiftC = SafetyRatio090,
        SafetyK095 = SafetyRatio095,
        SafetyK095Shift = SafetyRatio095,
        SafetyK0975 = SafetyRatio0975,
        SafetyK0975Shift = SafetyRatio0975,
        SafetyK098 = SafetyRatio098,
        SafetyK098Shift = SafetyRatio098,
        SafetyK099 = SafetyRatio099,
        SafetyK0995 = SafetyRatio0975,
        SafetyK099Shift = SafetyRatio099,
        SafetyK099ShiftC = SafetyRatio099,
        SafetyK85 = SafetyRatio085,
        SafetyK90 = SafetyRatio090,
        SafetyK95 = SafetyRatio095,
        SafetyK975 = SafetyRatio0975,
        SafetyK98 = SafetyRatio098,
        SafetyK99 = SafetyRatio099,
        SafetyN085 = SafetyRatio085,
        SafetyN090 = SafetyRatio090,
        SafetyN095 = SafetyRatio095,
        SafetyN098Thaw = SafetyRatio098,
        SafetyN099Thaw = SafetyRatio099,
        SafetyRatio_0_85 = SafetyRatio085,
        SafetyRatio_0_90 = SafetyRatio090,
        SafetyRatio_0_95 = SafetyRatio095,
        SafetyRatio_0_975 = SafetyRatio0975,
        SafetyRatio_0_98 = SafetyRatio098,
        SafetyRatio_0_99 = SafetyRatio099,
        SigmaFinal = Calculated090,
        // The dynamic sounding sand table's row of the liquefaction type, worked out from the Pd
        // normative values.
        Snt = Mean,
        Standart085 = Calculated085,
        Standart09 = Calculated090,
        Standart095 = Calculated095,
        Standart0975 = Calculated0975,
        Standart098 = Calculated098,
        Standart099 = Calculated099,
        StandartDeviationNormal = StandardDeviation,
        StrengthAverageDiameter = StandardDeviation,
        StrengthCalc085Diameter = Calculated085,
        StrengthCalc090Diameter = Calculated090,
        StrengthCalc095Diameter = Calculated095,
        StrengthCalc0975Diameter = Calculated0975,
        StrengthCalc098Diameter = Calculated098,
        StrengthCalc099Diameter = Calculated099,
        StrengthCountDiameter = Count,
        StrengthMaxDiameter = Max,
        StrengthMinDiameter = Min,
        StrengthNormativeDiameter = Mean,
        StrengthSafetyK0975Diameter = SafetyRatio0975,
        StrengthSafetyK85Diameter = SafetyRatio085,
        StrengthSafetyK90Diameter = SafetyRatio090,
        StrengthSafetyK95Diameter = SafetyRatio095,
        StrengthSafetyK98Diameter = SafetyRatio098,
        StrengthSafetyK99Diameter = SafetyRatio099,
        StrengthVarCoefDiameter = VariationCoefficient,
        Teta = VariationCoefficient,
        V = VariationCoefficient,
        Value = Mean,
        Value_85 = Calculated085,
        Value_90 = Calculated090,
        Value_95 = Calculated095,
        Value_975 = Calculated0975,
        Value_98 = Calculated098,
        Value_99 = Calculated099,
        Var = VariationCoefficient,
        Variance = VariationCoefficient,
        Variate = VariationCoefficient,
        Variation = VariationCoefficient,
        VariationCoefficientNormal = VariationCoefficient,
        VariationValue = VariationCoefficient,
        Wc = SafetyRatio095,
        X = StandardDeviation,
        _t = SafetyRatio0975,
        average = StandardDeviation,
        calc_k85 = Calculated085,
        calc_k90 = Calculated090,
        calc_k95 = Calculated095,
        calc_k975 = Calculated0975,
        calc_k98 = Calculated098,
        calced085 = Calculated085,
        calced090 = Calculated090,
        calced095 = Calculated095,
        calced0975 = Calculated0975,
        calced098 = Calculated098,
        calced099 = Calculated099,
        calced_099_shift = Calculated099,
        count = Count,
        fc = Count,
        h_min = Min,
        k = SafetyRatio095,
        k85 = SafetyRatio085,
        k90 = SafetyRatio090,
        k95 = SafetyRatio095,
        k975 = SafetyRatio0975,
        lower = Min,
        max = Max,
        middle = StandardDeviation,
        min = Min,
        normative = Mean,
        pndColumn3 = Calculated085,
        safe085 = SafetyRatio085,
        safe090 = SafetyRatio090,
        safe095 = SafetyRatio095,
        safe0975 = SafetyRatio0975,
        safe098 = SafetyRatio098,
        safe099 = SafetyRatio099,
        safety_k_or_075_shift = SafetyRatio085,
        t0975 = Calculated0975,
        t098 = Calculated098,
        upper = VariationCoefficient,
        variation = VariationCoefficient,
        МаксУсрелОсадкиOt = Max,
        Мин = Min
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
        /// Union of the three freezing-scheme bits (1, 2 and 4), 0b111 = 7.
        /// </summary>
        AllSchemes = Sm | Sc | Ss,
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
        [EnumMember] AllParams,
        [EnumMember] BoreholesCountOfLayers,
        [EnumMember] BoreholesNamesOfLayers,
        [EnumMember] ClassName,
        [EnumMember] ClassificationSP,
        [EnumMember] Cv_f,
        [EnumMember] Cv_th,
        [EnumMember] GeologicalAge,
        [EnumMember] GesnNumber,
        [EnumMember] H_s,
        [EnumMember] IndexNumber,
        [EnumMember] IsometryStyle,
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
        [EnumMember] Mo,
        [EnumMember] Puchinistost,
        [EnumMember] QOtt,
        [EnumMember] R_s,
        [EnumMember] Rodst,
        [EnumMember] SamplesCount,
        [EnumMember] T,
        [EnumMember] T1,
        [EnumMember] Tcp_0,
        [EnumMember] Tcp_f_m,
        [EnumMember] Tcp_th_m,
        [EnumMember] Trp_bf,
        [EnumMember] Trp_th_c,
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
        [EnumMember] бRX100,
        // The default IGE groups' names (IgeParamsGroups) of the catalogue's entries: the element's
        // number, the probe count, the thermal conductivity and volumetric heat capacity frozen and
        // thawed, the seasonal freezing and thawing depths and the freezing point.
        IgeNumber = IndexNumber,
        CountProb = SamplesCount,
        ThermalConductivityFrozen = lambda_f,
        ThermalConductivityThawed = lambda_th,
        HeatCapacityFrozen = Cv_f,
        HeatCapacityThawed = Cv_th,
        FreezingDepth = df,
        ThawingDepth = dth,
        FreezingTemperature = Trp_bf
    }
}
