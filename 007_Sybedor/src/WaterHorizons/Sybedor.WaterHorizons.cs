/*
 * Defines the statistical indicators reported for groundwater quality, each carrying a display
 * label through the EnumDescription attribute.
 */
namespace Sybedor.WaterHorizons
{
    /// <summary>Нормативные показатели качества грунтовых вод</summary>
    public enum WaterNormParams
    {
        /// <summary>
        /// Starting at zero makes the members number 0 to 5 in declaration order, so inserting or
        /// reordering members changes the numeric value of every member after that point.
        /// </summary>
        [global::Common.EnumExtensions.EnumDescription("Нормативное значение")]
        NormativeValue = 0,
        [global::Common.EnumExtensions.EnumDescription("Максимум")]
        Max,
        [global::Common.EnumExtensions.EnumDescription("Минимум")]
        Min,
        [global::Common.EnumExtensions.EnumDescription("Количество определений")]
        Count,
        [global::Common.EnumExtensions.EnumDescription("Среднеквадратическое отклонение")]
        Deviation,
        [global::Common.EnumExtensions.EnumDescription("Коэффициент вариации")]
        Variation,
    }
}
