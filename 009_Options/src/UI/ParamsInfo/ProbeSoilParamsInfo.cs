/*
 * Builds a fixed lookup table that maps every soil-probe parameter key to a ParamInfo holding its
 * display strings, a description, a numeric column size and, for many entries, a filter flag.
 * Callers read it through the IReadOnlyDictionary members, or through GetParamInfo, which does not
 * throw for a missing key. The field initializer fills the table once per instance, and the
 * constructor then scans it once to find where the leading identification entries end. The two
 * static predicates classify keys by hard-coded sets and never read the table, so editing the
 * table does not change their answers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Options.UI.ParamsGroups;

namespace Options.UI.ParamsInfo
{
    /// <summary>
    /// Таблица параметров для отображения и отбора по ним.
    /// </summary>
    public sealed class ProbeSoilParamsInfo : IReadOnlyDictionary<SoilProbeParams, ParamInfo>, IParamsManager<SoilProbeParams>
    {
        /// <summary>
        /// Size used for the identification and general entries at the top of the table. It is the
        /// only one of the three constants declared as double, so expressions built from it stay
        /// double. The Type entry gets 60 / 2 = 30.0 and SamplingDate gets 60 + 3 = 63.0. The same
        /// constructor position also receives the int constants and the literal 250 used for the
        /// two classification entries, so that position accepts both kinds of value.
        /// </summary>
        const double MainColsWidth = 60;
        /// <summary>
        /// Default size for almost all measured-property entries, including the chemical, shear,
        /// thermal and frozen-soil blocks. A few entries adjust it in place instead of using a
        /// separate constant. SoilCrw passes 45 + 2 = 47 and SoilCaCO3 passes 45 * 2 = 90. Changing
        /// this one value resizes every entry that refers to it, including SoilGa28 in the
        /// particle-size block.
        /// </summary>
        const int ColsWidth = 45;
        /// <summary>
        /// Narrower size, 32 against the general 45, for the particle-size block and the density,
        /// porosity and filtration rows that follow it, SoilGa0 through SoilGa34. SoilGa28 in that
        /// block passes ColsWidth instead, so changing this constant leaves that row at 45.
        /// </summary>
        const int GaColsWidth = 32; // Для столбцов фракционного состава.

        /// <summary>
        /// Each entry pairs an enum key with a ParamInfo built from the following: a symbol, an
        /// optional second string placed with it ("sat" after "W"), an optional third string (an
        /// ion charge such as "2+", or "'" and "''" for the prepared and the prepared-and-wetted
        /// shear variants), a description, a size, and an optional isChoosenDependantFilter flag.
        /// The initializer calls Add for each pair, so a repeated key throws ArgumentException when
        /// the object is built. Symbols are not unique (SoilRafm and SoilRafb both show "R"/"af"),
        /// so lookups must go by key.
        /// </summary>
        readonly Dictionary<SoilProbeParams, ParamInfo> _params = new Dictionary<SoilProbeParams, ParamInfo>(SoilProbeUtils.ParamsCount)
        {
            {SoilProbeParams.Nomber, new ParamInfo("Номер", null, null, "Лабораторный номер", MainColsWidth)},
            {SoilProbeParams.WellName, new ParamInfo("Скважина", null, null, "Сквaжина из которой выполнен отбор пробы", MainColsWidth)},
            {SoilProbeParams.Downhole, new ParamInfo("Глубина", null, null, "Глубина отбора пробы, м", MainColsWidth)},

            {SoilProbeParams.Type, new ParamInfo("Тип", null, null, "Тип пробы", MainColsWidth/2, isChoosenDependantFilter: true)},
            {SoilProbeParams.IGE, new ParamInfo("ИГЭ", null, null, "№ ИГЭ в котором расположена проба", MainColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SamplingDate, new ParamInfo("Дата", null, null, "Время и дата отбора пробы", MainColsWidth + 3, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilIGEst, new ParamInfo("S", "t", null, "Показатель чувствительности St, ед.", MainColsWidth)},
            {SoilProbeParams.SoilIGEstop, new ParamInfo("L", null, null, "Липкость L, кПа", MainColsWidth)},
            {SoilProbeParams.SoilIGEocr, new ParamInfo("OCR", null, null, "Коэффициент переуплотнения OCR, ед.", MainColsWidth)},
            {SoilProbeParams.SoilIGEFL, new ParamInfo("F", "l", null, "Потенциал разжижения FL, ед.", MainColsWidth)},

            {SoilProbeParams.SoilIGEGenesis, new ParamInfo("Генезис", null, null, "Генетический индекс ИГЭ", MainColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilIGEAge, new ParamInfo("Возраст", null, null, "Геологический возраст ИГЭ", MainColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilPhysW, new ParamInfo("W", null, null, "Влажность природная (общая), д.е.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilNaturalW, new ParamInfo("W", "пр", null, "Влажность природная, д.е.", ColsWidth)},
            {SoilProbeParams.SoilNaturalWw, new ParamInfo("W", "<2", null, "Влажность природная (частиц < 2 мм), д.е.", ColsWidth)},
            {SoilProbeParams.SoilNaturalWl, new ParamInfo("W", ">2", null, "Влажность природная (частиц > 2 мм), д.е.", ColsWidth)},
            {SoilProbeParams.SoilWl, new ParamInfo("W", "l", null, "Влажность на границе текучести, д.е.", ColsWidth)},
            {SoilProbeParams.SoilWp, new ParamInfo("W", "p", null, "Влажность на границе раската, д.е.", ColsWidth)},
            {SoilProbeParams.SoilWh, new ParamInfo("W", "h", null, "Гигроскопическая влажность , д.е.", ColsWidth)},

            {SoilProbeParams.SoilPhysIp, new ParamInfo("I", "p", null, "Число пластичности, ед.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilIl, new ParamInfo("I", "l", null, "Показатель текучести", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilNaturalIl2, new ParamInfo("I", "l<2", null, "Показатель текучести заполнителя", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilCb, new ParamInfo("C", "b", null, "Консистенция по Бойченко (ненарушенная)", ColsWidth)},
            {SoilProbeParams.SoilCbn, new ParamInfo("C", "bнаруш", null, "Консистенция по Бойченко (нарушенная)", ColsWidth)},

            {SoilProbeParams.SoilPhysRo, new ParamInfo("ρ", null, null, "Плотность грунта, г/см³", ColsWidth)},
            {SoilProbeParams.Pr, new ParamInfo("ρ", "кол.", null, "Природная плотность грунта (метод режущего кольца), г/см³", ColsWidth)},
            {SoilProbeParams.SoilRos, new ParamInfo("ρ", "s", null, "Плотность частиц грунта, г/см³", ColsWidth)},
            {SoilProbeParams.SoilRod, new ParamInfo("ρ", "d", null, "Плотность сухого грунта, г/см³", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilPorosity, new ParamInfo("N", null, null, "Пористость грунта, %", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilE, new ParamInfo("e", null, null, "Коэффициент пористости грунта", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilWsat, new ParamInfo("W", "sat", null, "Полная влагоемкость, д.е.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilIlsat, new ParamInfo("I", "lsat", null, "Показатель текучести при полном водонасыщении", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilRosat, new ParamInfo("ρ", "sat", null, "Плотность грунта при полном водонасыщении, г/см³", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSr, new ParamInfo("S", "r", null, "Коэффициент водонасыщения (степень влажности), д.е.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilRodmax, new ParamInfo("ρ", "dmax", null, "Максимальная плотность сухого грунта, г/см³", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilWopt, new ParamInfo("W", "opt", null, "Оптимальная влажность, %", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilRodmax10, new ParamInfo("ρ", "dmax(>10)", null, "Максимальная плотность сухого грунта с учетом крупных частиц, г/см³", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilWopt10, new ParamInfo("W", "opt(>10)", null, "Оптимальная влажность с учетом крупных частиц, %", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilWsw, new ParamInfo("W", "sw", null, "Влажность грунта после набухания, д.е.", ColsWidth)},
            {SoilProbeParams.SoilPsw, new ParamInfo("p", "sw", null, "Давление набухания, МПа", ColsWidth)},
            {SoilProbeParams.SoilViv, new ParamInfo("ε", "swo", null, "Свободное набухание, д.е.", ColsWidth)},

            {SoilProbeParams.SoilWm, new ParamInfo("W", "m", null, "Влажность между ледяными включениями (мёрзлый грунт), д.е.", ColsWidth)},
            {SoilProbeParams.SoilWtot, new ParamInfo("W", "tot", null, "Суммарная влажность (мёрзлый грунт), д.е.", ColsWidth)},
            {SoilProbeParams.SoilWw, new ParamInfo("W", "w", null, "Влажность за счет незамерзшей воды (мёрзлый грунт), д.е.", ColsWidth)},
            {SoilProbeParams.SoilRom, new ParamInfo("ρ", "m", null, "Плотность между ледяными включениями (мёрзлый грунт), г/см³", ColsWidth)},
            {SoilProbeParams.SoilRof, new ParamInfo("ρ", "f", null, "Плотность мёрзлого грунта, г/см³", ColsWidth)},
            {SoilProbeParams.PrFrozen, new ParamInfo("ρ", "f кол.", null, "Плотность мёрзлого грунта (метод режущего кольца), г/см³", ColsWidth)},
            {SoilProbeParams.SoilWi, new ParamInfo("W", "i", null, "Влажность за счет ледяных включений", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilWic, new ParamInfo("W", "ic", null, "Влажность за счет льда-цемента", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilRodf, new ParamInfo("ρ", "df", null, "Плотность мёрзлого грунта в сухом состоянии, г/см³", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilItot, new ParamInfo("I", "tot", null, "Льдистость суммарная", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilIi, new ParamInfo("I", "i", null, "Льдистость за счет ледяных включений", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilIic, new ParamInfo("I", "iс", null, "Льдистость за счет леда-цемента", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilEf, new ParamInfo("e", "f", null, "Коэффициент пористости", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSrf, new ParamInfo("S", "rf", null, "Степень заполнения льдом и незамерзшей водой пор", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilCps, new ParamInfo("C", "ps", null, "Концентрация порогового раствора, г/л", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilRoth, new ParamInfo("ρ", "th", null, "Плотность грунта в талом состоянии, г/см³", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilRodth, new ParamInfo("ρ", "dth", null, "Плотность талого грунта в сухом состоянии, г/см³", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilNth, new ParamInfo("N", "th", null, "Пористость грунта в талом состоянии, %", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilEth, new ParamInfo("e", "th", null, "Коэффициент пористости грунта в талом состоянии, д.е.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSrth, new ParamInfo("S", "rth", null, "Коэффициент водонасыщения талого грунта, д.е.", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilT, new ParamInfo("T", null, null, "Температура, °C", ColsWidth)},
            {SoilProbeParams.SoilTbf, new ParamInfo("T", "bf", null, "Температура начала замерзания грунта, °С", ColsWidth)},
            {SoilProbeParams.SoilCf, new ParamInfo("C", "f", null, "Объемная теплоемкость мерзлого грунта, Дж/м³°C", ColsWidth)},
            {SoilProbeParams.SoilCth, new ParamInfo("C", "th", null, "Объемная теплоемкость талого грунта, Дж/м³°C", ColsWidth)},
            {SoilProbeParams.SoilLf, new ParamInfo("λ", "f", null, "Коэффициент теплопроводности мерзлого грунта, Вт/м°C", ColsWidth)},
            {SoilProbeParams.SoilLth, new ParamInfo("λ", "th", null, "Коэффициент теплопроводности талого грунта, Вт/м°C", ColsWidth)},
            {SoilProbeParams.SoilLv, new ParamInfo("L", "ν", null, "Теплота таяния (замерзания) грунта, Дж/м³", ColsWidth)},

            {SoilProbeParams.SoilRafm, new ParamInfo("R", "af", null, "Сопротивление срезу по поверхности смерзания грунт-металл", ColsWidth)},
            {SoilProbeParams.SoilRafb, new ParamInfo("R", "af", null, "Сопротивление срезу по поверхности смерзания грунт-бетон", ColsWidth)},
            {SoilProbeParams.SoilRsh, new ParamInfo("R", "sh", null, "Сопротивление срезу по поверхности смерзания грунт-грунт", ColsWidth)},
            {SoilProbeParams.SoilFc, new ParamInfo("C", "eq", null, "Предельно длительное значение эквивалентного сцепления", ColsWidth)},

            {SoilProbeParams.SoilIr, new ParamInfo("I", "r", null, "Относительное содержание органического вещества (потери при прокаливании), %", ColsWidth)},
            {SoilProbeParams.SoilDas, new ParamInfo("D", "as", null, "Степень зольности торфа, %", ColsWidth)},
            {SoilProbeParams.SoilDp, new ParamInfo("D", "dp", null, "Степень разложения торфа, %", ColsWidth)},
            {SoilProbeParams.SoilGumus, new ParamInfo("Гумус", null, null, "Содержание гумуса, %", ColsWidth)},
            {SoilProbeParams.SoilJ, new ParamInfo("J", "", null, "Объемная степень заторфованности, д.е.", ColsWidth)},

            {SoilProbeParams.SoilPsl05, new ParamInfo("p", "εsl", null, "Давление определения относительной просадочности, МПа", ColsWidth)},
            {SoilProbeParams.SoilPsl, new ParamInfo("p", "sl", null,  "Начальное просадочное давление, МПа" , ColsWidth)},
            {SoilProbeParams.SoilViu, new ParamInfo("ε", "sl", null, "Относительная деформация просадочности, д.е.", ColsWidth)},

            {SoilProbeParams.SoilEk, new ParamInfo("E", "k", null, "Модуль деформации компрессионный, МПа", ColsWidth)},
            {SoilProbeParams.SoilEkw, new ParamInfo("E", "kW", null, "Модуль деформации компрессионный в замоченном состоянии, МПа", ColsWidth)},
            {SoilProbeParams.SoilMk, new ParamInfo("E", "mk", null, "Модуль деформации компрессионный с учетом mk, МПа", ColsWidth)},
            {SoilProbeParams.SoilMkw, new ParamInfo("E", "mkW", null, "Модуль деформации компрессионный в замоченном состоянии с учетом mk, МПа", ColsWidth)},

            {SoilProbeParams.SoilOek, new ParamInfo("Е", "k", "'", "Модуль деформации компрессионный при повторном нагружении, МПа", ColsWidth)},
            {SoilProbeParams.SoilOekw, new ParamInfo("Е", "kW", "'", "Модуль деформации компрессионный в замоченном состоянии при повторном нагружении, МПа", ColsWidth)},
            {SoilProbeParams.SoilOmk, new ParamInfo("Е", "mk", "'", "Модуль деформации компрессионный при повторном нагружении с учетом mk, МПа", ColsWidth)},
            {SoilProbeParams.SoilOmkw, new ParamInfo("Е", "mkW", "'", "Модуль деформации компрессионный в замоченном состоянии при повторном нагружении с учетом mk, МПа", ColsWidth)},

            {SoilProbeParams.SoilEy, new ParamInfo("Е", "y", null, "Модуль упругости, МПа", ColsWidth)},
            {SoilProbeParams.SoilEyw, new ParamInfo("Е", "yW", null, "Модуль упругости в замоченном состоянии, МПа", ColsWidth)},
            {SoilProbeParams.SoilEp1p2, new ParamInfo("E", "p1-p2", null, "Интервал определения компрессионного модуля деформации, МПа", ColsWidth)},
            {SoilProbeParams.SoilEfrozen, new ParamInfo("E", "f", null, "Модуль деформации мерзлого грунта", ColsWidth)},

            {SoilProbeParams.SoilCvt, new ParamInfo("c", "ν", null, "Коэффициент фильтрационной консолидации (Корень из времени)", ColsWidth)},
            {SoilProbeParams.SoilCve, new ParamInfo("c", "ν", null, "Коэффициент фильтрационной консолидации (Логарифмический метод)", ColsWidth)},

            {SoilProbeParams.SoilCa, new ParamInfo("c", "α", null, "Коэффициента вторичной консолидации", ColsWidth)},

            {SoilProbeParams.SoilA, new ParamInfo("A", "th", null, "Коэффициент оттаивания, д.е.", ColsWidth)},
            {SoilProbeParams.SoilM, new ParamInfo("m", null, null, "Коэффициент сжимаемости при оттаиваниии, 1/МПа", ColsWidth)},

            // По трехосному сжатию.
            {SoilProbeParams.SoilSig1, new ParamInfo("σ1, σ3, C, φ", null, null, "Прочностные характеристики (трехосное сжатие)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig11, new ParamInfo("σ1", "(1)нн", null, "Вертикальное давление, МПа. (Трехосное сжатие)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig12, new ParamInfo("σ1", "(2)нн", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig13, new ParamInfo("σ1", "(3)нн", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig14, new ParamInfo("σ1", "(4)нн", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig15, new ParamInfo("σ1", "(5)нн", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hn, new ParamInfo("C", "нн", null, "Удельное сцепление, МПа. (Трехосное сжатие)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilF1hn, new ParamInfo("φ", "нн", null, "Угол внутреннего трения, °. (Трехосное сжатие)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hne, new ParamInfo("C'", "нн", null, "Удельное сцепление (В эффективных напряжениях), МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilF1hne, new ParamInfo("φ'", "нн", null, "Угол внутреннего трения, (В эффективных напряжениях)°.", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilSig21, new ParamInfo("σ1", "(1)кн", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig22, new ParamInfo("σ1", "(2)кн", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig23, new ParamInfo("σ1", "(3)кн", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig24, new ParamInfo("σ1", "(4)кн", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig25, new ParamInfo("σ1(5)", "кн", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC2hn, new ParamInfo("C", "кн", null, "Удельное сцепление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilF2hn, new ParamInfo("φ", "кн", null, "Угол внутреннего трения, °.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC2hne, new ParamInfo("C'", "кн", null, "Удельное сцепление (В эффективных напряжениях), МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilF2hne, new ParamInfo("φ'", "кн", null, "Угол внутреннего трения, (В эффективных напряжениях)°.", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilSig31, new ParamInfo("σ1", "(1)кд", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig32, new ParamInfo("σ1", "(2)кд", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig33, new ParamInfo("σ1", "(3)кд", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig34, new ParamInfo("σ1", "(4)кд", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSig35, new ParamInfo("σ1", "(5)кд", null, "Вертикальное давление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC3hn, new ParamInfo("C", "кд", null, "Удельное сцепление, МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilF3hn, new ParamInfo("φ", "кд", null, "Угол внутреннего трения, °.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC3hne, new ParamInfo("C'", "кд", null, "Удельное сцепление (В эффективных напряжениях), МПа.", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilF3hne, new ParamInfo("φ'", "кд", null, "Угол внутреннего трения, (В эффективных напряжениях)°.", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilCu, new ParamInfo("C", "u", null, "Сопротивление недренированному сдвигу, МПа. (Трехосное сжатие)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilEr, new ParamInfo("E", "трхос", null, "Модуль деформации, МПа. (Трехосное сжатие)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.Soilmu, new ParamInfo("v", null, null, "Коэффициент поперечной деформации, МПа. (Трехосное сжатие)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilG, new ParamInfo("G", null, null, "Модуль сдвига, МПа. (Трехосное сжатие)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilK, new ParamInfo("K", null, null, "Модуль объемной деформации, МПа. (Трехосное сжатие)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilCfs, new ParamInfo("C, φ, tgφ", null, null, "Удельные сцепления, углы внутреннего трения и тангенсы углов внутреннего трения", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau, new ParamInfo("т", null, null, "Сдвигающие усилия МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilCf1hn, new ParamInfo("т, C, φ, tgφ", null, null, "Прочностные характеристики (сдвиг)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilDC, new ParamInfo("C, φ  ДНИИС", null, null, "Прочностные характеристики (ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},

            // Сопротивление грунта сдвигу (методика ДНИИС (РИДа) п. 5.15.14)
            {SoilProbeParams.SoilTau025hn, new ParamInfo("т(0,025)", "кдп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05hn, new ParamInfo("т(0,05)", "кдп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075hn, new ParamInfo("т(0,075)", "кдп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1hn, new ParamInfo("т(0,1)", "кдп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125hn, new ParamInfo("т(0,125)", "кдп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15hn, new ParamInfo("т(0,15)", "кдп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2hn, new ParamInfo("т(0,2)", "кдп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3hn, new ParamInfo("т(0,3)", "кдп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5hn, new ParamInfo("т(0,5)", "кдп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hn_2, new ParamInfo("C", "кдп", null, "Удельное сцепление, МПа", ColsWidth)},
            {SoilProbeParams.SoilF1hn_2, new ParamInfo("φ", "кдп", null, "Угол внутреннего трения, град.", ColsWidth)},
            {SoilProbeParams.SoilTgf1hn, new ParamInfo("tgφ", "кдп", null, "Тангенс угла внутреннего трения", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025hnp, new ParamInfo("т(0,025)", "кдп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05hnp, new ParamInfo("т(0,05)", "кдп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075hnp, new ParamInfo("т(0,075)", "кдп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1hnp, new ParamInfo("т(0,1)", "кдп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125hnp, new ParamInfo("т(0,125)", "кдп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15hnp, new ParamInfo("т(0,15)", "кдп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2hnp, new ParamInfo("т(0,2)", "кдп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3hnp, new ParamInfo("т(0,3)", "кдп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5hnp, new ParamInfo("т(0,5)", "кдп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hnp, new ParamInfo("C", "кдп", "'", "Удельное сцепление, МПа (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF1hnp, new ParamInfo("φ", "кдп", "'", "Угол внутреннего трения, град. (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf1hnp, new ParamInfo("tgφ", "кдп", "'", "Тангенс угла внутреннего трения (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025hnw, new ParamInfo("т(0,025)", "кдп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05hnw, new ParamInfo("т(0,05)", "кдп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075hnw, new ParamInfo("т(0,075)", "кдп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1hnw, new ParamInfo("т(0,1)", "кдп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125hnw, new ParamInfo("т(0,125)", "кдп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15hnw, new ParamInfo("т(0,15)", "кдп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2hnw, new ParamInfo("т(0,2)", "кдп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3hnw, new ParamInfo("т(0,3)", "кдп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5hnw, new ParamInfo("т(0,5)", "кдп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hnw, new ParamInfo("C", "кдп", "''", "Удельное сцепление, МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF1hnw, new ParamInfo("φ", "кдп", "''", "Угол внутреннего трения, град. (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf1hnw, new ParamInfo("tgφ", "кдп", "''", "Тангенс угла внутреннего трения (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025kn, new ParamInfo("т(0,025)", "кдв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05kn, new ParamInfo("т(0,05)", "кдв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075kn, new ParamInfo("т(0,075)", "кдв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1kn, new ParamInfo("т(0,1)", "кдв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125kn, new ParamInfo("т(0,125)", "кдв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15kn, new ParamInfo("т(0,15)", "кдв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2kn, new ParamInfo("т(0,2)", "кдв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3kn, new ParamInfo("т(0,3)", "кдв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5kn, new ParamInfo("т(0,5)", "кдв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC2hn_2, new ParamInfo("C", "кдв", null, "Удельное сцепление, МПа", ColsWidth)},
            {SoilProbeParams.SoilF2hn_2, new ParamInfo("φ", "кдв", null, "Угол внутреннего трения, град.", ColsWidth)},
            {SoilProbeParams.SoilTgf2hn, new ParamInfo("tgφ", "кдв", null, "Тангенс угла внутреннего трения", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025knp, new ParamInfo("т(0,025)", "кдв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05knp, new ParamInfo("т(0,05)", "кдв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075knp, new ParamInfo("т(0,075)", "кдв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1knp, new ParamInfo("т(0,1)", "кдв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125knp, new ParamInfo("т(0,125)", "кдв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15knp, new ParamInfo("т(0,15)", "кдв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2knp, new ParamInfo("т(0,2)", "кдв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3knp, new ParamInfo("т(0,3)", "кдв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5knp, new ParamInfo("т(0,5)", "кдв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC2hnp, new ParamInfo("C", "кдв", "'", "Удельное сцепление, МПа (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF2hnp, new ParamInfo("φ", "кдв", "'", "Угол внутреннего трения, град. (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf2hnp, new ParamInfo("tgφ", "кдв", "'", "Тангенс угла внутреннего трения (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025knw, new ParamInfo("т(0,025)", "кдв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05knw, new ParamInfo("т(0,05)", "кдв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075knw, new ParamInfo("т(0,075)", "кдв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1knw, new ParamInfo("т(0,1)", "кдв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125knw, new ParamInfo("т(0,125)", "кдв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15knw, new ParamInfo("т(0,15)", "кдв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2knw, new ParamInfo("т(0,2)", "кдв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3knw, new ParamInfo("т(0,3)", "кдв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5knw, new ParamInfo("т(0,5)", "кдв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC2hnw, new ParamInfo("C", "кдв", "''", "Удельное сцепление, МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF2hnw, new ParamInfo("φ", "кдв", "''", "Угол внутреннего трения, град. (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf2hnw, new ParamInfo("tgφ", "кдв", "''", "Тангенс угла внутреннего трения (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025z, new ParamInfo("т(0,025)", "кдз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05z, new ParamInfo("т(0,05)", "кдз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075z, new ParamInfo("т(0,075)", "кдз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1z, new ParamInfo("т(0,1)", "кдз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125z, new ParamInfo("т(0,125)", "кдз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15z, new ParamInfo("т(0,15)", "кдз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2z, new ParamInfo("т(0,2)", "кдз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3z, new ParamInfo("т(0,3)", "кдз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5z, new ParamInfo("т(0,5)", "кдз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC3hn_2, new ParamInfo("C", "кдз", null, "Удельное сцепление, МПа", ColsWidth)},
            {SoilProbeParams.SoilF3hn_2, new ParamInfo("φ", "кдз", null, "Угол внутреннего трения, град.", ColsWidth)},
            {SoilProbeParams.SoilTgf3hn, new ParamInfo("tgφ", "кдз", null, "Тангенс угла внутреннего трения", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025zp, new ParamInfo("т(0,025)", "кдз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05zp, new ParamInfo("т(0,05)", "кдз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075zp, new ParamInfo("т(0,075)", "кдз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1zp, new ParamInfo("т(0,1)", "кдз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125zp, new ParamInfo("т(0,125)", "кдз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15zp, new ParamInfo("т(0,15)", "кдз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2zp, new ParamInfo("т(0,2)", "кдз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3zp, new ParamInfo("т(0,3)", "кдз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5zp, new ParamInfo("т(0,5)", "кдз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC3hnp, new ParamInfo("C", "кдз", "'", "Удельное сцепление, МПа (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF3hnp, new ParamInfo("φ", "кдз", "'", "Угол внутреннего трения, град. (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf3hnp, new ParamInfo("tgφ", "кдз", "'", "Тангенс угла внутреннего трения (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025zw, new ParamInfo("т(0,025)", "кдз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05zw, new ParamInfo("т(0,05)", "кдз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075zw, new ParamInfo("т(0,075)", "кдз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1zw, new ParamInfo("т(0,1)", "кдз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125zw, new ParamInfo("т(0,125)", "кдз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15zw, new ParamInfo("т(0,15)", "кдз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2zw, new ParamInfo("т(0,2)", "кдз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3zw, new ParamInfo("т(0,3)", "кдз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5zw, new ParamInfo("т(0,5)", "кдз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC3hnw, new ParamInfo("C", "кдз", "''", "Удельное сцепление, МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF3hnw, new ParamInfo("φ", "кдз", "''", "Угол внутреннего трения, град. (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf3hnw, new ParamInfo("tgφ", "кдз", "''", "Тангенс угла внутреннего трения (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025nn, new ParamInfo("т(0,025)", "ннп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05nn, new ParamInfo("т(0,05)", "ннп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075nn, new ParamInfo("т(0,075)", "ннп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1nn, new ParamInfo("т(0,1)", "ннп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125nn, new ParamInfo("т(0,125)", "ннп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15nn, new ParamInfo("т(0,15)", "ннп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2nn, new ParamInfo("т(0,2)", "ннп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3nn, new ParamInfo("т(0,3)", "ннп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5nn, new ParamInfo("т(0,5)", "ннп", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hn_3, new ParamInfo("C", "ннп", null, "Удельное сцепление, МПа", ColsWidth)},
            {SoilProbeParams.SoilF1hn_3, new ParamInfo("φ", "ннп", null, "Угол внутреннего трения, град.", ColsWidth)},
            {SoilProbeParams.SoilTgf1hn_2, new ParamInfo("tgφ", "ннп", null, "Тангенс угла внутреннего трения", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025np, new ParamInfo("т(0,025)", "ннп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05np, new ParamInfo("т(0,05)", "ннп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075np, new ParamInfo("т(0,075)", "ннп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1np, new ParamInfo("т(0,1)", "ннп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125np, new ParamInfo("т(0,125)", "ннп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15np, new ParamInfo("т(0,15)", "ннп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2np, new ParamInfo("т(0,2)", "ннп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3np, new ParamInfo("т(0,3)", "ннп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5np, new ParamInfo("т(0,5)", "ннп", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hnp_2, new ParamInfo("C", "ннп", "'", "Удельное сцепление, МПа (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF1hnp_2, new ParamInfo("φ", "ннп", "'", "Угол внутреннего трения, град. (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf1hnp_2, new ParamInfo("tgφ", "ннп", "'", "Тангенс угла внутреннего трения (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025nnw, new ParamInfo("т(0,025)", "ннп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05nnw, new ParamInfo("т(0,05)", "ннп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075nnw, new ParamInfo("т(0,075)", "ннп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1nnw, new ParamInfo("т(0,1)", "ннп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125nnw, new ParamInfo("т(0,125)", "ннп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15nnw, new ParamInfo("т(0,15)", "ннп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2nnw, new ParamInfo("т(0,2)", "ннп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3nnw, new ParamInfo("т(0,3)", "ннп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5nnw, new ParamInfo("т(0,5)", "ннп", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hnw_2, new ParamInfo("C", "ннп", "''", "Удельное сцепление, МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF1hnw_2, new ParamInfo("φ", "ннп", "''", "Угол внутреннего трения, град. (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf1hnw_2, new ParamInfo("tgφ", "ннп", "''", "Тангенс угла внутреннего трения (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025nv, new ParamInfo("т(0,025)", "ннв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05nv, new ParamInfo("т(0,05)", "ннв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075nv, new ParamInfo("т(0,075)", "ннв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1nv, new ParamInfo("т(0,1)", "ннв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125nv, new ParamInfo("т(0,125)", "ннв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15nv, new ParamInfo("т(0,15)", "ннв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2nv, new ParamInfo("т(0,2)", "ннв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3nv, new ParamInfo("т(0,3)", "ннв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5nv, new ParamInfo("т(0,5)", "ннв", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hn_4, new ParamInfo("C", "ннв", null, "Удельное сцепление, МПа", ColsWidth)},
            {SoilProbeParams.SoilF1hn_4, new ParamInfo("φ", "ннв", null, "Угол внутреннего трения, град.", ColsWidth)},
            {SoilProbeParams.SoilTgf1hn_3, new ParamInfo("tgφ", "ннв", null, "Тангенс угла внутреннего трения", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025nvp, new ParamInfo("т(0,025)", "ннв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05nvp, new ParamInfo("т(0,05)", "ннв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075nvp, new ParamInfo("т(0,075)", "ннв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1nvp, new ParamInfo("т(0,1)", "ннв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125nvp, new ParamInfo("т(0,125)", "ннв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15nvp, new ParamInfo("т(0,15)", "ннв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2nvp, new ParamInfo("т(0,2)", "ннв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3nvp, new ParamInfo("т(0,3)", "ннв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5nvp, new ParamInfo("т(0,5)", "ннв", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hnp_3, new ParamInfo("C", "ннв", "'", "Удельное сцепление, МПа (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF1hnp_3, new ParamInfo("φ", "ннв", "'", "Угол внутреннего трения, град. (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf1hnp_4, new ParamInfo("tgφ", "ннв", "'", "Тангенс угла внутреннего трения (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025nvw, new ParamInfo("т(0,025)", "ннв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05nvw, new ParamInfo("т(0,05)", "ннв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075nvw, new ParamInfo("т(0,075)", "ннв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1nvw, new ParamInfo("т(0,1)", "ннв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125nvw, new ParamInfo("т(0,125)", "ннв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15nvw, new ParamInfo("т(0,15)", "ннв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2nvw, new ParamInfo("т(0,2)", "ннв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3nvw, new ParamInfo("т(0,3)", "ннв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5nvw, new ParamInfo("т(0,5)", "ннв", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hnw_3, new ParamInfo("C", "ннв", "''", "Удельное сцепление, МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF1hnw_3, new ParamInfo("φ", "ннв", "''", "Угол внутреннего трения, град. (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf1hnw_4, new ParamInfo("tgφ", "ннв", "''", "Тангенс угла внутреннего трения (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025nz, new ParamInfo("т(0,025)", "ннз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05nz, new ParamInfo("т(0,05)", "ннз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075nz, new ParamInfo("т(0,075)", "ннз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1nz, new ParamInfo("т(0,1)", "ннз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125nz, new ParamInfo("т(0,125)", "ннз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15nz, new ParamInfo("т(0,15)", "ннз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2nz, new ParamInfo("т(0,2)", "ннз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3nz, new ParamInfo("т(0,3)", "ннз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5nz, new ParamInfo("т(0,5)", "ннз", null, "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hn_6, new ParamInfo("C", "ннз", null, "Удельное сцепление, МПа", ColsWidth)},
            {SoilProbeParams.SoilF1hn_6, new ParamInfo("φ", "ннз", null, "Угол внутреннего трения, град.", ColsWidth)},
            {SoilProbeParams.SoilTgf1hn_5, new ParamInfo("tgφ", "ннз", null, "Тангенс угла внутреннего трения", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025nzp, new ParamInfo("т(0,025)", "ннз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05nzp, new ParamInfo("т(0,05)", "ннз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075nzp, new ParamInfo("т(0,075)", "ннз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1nzp, new ParamInfo("т(0,1)", "ннз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125nzp, new ParamInfo("т(0,125)", "ннз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15nzp, new ParamInfo("т(0,15)", "ннз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2nzp, new ParamInfo("т(0,2)", "ннз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3nzp, new ParamInfo("т(0,3)", "ннз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5nzp, new ParamInfo("т(0,5)", "ннз", "'", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hnp_4, new ParamInfo("C", "ннз", "'", "Удельное сцепление, МПа (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF1hnp_4, new ParamInfo("φ", "ннз", "'", "Угол внутреннего трения, град. (сдвиг по подготовленной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf1hnp_6, new ParamInfo("tgφ", "ннз", "'", "Тангенс угла внутреннего трения (сдвиг по подготовленной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilTau025nzw, new ParamInfo("т(0,025)", "ннз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,025 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau05nzw, new ParamInfo("т(0,05)", "ннз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,05 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau075nzw, new ParamInfo("т(0,075)", "ннз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,075 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau1nzw, new ParamInfo("т(0,1)", "ннз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,1 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau125nzw, new ParamInfo("т(0,125)", "ннз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,125 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau15nzw, new ParamInfo("т(0,15)", "ннз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,15 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau2nzw, new ParamInfo("т(0,2)", "ннз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,2 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau3nzw, new ParamInfo("т(0,3)", "ннз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,3 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilTau5nzw, new ParamInfo("т(0,5)", "ннз", "''", "Сдвигающее усилие МПа, при вертикальной нагрузке 0,5 МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilC1hnw_5, new ParamInfo("C", "ннз", "''", "Удельное сцепление, МПа (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilF1hnw_5, new ParamInfo("φ", "ннз", "''", "Угол внутреннего трения, град. (сдвиг по подготовленной и смоченной поверхности)", ColsWidth)},
            {SoilProbeParams.SoilTgf1hnw_6, new ParamInfo("tgφ", "ннз", "''", "Тангенс угла внутреннего трения (сдвиг по подготовленной и смоченной поверхности)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilWpu, new ParamInfo("W", "пу", null, "Влажность на пределе усадки", ColsWidth)},
            {SoilProbeParams.SoilDdelta, new ParamInfo("δ", "d", null, "Усадка по диаметру", ColsWidth)},
            {SoilProbeParams.SoilHdelta, new ParamInfo("δ", "h", null, "Усадка по высоте", ColsWidth)},
            {SoilProbeParams.SoilVdelta, new ParamInfo("δ", "v", null, "Усадка по объему", ColsWidth)},
            {SoilProbeParams.SoilFhimk, new ParamInfo("ε", "fh", null, "Относительная деформация пучения, д.е.", ColsWidth)},

            // Химические параметры.
            {SoilProbeParams.SoilChemPH, new ParamInfo("pH", null, null, "Водородный показатель", ColsWidth)},
            {SoilProbeParams.SoilChemK, new ParamInfo("K", null, "+", "Калий", ColsWidth)},
            {SoilProbeParams.SoilChemNak, new ParamInfo("Na", null, "+", "Натрий", ColsWidth)},
            {SoilProbeParams.SoilChemNa, new ParamInfo("Na⁺,K⁺", null, null, "Едкие щелочи", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilChemCa, new ParamInfo("Сa", null, "2+", "Кальций", ColsWidth)},
            {SoilProbeParams.SoilChemMg, new ParamInfo("Mg", null, "2+", "Магний", ColsWidth)},
            {SoilProbeParams.SoilChemFe, new ParamInfo("Fe", null, "+", "Железо", ColsWidth)},
            {SoilProbeParams.SoilChemKat, new ParamInfo("КАТ", null, "+", "Сумма катионов", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilChemCo3, new ParamInfo("CO", "3", "2-", "Карбонаты", ColsWidth)},
            {SoilProbeParams.SoilChemHCO3, new ParamInfo("HCO", "3", "-", "Гидрокарбонаты", ColsWidth)},
            {SoilProbeParams.SoilChemSO4, new ParamInfo("SO", "4", "2-", "Сульфаты", ColsWidth)},
            {SoilProbeParams.SoilChemCl, new ParamInfo("Cl", null, "-", "Хлориды", ColsWidth)},
            {SoilProbeParams.SoilChemNO3, new ParamInfo("NO", "3", "-", "Нитраты", ColsWidth)},
            {SoilProbeParams.SoilChemAni, new ParamInfo("АНИ", null, "-", "Сумма анионов", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilChemInon, new ParamInfo("∑ Ион", null, null, "Сумма ионов (минерализация)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilCos, new ParamInfo("С.О.расч.", null, null, "Сухой остаток (расчетный), %", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilCosf, new ParamInfo("С.О.факт.", null, null, "Сухой остаток (фактический), %", ColsWidth)},
            {SoilProbeParams.SoilDsal, new ParamInfo("D", "sal", null, "Степень засоленности, %", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.Soildgyp, new ParamInfo("D", "gyp", null, "Степень засоленности среднерастворимыми солями (загипсованность), %", ColsWidth)},
            {SoilProbeParams.SoilGyps, new ParamInfo("Гипс", null, null, "Содержание гипса, %", ColsWidth)},
            {SoilProbeParams.SoilReo, new ParamInfo("ρ", "гр.", null, "Удельное электрическое сопротивление грунта, Ом * м", ColsWidth)},
            {SoilProbeParams.SoilImk, new ParamInfo("I", "k", null, "Средняя плотность катодного тока, А/м²", ColsWidth)},

            // Химические параметры СО.
            {SoilProbeParams.SoilRafs, new ParamInfo("R", "сух.", null, "Предел прочности на одноосное растяж. в воздуш.-сух. состоянии, МПа", ColsWidth)},
            {SoilProbeParams.SoilRafw, new ParamInfo("R", "вод.", null, "Предел прочности на одноосное растяж. в водонасыщ. состоянии, МПа", ColsWidth)},
            {SoilProbeParams.SoilCrs, new ParamInfo("R", "c.сух.", null, "Предел прочности на одноосное сжат. в воздуш.-сух. состоянии, МПа", ColsWidth)},
            {SoilProbeParams.SoilCrw, new ParamInfo("R", "c.вод.", null, "Предел прочности на одноосное сжат. в водонасыщ. состоянии, МПа", ColsWidth + 2)},
            {SoilProbeParams.SoilSof, new ParamInfo("K", "sof", null, "Коэффициент размягчаемости в воде", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilSofcaco3, new ParamInfo("CaCO", "3", null, "Содержание карбоната кальция, %", ColsWidth)},
            {SoilProbeParams.SoilSofcamgco3, new ParamInfo("CaMg(CO3)", "2", null, "Содержание доломита, %", ColsWidth)},
            {SoilProbeParams.SoilTab1, new ParamInfo(" Таб. В.1", null, null, "Скальные известково-доломитовые грунты по содержанию карбонатов", ColsWidth)},
            {SoilProbeParams.SoilKwr, new ParamInfo("K", "wr", null, "Коэффициент выветрелости, д.e.", ColsWidth)},
            {SoilProbeParams.SoilQsr, new ParamInfo("q", "sr", null, "Степень растворимости, г/л", ColsWidth)},
            {SoilProbeParams.SoilCaCO3, new ParamInfo("HCl", null, null, "Реакция с соляной кислотой", ColsWidth * 2)},

            // Содержание фракций в грунте.
            {SoilProbeParams.SoilGa0, new ParamInfo(">200", null, null, "Количество по массе в % частиц размером >200 мм ", GaColsWidth)},
            {SoilProbeParams.SoilGa1, new ParamInfo("200-100", null, null, "Количество по массе в % частиц размером 200-100 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa2, new ParamInfo("100-60", null, null, "Количество по массе в % частиц размером 100-60 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa3, new ParamInfo("60-40", null, null, "Количество по массе в % частиц размером 60-40 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa4, new ParamInfo("40-20", null, null, "Количество по массе в % частиц размером 40-20 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa5, new ParamInfo("20-10", null, null, "Количество по массе в % частиц размером 20-10 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa6, new ParamInfo("10-5", null, null, "Количество по массе в % частиц размером 10-5 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa7, new ParamInfo("5-2", null, null, "Количество по массе в % частиц размером 5-2 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa8, new ParamInfo("2-1", null, null, "Количество по массе в % частиц размером 2-1 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa9, new ParamInfo("1-0.5", null, null, "Количество по массе в % частиц размером 1-0.5 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa10, new ParamInfo("0.5-0.25", null, null, "Количество по массе в % частиц размером 0.5-0.25 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa11, new ParamInfo("0.25-0.1", null, null, "Количество по массе в % частиц размером 0.25-0.1 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa12, new ParamInfo("0.1-0.05", null, null, "Количество по массе в % частиц размером 0.1-0.05 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa13, new ParamInfo("0.05-0.01", null, null, "Количество по массе в % частиц размером 0.05-0.01 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa14, new ParamInfo("<0.01", null, null, "Количество по массе в % частиц размером менее 0.01 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa15, new ParamInfo("<0.005", null, null, "Количество по массе в % частиц размером менее 0.005 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa16, new ParamInfo("<0.002", null, null, "Количество по массе в % частиц размером менее 0.002 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa17, new ParamInfo("<0.001", null, null, "Количество по массе в % частиц размером менее 0.001 мм", GaColsWidth)},
            {SoilProbeParams.SoilGa18, new ParamInfo("100% ?", null, null, "Общее количество по массе частиц в %", GaColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilGa19, new ParamInfo("Cu", null, null, "Степень неоднородности грансостава, ед.", GaColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilGa20, new ParamInfo("Ракушка", null, null, "Содержание ракушки в грунте, %", GaColsWidth)},
            {SoilProbeParams.SoilGa21, new ParamInfo("ρ", "min", null, "Плотность максимально рыхлого грунта, г/см³", GaColsWidth)},
            {SoilProbeParams.SoilGa22, new ParamInfo("ρ", "max", null, "Плотность максимально плотного грунта, г/см³", GaColsWidth)},
            {SoilProbeParams.SoilGa23, new ParamInfo("ρ", "dmin", null, "Плотность сухого грунта в максимально рыхлом сложении, д.е.", GaColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilGa24, new ParamInfo("ρ", "dmax", null, "Плотность сухого грунта в максимально плотном сложении, д.е.", GaColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilGa25, new ParamInfo("e", "min", null, "Коэффициент пористости максимально плотного грунта", GaColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilGa26, new ParamInfo("e", "max", null, "Коэффициент пористости максимально рыхлого грунта", GaColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilGa27, new ParamInfo("I", "d", null, "Степень плотности песка", GaColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilGa28, new ParamInfo("K", "fr", null, "Коэффициент истираемости крупнообломочных грунтов", ColsWidth)},
            {SoilProbeParams.SoilGa29, new ParamInfo("K", "ф", null, "Коэффициент фильтрации, м/сут", GaColsWidth)},
            {SoilProbeParams.SoilGa30, new ParamInfo("K", "фmin", null, "Коэффициент фильтрации максимально рыхлого грунта, м/сут", GaColsWidth)},
            {SoilProbeParams.SoilGa31, new ParamInfo("K", "фmax", null, "Коэффициент фильтрации максимально плотного грунта, м/сут", GaColsWidth)},
            {SoilProbeParams.SoilGa32, new ParamInfo("K", "wrt", null, "Коэффициент выветрелости крупнообломочных грунтов, д.e.", GaColsWidth)},
            {SoilProbeParams.SoilGa33, new ParamInfo("A", "d", null, "Угол откоса сухой, град.", GaColsWidth)},
            {SoilProbeParams.SoilGa34, new ParamInfo("A", "w", null, "Угол откоса замоченого грунта, град.", GaColsWidth)},

            // АДМ.
            {SoilProbeParams.SoilWadm0, new ParamInfo("W", "adm(1,00)", null, "Допустимая влажность грунтов при уплотнении, %", ColsWidth)},
            {SoilProbeParams.SoilWadm1, new ParamInfo("W", "adm(0,98)", null, "Допустимая влажность грунтов при уплотнении, %", ColsWidth)},
            {SoilProbeParams.SoilWadm2, new ParamInfo("W", "adm(0,96)", null, "Допустимая влажность грунтов при уплотнении, %", ColsWidth)},
            {SoilProbeParams.SoilWadm3, new ParamInfo("W", "adm(0,95)", null, "Допустимая влажность грунтов при уплотнении, %", ColsWidth)},
            {SoilProbeParams.SoilWadm4, new ParamInfo("W", "adm(0,93)", null, "Допустимая влажность грунтов при уплотнении, %", ColsWidth)},
            {SoilProbeParams.SoilWadm5, new ParamInfo("W", "adm(0,90)", null, "Допустимая влажность грунтов при уплотнении, %", ColsWidth)},

            // Параметры по методике ДальНИИС.
            {SoilProbeParams.SoilDP1, new ParamInfo("P", "1", null, "Процентное содержание частиц менее 2 мм, % (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDP2, new ParamInfo("P", "2", null, "Процентное содержание частиц более 2 мм (методика ДальНИИС), %", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDK1, new ParamInfo("K", "1", null, "Коэффициент на окатанность крупных обломков для угла (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDK2, new ParamInfo("К", "2", null, "Коэффициент на окатанность крупных обломков для удельного сцепления (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDKf, new ParamInfo("K", "φ", null, "Коэффициент, учитывающий прочность обломков (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDKl, new ParamInfo("K", "l", null, "Коэффициент, зависящий от Mt и Il (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDKe, new ParamInfo("K", "e", null, "Коэффициент, учитывающий прочность обломков (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDKro, new ParamInfo("K", "ρ", null, "Коэффициент, учитывающий плотность грунта (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDMt, new ParamInfo("М", "т", null, "Физический эквивалент грунта", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDFn1, new ParamInfo("φ", "n1", null, "Нормативное значение угла внутреннего трения (консолидированный), град. (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDFn2, new ParamInfo("φ", "n2", null, "Нормативное значение угла внутреннего трения (неконсолидированный), град. (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDCn1, new ParamInfo("C", "n1", null, "Нормативное значение удельного сцепления (консолидированный), кПа (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDCn2, new ParamInfo("C", "n2", null, "Нормативное значение удельного сцепления (неконсолидированный), кПа (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDFnn, new ParamInfo("φ", "нн(дниис)", null, "Угол внутреннего трения применительно к схеме неконсолидированного среза, град. (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDFkd, new ParamInfo("φ", "кд(дниис)", null, "Угол внутреннего трения применительно к схеме консолидированного среза, град. (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDCnn, new ParamInfo("C", "нн(дниис)", null, "Удельное сцепление применительно к схеме неконсолидированного среза, МПа (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDCkd, new ParamInfo("C", "кд(дниис)", null, "Удельное сцепление применительно к схеме консолидированного среза, МПа (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilDE, new ParamInfo("E", "дал", null, "Модуль деформации (методика ДальНИИС)", ColsWidth, isChoosenDependantFilter: true)},

            {SoilProbeParams.SoilGS2, new ParamInfo("Классификация", null, null, "Строка классификации пробы ГОСТ 25100", 250, isChoosenDependantFilter: true)},
            {SoilProbeParams.SoilCP, new ParamInfo("Классификация СП", null, null, "Строка классификации пробы СП 86.13330.2014, СП 104-34-96", 250, isChoosenDependantFilter: true)},
        };

        /// <summary>
        /// The instance field initializer for _params runs before this body, so the scan here
        /// always sees the complete table. Every instance builds its own dictionary and its own
        /// ParamInfo objects. Nothing in the class adds, removes or replaces entries afterwards, so
        /// the count computed here stays valid for the object's whole lifetime and never needs to
        /// be recomputed.
        /// </summary>
        public ProbeSoilParamsInfo()
        {
            // Counts the entries enumerated before the first entry whose key is IGE. With the
            // entries in the order they are written, Nomber, WellName, Downhole and Type come
            // first, which gives 4. That is the zero-based position of IGE, and IGE is the last of
            // the five keys that IsParamFixed accepts. If IGE were missing from the table,
            // TakeWhile would never stop and the result would equal Count. Inserting a key before
            // IGE, or moving IGE, changes this number, and IsParamFixed does not follow that
            // change.
            LastFixedParamPos = _params.TakeWhile(it => it.Key != SoilProbeParams.IGE).Count();
        }

        /// <summary>
        /// Химический состав в три строки укрупняется. Наприимер, К+  идёт в три строки (вместо того чтобы показывать К2О + )
        /// </summary>
        public static bool IsParamChemicalComposite(SoilProbeParams param)
        {
            // Returns true for a hard-coded set of 14 ion keys, from SoilChemNak through
            // SoilChemInon. SoilChemPH, and the dry-residue, salinity and resistivity keys after
            // the ions, are not in the set. The set is not derived from the table's third string.
            // SoilChemNa and SoilChemInon have no third string but return true, while the ions
            // that do carry a charge string are listed one by one. A key added to the chemical
            // block returns false until it is added here. Any key outside the set returns false,
            // including one that has no table entry.
            return param == SoilProbeParams.SoilChemNak || param == SoilProbeParams.SoilChemK || param == SoilProbeParams.SoilChemNa ||
                param == SoilProbeParams.SoilChemCa || param == SoilProbeParams.SoilChemMg || param == SoilProbeParams.SoilChemFe || param == SoilProbeParams.SoilChemKat ||
                param == SoilProbeParams.SoilChemCo3 || param == SoilProbeParams.SoilChemHCO3 || param == SoilProbeParams.SoilChemSO4 || param == SoilProbeParams.SoilChemCl ||
                param == SoilProbeParams.SoilChemNO3 || param == SoilProbeParams.SoilChemAni || param == SoilProbeParams.SoilChemInon;
        }

        /// <summary>
        /// Has only a getter and is assigned once, in the constructor. It holds the count taken
        /// from the table at construction, 4 for the table as written, and is not a fixed constant.
        /// If the leading entries are reordered, callers see a different position even though
        /// IsParamFixed still accepts the same five keys.
        /// </summary>
        public int LastFixedParamPos { get; }

        /// <summary>
        /// Параметры нефиксированные иногда пропускаются. Например, если все пробы одной скважины.
        /// </summary>
        public static bool IsParamFixed(SoilProbeParams id)
        {
            // Returns true for exactly five keys: Nomber, WellName, Downhole, Type and IGE.
            // SamplingDate comes right after IGE in the table but is not accepted. This set
            // matches LastFixedParamPos only while these five stay first in the table, with IGE
            // last among them. The method is static and never reads the table, so it gives the
            // same answer whether or not the key has an entry. Any other key, including every
            // measured property, returns false.
            return id == SoilProbeParams.Nomber || id == SoilProbeParams.WellName ||
                id == SoilProbeParams.Downhole || id == SoilProbeParams.Type || id == SoilProbeParams.IGE;
        }

        #region IReadOnlyDictionary impl

        /// <summary>
        /// Returns true only for keys that have an entry in the table. An enum value left out of
        /// the initializer returns false here, and the indexer would throw for it. Check this, or
        /// use TryGetValue, before indexing with a key whose presence is not known.
        /// </summary>
        public bool ContainsKey(SoilProbeParams key) { return _params.ContainsKey(key); }
        /// <summary>
        /// Passes the call to the dictionary. When the key is missing, it returns false and sets
        /// value to the default of ParamInfo. GetParamInfo makes the same call but discards the
        /// boolean, so use this method when the caller needs to tell a missing entry apart from a
        /// returned value.
        /// </summary>
        public bool TryGetValue(SoilProbeParams key, out ParamInfo value) { return _params.TryGetValue(key, out value); }
        /// <summary>
        /// Unlike TryGetValue and GetParamInfo, this throws KeyNotFoundException when the key has
        /// no entry, so use it only for keys known to be in the table. It has only a getter, so
        /// callers cannot replace entries through this type.
        /// </summary>
        public ParamInfo this[SoilProbeParams index] { get { return _params[index]; } }
        /// <summary>
        /// Returns the dictionary's own key collection, not a snapshot. Because _params is never
        /// modified after construction, enumerating it always yields the same keys.
        /// </summary>
        public IEnumerable<SoilProbeParams> Keys { get { return _params.Keys; } }
        /// <summary>
        /// Returns the dictionary's own value collection. Several entries share identical symbol
        /// strings, so a value's symbol alone does not identify its key. Enumerate the pairs when
        /// the key is needed.
        /// </summary>
        public IEnumerable<ParamInfo> Values { get { return _params.Values; } }

        /// <summary>
        /// The cast selects the generic pair enumerator that IReadOnlyDictionary requires. This
        /// walk over the entries is the kind the constructor's TakeWhile performs when it counts
        /// the entries before IGE, so entry order matters to anything that depends on
        /// LastFixedParamPos.
        /// </summary>
        public IEnumerator<KeyValuePair<SoilProbeParams, ParamInfo>> GetEnumerator() { return ((IEnumerable<KeyValuePair<SoilProbeParams, ParamInfo>>)_params).GetEnumerator(); }
        /// <summary>
        /// The non-generic IEnumerable enumerator, taken through the dictionary's own non-generic
        /// interface. Both enumerators walk the same entries of the same table.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() { return ((IEnumerable)_params).GetEnumerator(); }
        /// <summary>
        /// Number of entries actually built by the initializer. This can differ from
        /// SoilProbeUtils.ParamsCount, because that value only sets the initial capacity and
        /// nothing compares the two. LastFixedParamPos equals this value only if IGE is missing.
        /// </summary>
        public int Count { get { return _params.Count; } }

        #endregion

        /// <summary>
        /// Lookup that does not throw for a missing key. It returns the entry when the key is
        /// present and the default of ParamInfo otherwise, so callers must check the result before
        /// using its members. For a key that is in the table, it returns the same object as the
        /// indexer and TryGetValue.
        /// </summary>
        public ParamInfo GetParamInfo(SoilProbeParams param)
        {
            // Declared without an initial value because TryGetValue, through its out parameter,
            // assigns it on both the found and the missing path.
            ParamInfo p;
            // The boolean result is not used. On a miss, TryGetValue has already set p to the
            // default of ParamInfo, and that default is what the next line returns.
            _params.TryGetValue(param, out p);
            return p;
        }
    }
}
