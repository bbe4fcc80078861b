/*
 * Enumerates report templates and attaches attribute values to every member from
 * Common.EnumExtensions: a pair of strings, one or two integers, a boolean flag, and on some
 * members an extra single description string. Members sit in consecutive runs that share the
 * second string of the pair. Inside a run the integer argument and the flag mostly repeat, so a
 * new member is easiest to place by copying its neighbours' attributes. The enum holds no logic,
 * and its attribute values can only be read back by reflection on its fields. No explicit numbers
 * are assigned, so each member's underlying value is its zero-based position in this list.
 */
using Common.EnumExtensions;

namespace Reports
{
    /// <summary>
    /// Underlying values come from position: SummarySoilReport is 0, SummarySoilReportV2 is 1, and
    /// so on. Inserting, removing or reordering a member therefore shifts the number of every
    /// member after it, and any stored or compared numeric value would then resolve to a different
    /// template.
    /// </summary>
    public enum TemplatesReports
    {
        /// <summary>
        /// This run's members all share the second pair string, the integer 5 and the flag false,
        /// so only the first pair string tells them apart in anything that reads the attributes.
        /// </summary>
        [EnumDescriptionPair("Сводная ведомость", "Сводная_ведомость")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        SummarySoilReport,

        [EnumDescriptionPair("Сводная ведомость. Данные среза", "Сводная_ведомость")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        SummarySoilReportV2,

        [EnumDescriptionPair("Сводная ведомость. Мерзлый", "Сводная_ведомость")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        SummaryFrozenSoilReport,

        [EnumDescriptionPair("Сводная ведомость. Скальный", "Сводная_ведомость")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        RockySoilReport,

        [EnumDescriptionPair("Сводная ведомость. Торф", "Сводная_ведомость")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        OrganicSoilReport,

        /// <summary>
        /// The last member of the first run. Its second pair string matches the run above, even
        /// though its name differs in form from its neighbours.
        /// </summary>
        [EnumDescriptionPair("Компрессия и срез. Опытные данные", "Сводная_ведомость")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        SummaryShiftCompressReport,

        /// <summary>
        /// The second run starts here and runs through StatZndStatZndModuleReport, and every member
        /// uses the integer 7. The flag is false for each member up to
        /// CalculatedSummarySoilByIgeReportV3 and becomes true from CalculatedSummarySoilReport
        /// onward, except for EfhAllIgeReport.
        /// </summary>
        [EnumDescriptionPair("Расчетная ведомость. Все ИГЭ. Вертикально", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        SummaryIgeReport,

        [EnumDescriptionPair("Расчетная ведомость. Все ИГЭ", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        SummaryIge2Report,

        [EnumDescriptionPair("Расчетная ведомость. Все ИГЭ. ГСО", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        SummaryIgeGsoReport,

        [EnumDescriptionPair("Расчетная ведомость. Все ИГЭ. ГСП", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        SummaryIgeGspReport,

        [EnumDescriptionPair("Расчетная ведомость. Несколько ИГЭ. ДальНИИС", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        DalniisReport,

        [EnumDescriptionPair("Расчетная ведомость. Несколько ИГЭ. Мерзлый", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        CalculatedSummaryFrozenSoilByIgeReport,

        /// <summary>
        /// The V2 and V3 variants repeat every attribute value of
        /// CalculatedSummaryFrozenSoilByIgeReport except the first pair string, which is the only
        /// thing distinguishing them.
        /// </summary>
        [EnumDescriptionPair("Расчетная ведомость. Несколько ИГЭ. Мерзлый. Вариант 2", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        CalculatedSummaryFrozenSoilByIgeReportV2,

        [EnumDescriptionPair("Расчетная ведомость. Несколько ИГЭ. Мерзлый. Вариант 3", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        CalculatedSummaryFrozenSoilByIgeReportV3,

        [EnumDescriptionPair("Расчетная ведомость. Несколько ИГЭ. Скальный", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        CalculatedSummaryRockySoilByIgeReport,

        /// <summary>
        /// This member has the same integer and flag as SummaryIge3Report and SummaryIge4Report
        /// below, and differs from them only in its first pair string.
        /// </summary>
        [EnumDescriptionPair("Расчетная ведомость. Все ИГЭ. Вариант 2", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        SummarySoilFmsByIgeReport,

        [EnumDescriptionPair("Расчетная ведомость. Все ИГЭ. Вариант 3", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        SummaryIge3Report,

        [EnumDescriptionPair("Расчетная ведомость. Все ИГЭ. Вариант 4", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        SummaryIge4Report,

        [EnumDescriptionPair("Расчетная ведомость. Несколько ИГЭ", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        CalculatedSummarySoilByIgeReport,

        [EnumDescriptionPair("Расчетная ведомость. Несколько ИГЭ. Вариант 2", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        CalculatedSummarySoilByIgeReportV2,

        [EnumDescriptionPair("Расчетная ведомость. Несколько ИГЭ. Вариант 3", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        CalculatedSummarySoilByIgeReportV3,

        /// <summary>
        /// This is the first member of the second run whose flag is true. The members from here to
        /// StatZndStatZndModuleReport are true as well, except EfhAllIgeReport.
        /// </summary>
        [EnumDescriptionPair("Расчетная ведомость", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        CalculatedSummarySoilReport,

        /// <summary>
        /// This extra description string is the same text used as the first pair string of
        /// SummarySoilReportDocX at the end of the enum. A lookup by that text therefore matches
        /// two members through different attributes.
        /// </summary>
        [EnumDescriptionPair("Расчетная ведомость. Вариант 2", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        [EnumDescription("Сводная ведомость со статистикой")]
        CalculatedSummarySoilReportV2,

        [EnumDescriptionPair("Расчетная ведомость. Вертикально", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        CalculatedSummarySoilReportV3,

        [EnumDescriptionPair("Расчетная ведомость. Данные среза", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        CalculatedSummarySoilReportV4,

        [EnumDescriptionPair("Расчетная ведомость. Данные компрессии", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        CalculatedSummarySoilReportV5,

        /// <summary>
        /// The only member after CalculatedSummarySoilReport in this run whose flag is false, so it
        /// breaks the pattern of its neighbours.
        /// </summary>
        [EnumDescriptionPair("Расчетная ведомость. Пучинистость", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        EfhAllIgeReport,

        [EnumDescriptionPair("Расчетная ведомость. Крыльчатка", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        ImpellerStatReport,

        [EnumDescriptionPair("Расчетная ведомость. Скальный", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        CalculatedRockySoilReport,

        [EnumDescriptionPair("Расчетная ведомость. Торф", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        CalculatedOrganicSoilReport,

        [EnumDescriptionPair("Расчетная ведомость. Мерзлый", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        CalculatedFrozenSoilReport,

        [EnumDescriptionPair("Расчетная ведомость. Динамическое зондирование", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        DynZndDynZndSandReport,

        [EnumDescriptionPair("Расчетная ведомость. Статическое зондирование", "Расчетная_ведомость")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        StatZndStatZndModuleReport,

        /// <summary>
        /// Every member of this run carries the integer 0 and the flag false. It is the only run in
        /// which no member has a nonzero integer argument.
        /// </summary>
        [EnumDescriptionPair("Каталог выработок", "Выработки")]
        [EnumParamsInt(0)]
        [EnumBool(false)]
        HoleCatalogHoleCatalogReport,

        [EnumDescriptionPair("Каталог координат и высот", "Выработки")]
        [EnumParamsInt(0)]
        [EnumBool(false)]
        HoleCoordinatesReport,

        [EnumDescriptionPair("Распространение ИГЭ", "Выработки")]
        [EnumParamsInt(0)]
        [EnumBool(false)]
        IgeSpreadReport,

        [EnumDescriptionPair("Наблюдения за УПВ", "Выработки")]
        [EnumParamsInt(0)]
        [EnumBool(false)]
        HydroGeologyReport,

        /// <summary>
        /// In the laboratory-passport run, every member has the integer 5 and the flag true. Only
        /// LabPassportOneCurveCompres and LabPassportTwoCurveCompres also carry an extra
        /// description string.
        /// </summary>
        [EnumDescriptionPair("Компрессия. Оттаивание", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        ThawSoilReport,

        [EnumDescriptionPair("Компрессия. Мерзлый", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        CompressionFrozenReport,

        [EnumDescriptionPair("Консолидация. Корень", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        ConsolidationSqrtReport,

        [EnumDescriptionPair("Консолидация. Логарифм", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        ConsolidationLogReport,

        [EnumDescriptionPair("Срез. Мерзлый", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        FreezingReport,

        /// <summary>
        /// This extra description string matches the first pair string of LabPassportOneCurveDocX,
        /// and the next member's matches LabPassportTwoCurveDocX. The same text therefore
        /// identifies members in two different runs.
        /// </summary>
        [EnumDescriptionPair("Компрессия и срез", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        [EnumDescription("Срез и компрессия (одна кривая)")]
        LabPassportOneCurveCompres,

        [EnumDescriptionPair("Компрессия и срез. 2 кривых", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        [EnumDescription("Срез и компрессия (две кривых)")]
        LabPassportTwoCurveCompres,

        [EnumDescriptionPair("Набухание и усадка", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        LabPassportSwellingAndShrinkage,

        /// <summary>
        /// The reloading variants below copy every attribute value of the compression members above
        /// except the first pair string.
        /// </summary>
        [EnumDescriptionPair("Компрессия и срез. Повторное нагружение", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        LabPassportOneCurveCompresReloading,

        [EnumDescriptionPair("Компрессия и срез. Повторное нагружение. 2 кривых", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        LabPassportTwoCurveCompresReloading,

        [EnumDescriptionPair("Компрессия и срез. Просадочность", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        LabPassportTwoCurveSubsidence,

        [EnumDescriptionPair("Стандартное уплотнение", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        ProbeSealingReport,

        [EnumDescriptionPair("Шариковый штамп", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        BallStampReport,

        [EnumDescriptionPair("Трехосное сжатие. Деформация", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        TriaxCompressionDeformationReport,

        [EnumDescriptionPair("Трехосное сжатие. Прочность", "Паспорт._Лабораторный_опыт")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        TriaxCompressionStrengthReport,

        /// <summary>
        /// In the field run, the integer and flag vary per member: 4, 0, 0, 3 and 1, with true,
        /// false, true, true and true. The two thermometry members differ only in their first pair
        /// string and their flag.
        /// </summary>
        [EnumDescriptionPair("Крыльчатка", "Паспорт._Полевой_опыт")]
        [EnumParamsInt(4)]
        [EnumBool(true)]
        ImpellerReport,

        /// <summary>
        /// Among the thermometry members, only this one has the flag false.
        /// </summary>
        [EnumDescriptionPair("Термометрия. Все скважины", "Паспорт._Полевой_опыт")]
        [EnumParamsInt(0)]
        [EnumBool(false)]
        HoleCatalogThermometryAllHoleReport,

        [EnumDescriptionPair("Термометрия", "Паспорт._Полевой_опыт")]
        [EnumParamsInt(0)]
        [EnumBool(true)]
        HoleCatalogThermometryOneHoleReport,

        [EnumDescriptionPair("Штамп", "Паспорт._Полевой_опыт")]
        [EnumParamsInt(3)]
        [EnumBool(true)]
        StampReport,

        /// <summary>
        /// The integer 1 here is the same value that StatZndCarryingCapacityReport lists first in
        /// its two-integer attribute.
        /// </summary>
        [EnumDescriptionPair("Паспорт ТСЗ", "Паспорт._Полевой_опыт")]
        [EnumParamsInt(1)]
        [EnumBool(true)]
        StatZndPassportReport,

        /// <summary>
        /// Every flag in the chemistry run is false. The integers follow the first word of the
        /// first pair string rather than the member name. Entries that begin with the same word as
        /// this one take 6 and 8, or 6 alone for ChemistryChemistryWaterWaterReportV2. Entries that
        /// begin like SoilCorrosionSoilCorrosionReport take 5 and 7, which is why
        /// ChemistryChemistryWaterReport has 5 and 7.
        /// </summary>
        [EnumDescriptionPair("Вода. Агрессивность. Оболочка кабеля", "Химия")]
        [EnumParamsInt(6, 8)]
        [EnumBool(false)]
        WaterCorrosionWaterCorrosionTemplate,

        [EnumDescriptionPair("Грунт. Агрессивность. Оболочка кабеля и сталь", "Химия")]
        [EnumParamsInt(5, 7)]
        [EnumBool(false)]
        SoilCorrosionSoilCorrosionReport,

        [EnumDescriptionPair("Вода. Результат химического анализа", "Химия")]
        [EnumParamsInt(6, 8)]
        [EnumBool(false)]
        [EnumDescription("Химия воды")]
        ChemistryChemistryWaterWaterReport,

        /// <summary>
        /// This member uses the integer 6 alone, while the other chemistry entries that begin with
        /// the same word use 6 and 8.
        /// </summary>
        [EnumDescriptionPair("Вода. Результат химического анализа. Вариант 2", "Химия")]
        [EnumParamsInt(6)]
        [EnumBool(false)]
        [EnumDescription("Химия воды 2")]
        ChemistryChemistryWaterWaterReportV2,

        /// <summary>
        /// This member and its V2 below carry the same extra description string, so that string
        /// alone cannot tell them apart; only their first pair strings differ.
        /// </summary>
        [EnumDescriptionPair("Грунт. Результат химического анализа", "Химия")]
        [EnumParamsInt(5, 7)]
        [EnumBool(false)]
        [EnumDescription("Химия грунта")]
        ChemistryChemistryWaterReport,

        [EnumDescriptionPair("Грунт. Результат химического анализа. Вариант 2", "Химия")]
        [EnumParamsInt(5, 7)]
        [EnumBool(false)]
        [EnumDescription("Химия грунта")]
        ChemistryChemistryWaterReportV2,

        [EnumDescriptionPair("Вода. Агрессивность. Бетон", "Химия")]
        [EnumParamsInt(6, 8)]
        [EnumBool(false)]
        ChemistryWaterAggressionReport,

        [EnumDescriptionPair("Грунт. Агрессивность. Бетон", "Химия")]
        [EnumParamsInt(5, 7)]
        [EnumBool(false)]
        ChemistrySoilAggressionReport,

        /// <summary>
        /// This run mixes integers: 10 for the carrying-capacity members, 9 for SubsidenceReport, 7
        /// for ClimateParametersReport and 5 for the four definition logs. The flag is true only
        /// for StatZndCarryingCapacityCalc, StatZndCarryingCapacityReport and SubsidenceReport.
        /// </summary>
        [EnumDescriptionPair("Несущая способность сваи. Статистика", "Прочее")]
        [EnumParamsInt(10)]
        [EnumBool(true)]
        StatZndCarryingCapacityCalc,

        /// <summary>
        /// The only member outside the chemistry run that takes two integers: 1, as used by
        /// StatZndPassportReport, followed by 10, as used by its carrying-capacity neighbours.
        /// </summary>
        [EnumDescriptionPair("Несущая способность сваи. В ТСЗ", "Прочее")]
        [EnumParamsInt(1, 10)]
        [EnumBool(true)]
        StatZndCarryingCapacityReport,

        [EnumDescriptionPair("Несущая способность сваи. Все сваи. Статистика", "Прочее")]
        [EnumParamsInt(10)]
        [EnumBool(false)]
        StatZndCarryingCapacityAll,

        [EnumDescriptionPair("Тип просадки", "Прочее")]
        [EnumParamsInt(9)]
        [EnumBool(true)]
        SubsidenceReport,

        [EnumDescriptionPair("Климатические параметры", "Прочее")]
        [EnumParamsInt(7)]
        [EnumBool(false)]
        ClimateParametersReport,

        /// <summary>
        /// The four definition-log members below share the integer 5 and the flag false, and only
        /// their first pair strings differ.
        /// </summary>
        [EnumDescriptionPair("Журнал определения влажности", "Прочее")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        DefinitionLogW,

        [EnumDescriptionPair("Журнал определения плотности", "Прочее")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        DefinitionLogP,

        [EnumDescriptionPair("Журнал определения плотности частиц", "Прочее")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        DefinitionLogPs,

        [EnumDescriptionPair("Журнал определения границ текучести и раскатывания", "Прочее")]
        [EnumParamsInt(5)]
        [EnumBool(false)]
        DefinitionLogWlWp,

        /// <summary>
        /// Every member of this run has the flag true and the same extra description string. Each
        /// first pair string reuses a text that appears as an extra description on an earlier
        /// member. Each integer equals the first integer of that earlier member: 5 for the two
        /// passports and the soil chemistry entry, 6 for water chemistry and 7 for the summary.
        /// </summary>
        [EnumDescriptionPair("Срез и компрессия (две кривых)", "Паспорт проб")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        [EnumDescription("DOCX")]
        LabPassportTwoCurveDocX,

        [EnumDescriptionPair("Срез и компрессия (одна кривая)", "Паспорт проб")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        [EnumDescription("DOCX")]
        LabPassportOneCurveDocX,

        [EnumDescriptionPair("Химия грунта", "Паспорт проб")]
        [EnumParamsInt(5)]
        [EnumBool(true)]
        [EnumDescription("DOCX")]
        LabPassportGroundChemistryDocX,

        /// <summary>
        /// This member takes 6 alone, while ChemistryChemistryWaterWaterReport, whose extra
        /// description shares its title, takes 6 and 8.
        /// </summary>
        [EnumDescriptionPair("Химия воды", "Паспорт проб")]
        [EnumParamsInt(6)]
        [EnumBool(true)]
        [EnumDescription("DOCX")]
        LabPassportWaterChemistryDocX,

        /// <summary>
        /// As the last member, its underlying value is the member count minus one. New members
        /// added after it leave every existing number unchanged.
        /// </summary>
        [EnumDescriptionPair("Сводная ведомость со статистикой", "Ведомости")]
        [EnumParamsInt(7)]
        [EnumBool(true)]
        [EnumDescription("DOCX")]
        SummarySoilReportDocX
    }
}
