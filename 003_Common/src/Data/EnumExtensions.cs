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
        AllSchemes = Kp | Kv | Kzv | Np | Nv | Nzv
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
        AllSchemes = 63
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
        Lnu = 59
    }
}
