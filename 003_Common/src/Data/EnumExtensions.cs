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
        A,
        Amount,
        AmountOfSample,
        Averag,
        Average,
        AverageCalcedThaw,
        AverageMean,
        AverageSafetyThaw,
        AverageValue,
        Avg,
        Avg085Safety,
        Avg085Value,
        Avg098Safety,
        Avg098Value,
        Avg099Safety,
        Avg099Value,
        C1Average,
        C1Pdf085,
        C1Pdf090,
        C1Pdf095,
        C1Pdf0975,
        C1Pdf098,
        C1Pdf099,
        C1SafetyCoefficientPdf085,
        C1SafetyCoefficientPdf090,
        C1SafetyCoefficientPdf095,
        C1SafetyCoefficientPdf0975,
        C1SafetyCoefficientPdf098,
        C1SafetyCoefficientPdf099,
        C1Variation,
        C2,
        C4,
        Calc,
        Calc085,
        Calc85,
        Calc90,
        Calc95,
        Calc97,
        Calc98,
        Calc99,
        Calced,
        Calced085,
        Calced085ShiftC,
        Calced090,
        Calced090Shift,
        Calced090ShiftC,
        Calced095,
        Calced095Shift,
        Calced0975,
        Calced0975Shift,
        Calced098,
        Calced098Shift,
        Calced099,
        Calced099Shift,
        Calced099ShiftC,
        Calced85,
        Calced90,
        Calced95,
        Calced975,
        Calced98,
        Calced99,
        CalcedN085,
        CalcedN090,
        CalcedN095,
        CalcedN098Thaw,
        CalcedN099Thaw,
        CalcedNormative0975,
        CalcedNormative85,
        CalcedNormative90,
        CalcedNormative95,
        CalcedNormative98,
        CalcedNormative99,
        Calculated_0_85,
        Calculated_0_90,
        Calculated_0_95,
        Calculated_0_975,
        Calculated_0_98,
        Calculated_0_99,
        Calk_085,
        Calk_09,
        Calk_095,
        Calk_0975,
        Calk_098,
        Calk_099,
        CoefficientOfVariation,
        Coefficient_85,
        Coefficient_90,
        Coefficient_95,
        Coefficient_975,
        Coefficient_98,
        Coefficient_99,
        Confidence95Lower,
        Confidence95Upper,
        Confidence999Lower,
        Confidence999Upper,
        Confidence99Lower,
        Confidence99Upper,
        ContractKnToKs,
        ContractSr,
        CountNormative0,
        CountNormative1,
        DoKnToKs,
        DoSr,
        DzmInUgTo,
        Excess_Main,
        Excess_Reserve,
        FromNZVAverage,
        FromNZVCountK02,
        FromNZVK085,
        FromNZVK09,
        FromNZVK095,
        FromNZVK0975,
        FromNZVMax,
        FromNZVMin,
        FromNZVSafetyK085,
        FromNZVSafetyK09,
        FromNZVSafetyK095,
        FromNZVSafetyK0975,
        FromNZVVariation,
        InterquartileRange,
        K095,
        K0975,
        K098,
        Kg85,
        Kg90,
        Kg95,
        Kg97,
        Kg98,
        Kg99,
        KnToKs,
        MN_Main,
        MN_Reserve,
        MaxCurrDesity,
        MaxNormative,
        MaxValue,
        Maximum,
        MaximumShift,
        Med,
        Median,
        MedianValue,
        MinCurrDesity,
        MinNormative,
        MinPvk,
        MinValue,
        Minimum,
        Mo,
        N,
        Norm,
        Normative,
        NormativeFor085,
        NormativeFor090,
        NormativeFor095,
        NormativeFor098,
        NormativeFor099,
        NormativeFor0995,
        NormativeS,
        NormativeShift,
        NormativeVal,
        NormativeValAlpa085,
        NormativeValAlpa090,
        NormativeValAlpa095,
        NormativeValAlpa0975,
        NormativeValAlpa098,
        NormativeValAlpa099,
        NormativeValue,
        PRED_098_MIN_2,
        Probe,
        Quantile25,
        Quantile75,
        R2,
        R2Bound,
        Range,
        Result,
        Rs1,
        S,
        ST_Main,
        ST_Reserve,
        Safety085,
        Safety090,
        Safety095,
        Safety0975,
        Safety098,
        Safety099,
        Safety85K,
        Safety90K,
        Safety95K,
        Safety975K,
        Safety98K,
        Safety99K,
        SafetyCoefficient085,
        SafetyCoefficient090,
        SafetyCoefficient095,
        SafetyCoefficient0975,
        SafetyCoefficient098,
        SafetyCoefficient099,
        SafetyK085,
        SafetyK085ShiftC,
        SafetyK090,
        SafetyK090Shift,
        SafetyK090ShiftC,
        SafetyK095,
        SafetyK095Shift,
        SafetyK0975,
        SafetyK0975Shift,
        SafetyK098,
        SafetyK098Shift,
        SafetyK099,
        SafetyK0995,
        SafetyK099Shift,
        SafetyK099ShiftC,
        SafetyK85,
        SafetyK90,
        SafetyK95,
        SafetyK975,
        SafetyK98,
        SafetyK99,
        SafetyN085,
        SafetyN090,
        SafetyN095,
        SafetyN098Thaw,
        SafetyN099Thaw,
        SafetyRatio_0_85,
        SafetyRatio_0_90,
        SafetyRatio_0_95,
        SafetyRatio_0_975,
        SafetyRatio_0_98,
        SafetyRatio_0_99,
        SettlementAndSwellCoefficientReliability,
        SettlementAndSwellTemperatureCoefficientReliability,
        SettlementCoefficientReliability,
        SettlementTemperatureCoefficientReliability,
        SigmaFinal,
        Skewness,
        Snt,
        SrMax,
        St_GN_Main,
        St_GN_Reserve,
        Standart085,
        Standart09,
        Standart095,
        Standart0975,
        Standart098,
        Standart099,
        StandartDeviationNormal,
        StrengthAverageDiameter,
        StrengthCalc085Diameter,
        StrengthCalc090Diameter,
        StrengthCalc095Diameter,
        StrengthCalc0975Diameter,
        StrengthCalc098Diameter,
        StrengthCalc099Diameter,
        StrengthCountDiameter,
        StrengthMaxDiameter,
        StrengthMinDiameter,
        StrengthNormativeDiameter,
        StrengthSafetyK0975Diameter,
        StrengthSafetyK85Diameter,
        StrengthSafetyK90Diameter,
        StrengthSafetyK95Diameter,
        StrengthSafetyK98Diameter,
        StrengthSafetyK99Diameter,
        StrengthVarCoefDiameter,
        SwellCoefficientReliability,
        SwellTemperatureCoefficientReliability,
        TableSr,
        Teta,
        V,
        Value,
        Value085,
        Value090,
        Value095,
        Value0975,
        Value098,
        Value099,
        Value_85,
        Value_90,
        Value_95,
        Value_975,
        Value_98,
        Value_99,
        Var,
        Variance,
        Variate,
        Variation,
        VariationCoefficientNormal,
        VariationValue,
        Wc,
        X,
        _t,
        average,
        calc_k85,
        calc_k90,
        calc_k95,
        calc_k975,
        calc_k98,
        calced085,
        calced090,
        calced095,
        calced0975,
        calced098,
        calced099,
        calced_099_shift,
        count,
        fc,
        h_min,
        k,
        k85,
        k90,
        k95,
        k975,
        lower,
        max,
        mid,
        middle,
        min,
        normative,
        pndColumn3,
        safe085,
        safe090,
        safe095,
        safe0975,
        safe098,
        safe099,
        safety_k_or_075_shift,
        t0975,
        t098,
        upper,
        variation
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
        // Names the other parts use.
        Asu = 5,
        Balance = 6,
        Delta = 7,
        Depth = 8,
        EnergoShift = 9,
        First = 10,
        Ge = 11,
        Gf = 12,
        GruntovyShift = 13,
        IGE_KP = 14,
        IGU2014Shift = 15,
        IP_KP = 16,
        KdpourRk = 17,
        KdpourRn = 18,
        KdpourRo = 19,
        Kp = 20,
        Ks = 21,
        Kv = 22,
        Kzv = 23,
        Normal = 24,
        Nv1 = 25,
        Nv2 = 26,
        Nv3 = 27,
        PreparedSurfaceWithWet = 28,
        Probes = 29,
        R_KP = 30,
        Second = 31,
        Third = 32,
        TopT = 33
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
        Akg,
        AllParams,
        AlphaProp,
        BoreholesCountOfLayers,
        BoreholesNamesOfLayers,
        Class,
        Class2,
        ClassName,
        ClassificationSP,
        CountProb,
        Cv_f,
        Cv_th,
        Defrosting,
        Density,
        DescriptionEng,
        DescriptionRus,
        E,
        Ek,
        FiGruntProp,
        Freezing,
        FreezingDepth,
        FreezingTemperature,
        GeoNumberEng,
        GeoNumberRus,
        Geoakust,
        Geoexpres,
        GeologicalAge,
        GesnNumber,
        GruntCategory,
        GruntCategoryEng,
        GruntType,
        H_s,
        HeatCapacityFrozen,
        HeatCapacityThawed,
        I,
        IW,
        IceContent,
        IgeNumber,
        IkrAkg,
        IndexNumber,
        Ip,
        Isg,
        IsometryStyle,
        KAgr,
        L_nu,
        LayersAltSoleMax,
        LayersAltSoleMin,
        LayersAltTopMax,
        LayersAltTopMin,
        LayersPowerAvg,
        LayersPowerMax,
        LayersPowerMin,
        LayersSoleMax,
        LayersSoleMin,
        LayersTopMax,
        LayersTopMin,
        LjAuto,
        Ll,
        Lp,
        Mo,
        OGE,
        Osadka,
        OsnNagr,
        Pi,
        Plastich,
        Poriz,
        PoterUpor,
        Poterisj,
        Puchinistost,
        QOtt,
        R_s,
        Remakvarg,
        Remark,
        Remarkgf,
        Rodst,
        SamplesCount,
        T,
        T1,
        TIp,
        TIs,
        Tcp_0,
        Tcp_f_m,
        Tcp_th_m,
        ThawingDepth,
        ThermalConductivityFrozen,
        ThermalConductivityThawed,
        Thikness,
        Trp_bf,
        Trp_th_c,
        ViDpPi,
        Watergf12,
        Watergf15,
        Watergf18,
        Watergf3,
        Watergf6,
        acp_s,
        cR,
        cp_D,
        cp_d,
        df,
        dn_th_n,
        dth,
        k_m,
        lambda_f,
        lambda_th,
        m_d,
        p_s,
        q1,
        q2,
        t2,
        t_f_m,
        t_th_m,
        trp_th_c,
        ty
    }
}
