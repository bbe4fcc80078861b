using Common.EnumExtensions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Common.Data
{
    /// <summary>
    /// Параметры данных о грунте
    /// </summary>
    [XmlType("SoilProbeParamsEnum")]
    [DataContract(Name = "SoilProbeParams", Namespace = "")]
    public enum SoilProbeParams
    {
        /// <summary>
        /// Номер образца грунта
        /// </summary>
        [EnumMember(Value = "LabNumber")]
        Name,
        /// <summary>
        /// Номер скважины
        /// </summary>
        [EnumMember()]
        HoleName,
        /// <summary>
        /// Дата отбора
        /// </summary>
        [EnumMember()]
        ExtractDate,
        /// <summary>
        /// Наименование грунта
        /// </summary>
        [EnumMember()]
        Classification,
        /// <summary>
        /// Специфическое наименование грунта
        /// </summary>
        [EnumMember()]
        SpClassification,
        /// <summary>
        /// Показатель текучести
        /// </summary>
        [EnumMember()]
        St,
        /// <summary>
        /// Коэффициент относительной сжимаемости
        /// </summary>
        [EnumMember()]
        L,
        /// <summary>
        /// Коэффициент переуплотнения
        /// </summary>
        [EnumMember()]
        Ocr,
        /// <summary>
        /// Деформация набухания
        /// </summary>
        [EnumMember()]
        Fl,
        /// <summary>
        /// Глубина залегания границы
        /// </summary>
        [EnumMember()]
        InterfaceDepth,
        /// <summary>
        /// Тип опыта
        /// </summary>
        [EnumMember()]
        ProbeType,
        /// <summary>
        /// Номер инженерно-геологического элемента
        /// </summary>
        [EnumMember()]
        IgeName,
        /// <summary>
        /// Генетический индекс
        /// </summary>
        [EnumMember()]
        GeneticIndex,
        /// <summary>
        /// Возраст грунта
        /// </summary>
        [EnumMember()]
        GeologicAge,

        // свойства в мерзлом состоянии
        /// <summary>
        /// Массовая доля льда
        /// </summary>
        [EnumMember()]
        WmFrozen,
        /// <summary>
        /// Влажность
        /// </summary>
        [EnumMember()]
        WtotFrozen,
        /// <summary>
        /// Массовая доля воды
        /// </summary>
        [EnumMember()]
        WwFrozen,
        /// <summary>
        /// Средняя плотность льда
        /// </summary>
        [EnumMember()]
        PmFrozen,
        /// <summary>
        /// Плотность
        /// </summary>
        [EnumMember()]
        PFrozen,
        /// <summary>
        /// Объемная доля льда
        /// </summary>
        [EnumMember()]
        WiFrozen,
        /// <summary>
        /// Объемная доля воды
        /// </summary>
        [EnumMember()]
        WicFrozen,
        /// <summary>
        /// Плотность сухого грунта
        /// </summary>
        [EnumMember()]
        PdFrozen,
        /// <summary>
        /// Суммарное влагосодержание
        /// </summary>
        [EnumMember()]
        ItotFrozen,
        /// <summary>
        /// Влагосодержание в мерзлом состоянии
        /// </summary>
        [EnumMember()]
        IiFrozen,
        /// <summary>
        /// Влагосодержание в талом состоянии
        /// </summary>
        [EnumMember()]
        IicFrozen,
        /// <summary>
        /// Коэффициент пористости
        /// </summary>
        [EnumMember()]
        EFrozen,
        /// <summary>
        /// Степень влажности
        /// </summary>
        [EnumMember()]
        SrFrozen,
        /// <summary>
        /// Объемный состав минеральной части
        /// </summary>
        [EnumMember()]
        CpsFrozen,
        /// <summary>
        /// Пористость при оттаивании грунтов
        /// </summary>
        [EnumMember()]
        PThawFrozen,
        /// <summary>
        /// Пористость твердой фазы в талом грунте
        /// </summary>
        [EnumMember()]
        PdThawFrozen,
        /// <summary>
        /// Пористость
        /// </summary>
        [EnumMember()]
        NFrozen,
        /// <summary>
        /// Коэффициент пористости при оттаивании
        /// </summary>
        [EnumMember()]
        EThawFrozen,
        /// <summary>
        /// Степень влажности при оттаивании
        /// </summary>
        [EnumMember()]
        SrThawFrozen,

        // Теплофизические характеристики при плус и минус температуре
        /// <summary>
        /// Температура
        /// </summary>
        [EnumMember()]
        T,
        /// <summary>
        /// Начальная температура начала замерзания
        /// </summary>
        [EnumMember()]
        TbFrozen,
        /// <summary>
        /// Объемная теплоемкость мерзлого грунта
        /// </summary>
        [EnumMember()]
        Cf,
        /// <summary>
        /// Объемная теплоемкость талого грунта
        /// </summary>
        [EnumMember()]
        Cth,
        /// <summary>
        /// Коэффициент теплопроводности мерзлого грунта
        /// </summary>
        [EnumMember()]
        LambdaF,
        /// <summary>
        /// Коэффициент теплопроводности талого грунта
        /// </summary>
        [EnumMember()]
        LambdaTh,

        // Влажности и плотности
        /// <summary>
        /// Естественная влажность
        /// </summary>
        [EnumMember()]
        Lv,
        /// <summary>
        /// Доля энтальпии фазового перехода в объемной теплоемкости мерзлого грунта
        /// </summary>
        [EnumMember()]
        Ceq,
        /// <summary>
        /// Суммарная влага
        /// </summary>
        [EnumMember()]
        W,
        /// <summary>
        /// Суммарная влага
        /// </summary>
        [EnumMember()]
        WExp,
        /// <summary>
        /// Суммарная влага для глинистых грунтов по СП50
        /// </summary>
        [EnumMember()]
        WLess2,
        /// <summary>
        /// Суммарная влага для глинистых грунтов по СП50
        /// </summary>
        [EnumMember()]
        WMore2,
        /// <summary>
        /// Влажность на границе текучести
        /// </summary>
        [EnumMember()]
        Wl,
        /// <summary>
        /// Влажность на границе раскатывания
        /// </summary>
        [EnumMember()]
        Wp,
        /// <summary>
        /// Влажность для сыпучихся грунтов
        /// </summary>
        [EnumMember()]
        Wh,
        /// <summary>
        /// Число пластичности
        /// </summary>
        [EnumMember()]
        Ip,
        /// <summary>
        /// Число консистенции
        /// </summary>
        [EnumMember()]
        Il,
        /// <summary>
        /// Число консистенции
        /// </summary>
        [EnumMember()]
        IlLess2,
        /// <summary>
        /// Среднестатистическая влажность
        /// </summary>
        [EnumMember()]
        Cb,
        /// <summary>
        /// Среднестатистическая влажность по нарушенному образцу
        /// </summary>
        [EnumMember()]
        CbBroken,
        /// <summary>
        /// Плотность грунта
        /// </summary>
        [EnumMember()]
        P,
        /// <summary>
        /// Плотность с учетом средней плотности грунтов
        /// </summary>
        [EnumMember()]
        Ps,
        /// <summary>
        /// Плотность сухого грунта
        /// </summary>
        [EnumMember()]
        Pd,
        /// <summary>
        /// Пористость грунта
        /// </summary>
        [EnumMember()]
        N,
        /// <summary>
        /// Коэффициент пористости
        /// </summary>
        [EnumMember()]
        E,
        /// <summary>
        /// Степень влажности с учетом крупноразмерных частиц
        /// </summary>
        [EnumMember()]
        Wsat,
        /// <summary>
        /// Суммарная влага с учетом крупноразмерных частиц
        /// </summary>
        [EnumMember()]
        Ilsat,
        /// <summary>
        /// Средняя плотность с учетом крупноразмерных частиц
        /// </summary>
        [EnumMember()]
        Psat,
        /// <summary>
        /// Коэффициент водонасыщения
        /// </summary>
        [EnumMember()]
        Sr,

        /// <summary>
        /// Оптимальная плотноcть сухого грунта
        /// </summary>
        [EnumMember()]
        MaxDensityDrySoil,
        /// <summary>
        /// Оптимальная влажность
        /// </summary>
        [EnumMember()]
        OptimalWet,
        /// <summary>
        /// Оптимальная плотноcть сухого грунта с учетом крупноразмерных включений
        /// </summary>
        [EnumMember()]
        MaxDensityDrySoilWithLargeParticles,
        /// <summary>
        /// Оптимальная влажность с учетом крупноразмерных включений
        /// </summary>
        [EnumMember()]
        OptimalWetWithLargeParticles,

        /// <summary>
        /// Песчанистость
        /// </summary>
        [EnumMember()]
        Esw,
        /// <summary>
        /// Коэффициент выпучивания грунта
        /// </summary>
        [EnumMember()]
        Psw,
        /// <summary>
        /// Величина крупноразмерного включения грунта
        /// </summary>
        [EnumMember()]
        Wsw,
        /// <summary>
        /// показатель дисперстности
        /// </summary>
        [EnumMember()]
        Ir,
        /// <summary>
        /// Удельная поверхность фракции
        /// </summary>
        [EnumMember()]
        Das,
        /// <summary>
        /// Поверхность всех фракций зерен
        /// </summary>
        [EnumMember()]
        Ddp,

        /// <summary>
        /// Количество органического вещества
        /// </summary>
        [EnumMember()]
        Humus,
        /// <summary>
        /// Показатель качества заполнителей
        /// </summary>
        [EnumMember()]
        J,

        // Паспорта сжимаемости грунта
        /// <summary>
        /// Консолидированное давление грунта
        /// </summary>
        [EnumMember()]
        CompressPSigPr,
        /// <summary>
        /// Коэффициент уплотнения грунта
        /// </summary>
        [EnumMember()]
        CompressPsl,
        /// <summary>
        /// Напряжение от внешней нагрузки
        /// </summary>
        [EnumMember()]
        CompressSigPr,
        /// <summary>
        /// Модуль деформации грунта
        /// </summary>
        [EnumMember()]
        CompressEk,
        /// <summary>
        /// Модуль деформации грунта попутном нагружении
        /// </summary>
        [EnumMember()]
        CompressEkMk,
        /// <summary>
        /// Модуль деформации грунта при естественной влажности
        /// </summary>
        [EnumMember()]
        CompressEkW,
        /// <summary>
        /// Модуль деформации грунта попутном нагружении при естественной влажности
        /// </summary>
        [EnumMember()]
        CompressEkMkW,
        /// <summary>
        /// Модуль деформации при набухании
        /// </summary>
        [EnumMember()]
        CompressEpovt,
        /// <summary>
        /// Модуль деформации при набухании
        /// </summary>
        [EnumMember()]
        CompressEpovtMk,
        /// <summary>
        /// Модуль деформации при набухании при естественной влажности
        /// </summary>
        [EnumMember()]
        CompressEpovtW,
        /// <summary>
        /// Модуль деформации при набухании при естественной влажности
        /// </summary>
        [EnumMember()]
        CompressEpovtMkW,
        /// <summary>
        /// Модуль деформации при разгрузке
        /// </summary>
        [EnumMember()]
        CompressEupr,
        /// <summary>
        /// Модуль деформации при разгрузке при естественной влажности
        /// </summary>
        [EnumMember()]
        CompressEuprW,
        /// <summary>
        /// Модуль изменения объема
        /// </summary>
        [EnumMember()]
        CompressCpModule,
        /// <summary>
        /// Модуль деформации замороженногогрунта
        /// </summary>
        [EnumMember()]
        CompressFrozenEf,

        /// <summary>
        /// Параметры по иснчислению квадратного корня
        /// </summary>
        [EnumMember()]
        ConsolSqrtTimeCnu,
        /// <summary>
        /// Коэффициент фильтрации
        /// </summary>
        [EnumMember()]
        ConsolSqrtTimeKf,
        /// <summary>
        /// Параметр по логарифмическому методу
        /// </summary>
        [EnumMember()]
        ConsolLgCnu,
        /// <summary>
        /// Коэффициент Хилефа по логарифмическому методу
        /// </summary>
        [EnumMember()]
        ConsolLgCalpha,

        /// <summary>
        /// Концентрация эффективного солевого раствора по СНиП 23-01-99
        /// </summary>
        [EnumMember()]
        Ath,
        /// <summary>
        /// Модуль компресии грунта
        /// </summary>
        [EnumMember()]
        M,


        // Данные, полученные при стабилометрических испытаниях - не консолидированный опыт

        /// <summary> Сжимаемость грунта </summary>
        [EnumMember()]
        TriaxCompressAll,

        /// <summary> Напряжение от ограничения боковой среды в 1 опыте при не консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("1")]
        TriaxSigma11Nn,
        /// <summary> Напряжение от ограничения боковой среды во 2 опыте при не консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("2")]
        TriaxSigma12Nn,
        /// <summary> Напряжение от ограничения боковой среды в 3 опыте при не консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("3")]
        TriaxSigma13Nn,
        /// <summary> Напряжение от ограничения боковой среды в 4 опыте при не консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("4")]
        TriaxSigma14Nn,
        /// <summary> Напряжение от ограничения боковой среды в 5 опыте при не консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("5")]
        TriaxSigma15Nn,

        /// <summary> Угол внутреннего трения при не консолидированном испытании грунта </summary>
        [EnumMember()]
        TriaxFiNn,
        /// <summary> Удельное сцепление при не консолидированном испытании грунта </summary>
        [EnumMember()]
        TriaxCNn,

        /// <summary> Эффективный угол внутреннего трения при не консолидированном испытании грунта </summary>
        [EnumMember()]
        TriaxEffectFiNn,
        /// <summary> Эффективное удельное сцепление при не консолидированном испытании грунта </summary>
        [EnumMember()]
        TriaxEffectCNn,


        // Данные, полученные при стабилометрических испытаниях - консолидированный опыт

        /// <summary> Напряжение от ограничения боковой среды в 1 опыте при консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("1")]
        TriaxSigma11Kn,
        /// <summary> Напряжение от ограничения боковой среды во 2 опыте при консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("2")]
        TriaxSigma12Kn,
        /// <summary> Напряжение от ограничения боковой среды в 3 опыте при консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("3")]
        TriaxSigma13Kn,
        /// <summary> Напряжение от ограничения боковой среды в 4 опыте при консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("4")]
        TriaxSigma14Kn,
        /// <summary> Напряжение от ограничения боковой среды в 5 опыте при консолидированном испытании грунта </summary>
        [EnumMember()]
        [EnumDescription("5")]
        TriaxSigma15Kn,

        /// <summary> Угол внутреннего трения при консолидированном испытании грунта </summary>
        [EnumMember()]
        TriaxFiKn,
        /// <summary> Удельное сцепление при консолидированном испытании грунта </summary>
        [EnumMember()]
        TriaxCKn,

        /// <summary> Эффективный угол внутреннего трения при консолидированном испытании грунта </summary>
        [EnumMember()]
        TriaxEffectFiKn,
        /// <summary> Эффективное удельное сцепление при консолидированном испытании грунта </summary>
        [EnumMember()]
        TriaxEffectCKn,


        // Данные, полученные при стабилометрических испытаниях - длительного действия

        /// <summary> Напряжение от ограничения боковой среды в 1 опыте при испытании грунта на сдвиг - длительного действия </summary>
        [EnumMember()]
        [EnumDescription("1")]
        TriaxSigma11Kd,
        /// <summary> Напряжение от ограничения боковой среды во 2 опыте при испытании грунта на сдвиг - длительного действия </summary>
        [EnumMember()]
        [EnumDescription("2")]
        TriaxSigma12Kd,
        /// <summary> Напряжение от ограничения боковой среды в 3 опыте при испытании грунта на сдвиг - длительного действия </summary>
        [EnumMember()]
        [EnumDescription("3")]
        TriaxSigma13Kd,
        /// <summary> Напряжение от ограничения боковой среды в 4 опыте при испытании грунта на сдвиг - длительного действия </summary>
        [EnumMember()]
        [EnumDescription("4")]
        TriaxSigma14Kd,
        /// <summary> Напряжение от ограничения боковой среды в 5 опыте при испытании грунта на сдвиг - длительного действия </summary>
        [EnumMember()]
        [EnumDescription("5")]
        TriaxSigma15Kd,

        /// <summary> Угол внутреннего трения при испытании грунта на сдвиг - длительного действия </summary>
        [EnumMember()]
        TriaxFiKd,
        /// <summary> Удельное сцепление при испытании грунта на сдвиг - длительного действия </summary>
        [EnumMember()]
        TriaxCKd,

        /// <summary> Эффективный угол внутреннего трения при испытании грунта на сдвиг - длительного действия </summary>
        [EnumMember()]
        TriaxEffectFiKd,
        /// <summary> Эффективное удельное сцепление при испытании грунта на сдвиг - длительного действия </summary>
        [EnumMember()]
        TriaxEffectCKd,


        /// <summary> Коэффициент Кулно </summary>
        [EnumMember()]
        TriaxCu,
        /// <summary> Модуль общей деформации </summary>
        [EnumMember()]
        TriaxModule,
        /// <summary> Коэффициент Пуассона </summary>
        [EnumMember()]
        TriaxV,
        /// <summary> Модуль сдвига </summary>
        [EnumMember()]
        TriaxG,
        /// <summary> Модуль объемного сжатия </summary>
        [EnumMember()]
        TriaxK,

        /// <summary> Угол внутреннего трения при испытании на сдвиг по кольцам </summary>
        [EnumMember()]
        ShiftCandFi,
        /// <summary> Касательное напряжение при сдвиге по кольцам </summary>
        [EnumMember()]
        ShiftT,

        /// <summary>
        /// Угол внутреннего трения при срезе - ДИИС
        /// </summary>
        [EnumMember()]
        ShiftAll,
        /// <summary>
        /// Угол внутреннего трения при срезе - ДАЛНИИС
        /// </summary>
        [EnumMember()]
        ShiftAllDalniis,

        /// <summary> Касательное напряжение в первом опыте срезного при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftT0025Kp1,
        /// <summary> Касательное напряжение во втором опыте срезного при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftT005Kp1,
        /// <summary> Касательное напряжение в третьем опыте срезного при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftT0075Kp1,
        /// <summary> Касательное напряжение в четвертом опыте срезного при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftT01Kp1,
        /// <summary> Касательное напряжение в пятом опыте срезного при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftT0125Kp1,
        /// <summary> Касательное напряжение в шестом опыте срезного при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftT015Kp1,
        /// <summary> Касательное напряжение в седьмом опыте срезного при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftT02Kp1,
        /// <summary> Касательное напряжение в восьмом опыте срезного при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftT03Kp1,
        /// <summary> Касательное напряжение в девятом опыте срезного при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftT05Kp1,
        /// <summary> Удельное сцепление при срезном при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftCKp1,
        /// <summary> Угол внутреннего трения при срезном при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftFiKp1,
        /// <summary> Тангенс угла внутреннего трения при срезном при уплотнении до природного давления </summary>
        [EnumMember()]
        ShiftTanFiKp1,

        /// <summary> Касательное напряжение в первом опыте срезного при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0025Kp2,
        /// <summary> Касательное напряжение во втором опыте срезного при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT005Kp2,
        /// <summary> Касательное напряжение в третьем опыте срезного при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0075Kp2,
        /// <summary> Касательное напряжение в четвертом опыте срезного при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT01Kp2,
        /// <summary> Касательное напряжение в пятом опыте срезного при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0125Kp2,
        /// <summary> Касательное напряжение в шестом опыте срезного при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT015Kp2,
        /// <summary> Касательное напряжение в седьмом опыте срезного при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT02Kp2,
        /// <summary> Касательное напряжение в восьмом опыте срезного при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT03Kp2,
        /// <summary> Касательное напряжение в девятом опыте срезного при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT05Kp2,
        /// <summary> Удельное сцепление при срезном при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftCKp2,
        /// <summary> Угол внутреннего трения при срезном при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftFiKp2,
        /// <summary> Тангенс угла внутреннего трения при срезном при уплотнении до предварительного природного давления </summary>
        [EnumMember()]
        ShiftTanFiKp2,

        /// <summary> Касательное напряжение в первом опыте срезного при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0025Kp3,
        /// <summary> Касательное напряжение во втором опыте срезного при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftT005Kp3,
        /// <summary> Касательное напряжение в третьем опыте срезного при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0075Kp3,
        /// <summary> Касательное напряжение в четвертом опыте срезного при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftT01Kp3,
        /// <summary> Касательное напряжение в пятом опыте срезного при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0125Kp3,
        /// <summary> Касательное напряжение в шестом опыте срезного при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftT015Kp3,
        /// <summary> Касательное напряжение в седьмом опыте срезного при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftT02Kp3,
        /// <summary> Касательное напряжение в восьмом опыте срезного при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftT03Kp3,
        /// <summary> Касательное напряжение в девятом опыте срезного при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftT05Kp3,
        /// <summary> Удельное сцепление при срезном при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftCKp3,
        /// <summary> Угол внутреннего трения при срезном при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftFiKp3,
        /// <summary> Тангенс угла внутреннего трения при срезном при уплотнении до 3 природного давления </summary>
        [EnumMember()]
        ShiftTanFiKp3,

        /// <summary> Касательное напряжение в первом опыте срезного при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT0025Kv1,
        /// <summary> Касательное напряжение во втором опыте срезного при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT005Kv1,
        /// <summary> Касательное напряжение в третьем опыте срезного при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT0075Kv1,
        /// <summary> Касательное напряжение в четвертом опыте срезного при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT01Kv1,
        /// <summary> Касательное напряжение в пятом опыте срезного при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT0125Kv1,
        /// <summary> Касательное напряжение в шестом опыте срезного при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT015Kv1,
        /// <summary> Касательное напряжение в седьмом опыте срезного при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT02Kv1,
        /// <summary> Касательное напряжение в восьмом опыте срезного при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT03Kv1,
        /// <summary> Касательное напряжение в девятом опыте срезного при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT05Kv1,
        /// <summary> Удельное сцепление при срезном при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftCKv1,
        /// <summary> Угол внутреннего трения при срезном при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftFiKv1,
        /// <summary> Тангенс угла внутреннего трения при срезном при нагружении водой до природного давления </summary>
        [EnumMember()]
        ShiftTanFiKv1,

        /// <summary> Касательное напряжение в первом опыте срезного при нагружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0025Kv2,
        /// <summary> Касательное напряжение во втором опыте срезного при нагружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT005Kv2,
        /// <summary> Касательное напряжение в третьем опыте срезного при нагружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0075Kv2,
        /// <summary> Касательное напряжение в четвертом опыте срезного при нагружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT01Kv2,
        /// <summary> Касательное напряжение в пятом опыте срезного при нагружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0125Kv2,
        /// <summary> Касательное напряжение в шестом опыте срезного при нагружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT015Kv2,
        /// <summary> Касательное напряжение в седьмом опыте срезного при нагружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT02Kv2,
        /// <summary> Касательное напряжение в восьмом опыте срезного при нагружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT03Kv2,
        /// <summary> Касательное напряжение в девятом опыте срезного при нагружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT05Kv2,
        /// <summary> Удельное сцепление при срезном изгрузки водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftCKv2,
        /// <summary> Угол внутреннего трения при срезном изгрузки водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftFiKv2,
        /// <summary> Тангенс угла внутреннего трения при срезном изгрузки водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftTanFiKv2,

        /// <summary> Касательное напряжение в первом опыте срезного при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0025Kv3,
        /// <summary> Касательное напряжение во втором опыте срезного при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT005Kv3,
        /// <summary> Касательное напряжение в третьем опыте срезного при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0075Kv3,
        /// <summary> Касательное напряжение в четвертом опыте срезного при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT01Kv3,
        /// <summary> Касательное напряжение в пятом опыте срезного при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0125Kv3,
        /// <summary> Касательное напряжение в шестом опыте срезного при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT015Kv3,
        /// <summary> Касательное напряжение в седьмом опыте срезного при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT02Kv3,
        /// <summary> Касательное напряжение в восьмом опыте срезного при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT03Kv3,
        /// <summary> Касательное напряжение в девятом опыте срезного при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT05Kv3,
        /// <summary> Удельное сцепление при срезном при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftCKv3,
        /// <summary> Угол внутреннего трения при срезном при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftFiKv3,
        /// <summary> Тангенс угла внутреннего трения при срезном при нагружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftTanFiKv3,

        /// <summary> Касательное напряжение в первом опыте срезного при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT0025Kzv1,
        /// <summary> Касательное напряжение во втором опыте срезного при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT005Kzv1,
        /// <summary> Касательное напряжение в третьем опыте срезного при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT0075Kzv1,
        /// <summary> Касательное напряжение в четвертом опыте срезного при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT01Kzv1,
        /// <summary> Касательное напряжение в пятом опыте срезного при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT0125Kzv1,
        /// <summary> Касательное напряжение в шестом опыте срезного при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT015Kzv1,
        /// <summary> Касательное напряжение в седьмом опыте срезного при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT02Kzv1,
        /// <summary> Касательное напряжение в восьмом опыте срезного при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT03Kzv1,
        /// <summary> Касательное напряжение в девятом опыте срезного при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftT05Kzv1,
        /// <summary> Удельное сцепление при срезном при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftCKzv1,
        /// <summary> Угол внутреннего трения при срезном при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftFiKzv1,
        /// <summary> Тангенс угла внутреннего трения при срезном при изгружении водой до природного давления </summary>
        [EnumMember()]
        ShiftTanFiKzv1,

        /// <summary> Касательное напряжение в первом опыте срезного при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0025Kzv2,
        /// <summary> Касательное напряжение во втором опыте срезного при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT005Kzv2,
        /// <summary> Касательное напряжение в третьем опыте срезного при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0075Kzv2,
        /// <summary> Касательное напряжение в четвертом опыте срезного при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT01Kzv2,
        /// <summary> Касательное напряжение в пятом опыте срезного при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0125Kzv2,
        /// <summary> Касательное напряжение в шестом опыте срезного при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT015Kzv2,
        /// <summary> Касательное напряжение в седьмом опыте срезного при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT02Kzv2,
        /// <summary> Касательное напряжение в восьмом опыте срезного при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT03Kzv2,
        /// <summary> Касательное напряжение в девятом опыте срезного при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT05Kzv2,
        /// <summary> Удельное сцепление при срезном при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftCKzv2,
        /// <summary> Угол внутреннего трения при срезном при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftFiKzv2,
        /// <summary> Тангенс угла внутреннего трения при срезном при изгружении водой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftTanFiKzv2,

        /// <summary> Касательное напряжение в первом опыте срезного при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0025Kzv3,
        /// <summary> Касательное напряжение во втором опыте срезного при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT005Kzv3,
        /// <summary> Касательное напряжение в третьем опыте срезного при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0075Kzv3,
        /// <summary> Касательное напряжение в четвертом опыте срезного при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT01Kzv3,
        /// <summary> Касательное напряжение в пятом опыте срезного при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0125Kzv3,
        /// <summary> Касательное напряжение в шестом опыте срезного при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT015Kzv3,
        /// <summary> Касательное напряжение в седьмом опыте срезного при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT02Kzv3,
        /// <summary> Касательное напряжение в восьмом опыте срезного при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT03Kzv3,
        /// <summary> Касательное напряжение в девятом опыте срезного при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT05Kzv3,
        /// <summary> Удельное сцепление при срезном при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftCKzv3,
        /// <summary> Угол внутреннего трения при срезном при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftFiKzv3,
        /// <summary> Тангенс угла внутреннего трения при срезном при изгружении водой до 3 природного давления </summary>
        [EnumMember()]
        ShiftTanFiKzv3,

        /// <summary> Касательное напряжение в первом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT0025Np1,
        /// <summary> Касательное напряжение во втором опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT005Np1,
        /// <summary> Касательное напряжение в третьем опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT0075Np1,
        /// <summary> Касательное напряжение в четвертом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT01Np1,
        /// <summary> Касательное напряжение в пятом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT0125Np1,
        /// <summary> Касательное напряжение в шестом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT015Np1,
        /// <summary> Касательное напряжение в седьмом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT02Np1,
        /// <summary> Касательное напряжение в восьмом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT03Np1,
        /// <summary> Касательное напряжение в девятом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT05Np1,
        /// <summary> Удельное сцепление при срезном при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftCNp1,
        /// <summary> Угол внутреннего трения при срезном при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftFiNp1,
        /// <summary> Тангенс угла внутреннего трения при срезном при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftTanFiNp1,

        /// <summary> Касательное напряжение в первом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0025Np2,
        /// <summary> Касательное напряжение во втором опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT005Np2,
        /// <summary> Касательное напряжение в третьем опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0075Np2,
        /// <summary> Касательное напряжение в четвертом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT01Np2,
        /// <summary> Касательное напряжение в пятом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0125Np2,
        /// <summary> Касательное напряжение в шестом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT015Np2,
        /// <summary> Касательное напряжение в седьмом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT02Np2,
        /// <summary> Касательное напряжение в восьмом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT03Np2,
        /// <summary> Касательное напряжение в девятом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT05Np2,
        /// <summary> Удельное сцепление при срезном при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftCNp2,
        /// <summary> Угол внутреннего трения при срезном нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftFiNp2,
        /// <summary> Тангенс угла внутреннего трения при срезном нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftTanFiNp2,

        /// <summary> Касательное напряжение в первом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0025Np3,
        /// <summary> Касательное напряжение во втором опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT005Np3,
        /// <summary> Касательное напряжение в третьем опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0075Np3,
        /// <summary> Касательное напряжение в четвертом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT01Np3,
        /// <summary> Касательное напряжение в пятом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0125Np3,
        /// <summary> Касательное напряжение в шестом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT015Np3,
        /// <summary> Касательное напряжение в седьмом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT02Np3,
        /// <summary> Касательное напряжение в восьмом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT03Np3,
        /// <summary> Касательное напряжение в девятом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT05Np3,
        /// <summary> Удельное сцепление при срезном при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftCNp3,
        /// <summary> Угол внутреннего трения при срезном нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftFiNp3,
        /// <summary> Тангенс угла внутреннего трения при срезном нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftTanFiNp3,

        /// <summary> Касательное напряжение в первом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT0025Nv1,
        /// <summary> Касательное напряжение во втором опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT005Nv1,
        /// <summary> Касательное напряжение в третьем опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT0075Nv1,
        /// <summary> Касательное напряжение в четвертом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT01Nv1,
        /// <summary> Касательное напряжение в пятом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT0125Nv1,
        /// <summary> Касательное напряжение в шестом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT015Nv1,
        /// <summary> Касательное напряжение в седьмом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT02Nv1,
        /// <summary> Касательное напряжение в восьмом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT03Nv1,
        /// <summary> Касательное напряжение в девятом опыте срезного при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT05Nv1,
        /// <summary> Удельное сцепление при срезном при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftCNv1,
        /// <summary> Угол внутреннего трения при срезном при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftFiNv1,
        /// <summary> Тангенс угла внутреннего трения при срезном при нагружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftTanFiNv1,

        /// <summary> Касательное напряжение в первом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0025Nv2,
        /// <summary> Касательное напряжение во втором опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT005Nv2,
        /// <summary> Касательное напряжение в третьем опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0075Nv2,
        /// <summary> Касательное напряжение в четвертом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT01Nv2,
        /// <summary> Касательное напряжение в пятом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0125Nv2,
        /// <summary> Касательное напряжение в шестом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT015Nv2,
        /// <summary> Касательное напряжение в седьмом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT02Nv2,
        /// <summary> Касательное напряжение в восьмом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT03Nv2,
        /// <summary> Касательное напряжение в девятом опыте срезного при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT05Nv2,
        /// <summary> Удельное сцепление при срезном при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftCNv2,
        /// <summary> Угол внутреннего трения при срезном при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftFiNv2,
        /// <summary> Тангенс угла внутреннего трения при срезном при нагружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftTanFiNv2,

        /// <summary> Касательное напряжение в первом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0025Nv3,
        /// <summary> Касательное напряжение во втором опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT005Nv3,
        /// <summary> Касательное напряжение в третьем опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0075Nv3,
        /// <summary> Касательное напряжение в четвертом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT01Nv3,
        /// <summary> Касательное напряжение в пятом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0125Nv3,
        /// <summary> Касательное напряжение в шестом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT015Nv3,
        /// <summary> Касательное напряжение в седьмом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT02Nv3,
        /// <summary> Касательное напряжение в восьмом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT03Nv3,
        /// <summary> Касательное напряжение в девятом опыте срезного при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT05Nv3,
        /// <summary> Удельное сцепление при срезном при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftCNv3,
        /// <summary> Угол внутреннего трения при срезном при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftFiNv3,
        /// <summary> Тангенс угла внутреннего трения при срезном при нагружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftTanFiNv3,

        /// <summary> Касательное напряжение в первом опыте срезного при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT0025Nzv1,
        /// <summary> Касательное напряжение во втором опыте срезного при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT005Nzv1,
        /// <summary> Касательное напряжение в третьем опыте срезного при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT0075Nzv1,
        /// <summary> Касательное напряжение в четвертом опыте срезного при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT01Nzv1,
        /// <summary> Касательное напряжение в пятом опыте срезного при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT0125Nzv1,
        /// <summary> Касательное напряжение в шестом опыте срезного при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT015Nzv1,
        /// <summary> Касательное напряжение в седьмом опыте срезного при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT02Nzv1,
        /// <summary> Касательное напряжение в восьмом опыте срезного при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT03Nzv1,
        /// <summary> Касательное напряжение в девятом опыте срезного при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftT05Nzv1,
        /// <summary> Удельное сцепление при срезном при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftCNzv1,
        /// <summary> Угол внутреннего трения при срезном при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftFiNzv1,
        /// <summary> Тангенс угла внутреннего трения при срезном при изгружении природной средой до природного давления </summary>
        [EnumMember()]
        ShiftTanFiNzv1,

        /// <summary> Касательное напряжение в первом опыте срезного при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0025Nzv2,
        /// <summary> Касательное напряжение во втором опыте срезного при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT005Nzv2,
        /// <summary> Касательное напряжение в третьем опыте срезного при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0075Nzv2,
        /// <summary> Касательное напряжение в четвертом опыте срезного при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT01Nzv2,
        /// <summary> Касательное напряжение в пятом опыте срезного при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT0125Nzv2,
        /// <summary> Касательное напряжение в шестом опыте срезного при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT015Nzv2,
        /// <summary> Касательное напряжение в седьмом опыте срезного при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT02Nzv2,
        /// <summary> Касательное напряжение в восьмом опыте срезного при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT03Nzv2,
        /// <summary> Касательное напряжение в девятом опыте срезного при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftT05Nzv2,
        /// <summary> Удельное сцепление при срезном при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftCNzv2,
        /// <summary> Угол внутреннего трения при срезном при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftFiNzv2,
        /// <summary> Тангенс угла внутреннего трения при срезном при изгружении природной средой до предварительного природного давления </summary>
        [EnumMember()]
        ShiftTanFiNzv2,

        /// <summary> Касательное напряжение в первом опыте срезного при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0025Nzv3,
        /// <summary> Касательное напряжение во втором опыте срезного при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT005Nzv3,
        /// <summary> Касательное напряжение в третьем опыте срезного при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0075Nzv3,
        /// <summary> Касательное напряжение в четвертом опыте срезного при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT01Nzv3,
        /// <summary> Касательное напряжение в пятом опыте срезного при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT0125Nzv3,
        /// <summary> Касательное напряжение в шестом опыте срезного при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT015Nzv3,
        /// <summary> Касательное напряжение в седьмом опыте срезного при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT02Nzv3,
        /// <summary> Касательное напряжение в восьмом опыте срезного при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT03Nzv3,
        /// <summary> Касательное напряжение в девятом опыте срезного при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftT05Nzv3,
        /// <summary> Удельное сцепление при срезном при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftCNzv3,
        /// <summary> Угол внутреннего трения при срезном при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftFiNzv3,
        /// <summary> Тангенс угла внутреннего трения при срезном при изгружении природной средой до 3 природного давления </summary>
        [EnumMember()]
        ShiftTanFiNzv3,

        /// <summary> Данные набухания и усадки </summary>
        [EnumMember()]
        ShrinkWp,
        /// <summary> Данные набухания и усадки </summary>
        [EnumMember()]
        ShrinkDd,
        /// <summary> Данные набухания и усадки </summary>
        [EnumMember()]
        ShrinkDh,
        /// <summary> Данные набухания и усадки </summary>
        [EnumMember()]
        ShrinkDv,

        /// <summary>
        /// Высота поднятия грунта
        /// </summary>
        [EnumMember()]
        Efh,

        /// <summary> Морфометрические данные </summary>
        [EnumMember()]
        FreezingSmRaf,
        /// <summary> Морфометрические данные </summary>
        [EnumMember()]
        FreezingScRaf,
        /// <summary> Морфометрические данные </summary>
        [EnumMember()]
        FreezingSsRaf,

        // Данные об ионно-солевых характеристиках (начало)

        /// <summary>
        /// Водородный показатель
        /// </summary>
        [EnumMember()]
        Ph,
        /// <summary>
        /// Катион (Na+) Натрий
        /// </summary>
        [EnumMember()]
        Na,
        /// <summary>
        /// Катион (K+) Калий
        /// </summary>
        [EnumMember()]
        K,
        /// <summary>
        /// Сумма мг-экв. (Na+K)
        /// </summary>
        [EnumMember()]
        NaKSum,
        /// <summary>
        /// Катион (Ca+2) Кальций
        /// </summary>
        [EnumMember()]
        Ca2,
        /// <summary>
        /// Катион (Mg+2) Магний
        /// </summary>
        [EnumMember()]
        Mg2,
        /// <summary>
        /// Катион (Fe+2 +Fe2+3) Железо
        /// </summary>
        [EnumMember()]
        Fe,
        /// <summary>
        /// Сумма катионов
        /// </summary>
        [EnumMember()]
        KatSum,
        /// <summary>
        /// Анион (Co3-2)	Карбонат-ион
        /// </summary>
        [EnumMember()]
        Co32,
        /// <summary>
        /// Анион (hcO3-)	Гидрокарбонат-ион
        /// </summary>
        [EnumMember()]
        Hco3,
        /// <summary>
        /// Анион (So4-2)	Сульфат-ион
        /// </summary>
        [EnumMember()]
        So42,
        /// <summary>
        /// Анион (Cl-)	Хлорид-ион
        /// </summary>
        [EnumMember()]
        Cl,
        /// <summary>
        /// Анион (NO3-)	Нитрат-ион
        /// </summary>
        [EnumMember()]
        No3,
        /// <summary>
        /// Сумма анионов
        /// </summary>
        [EnumMember()]
        AnSum,
        /// <summary>
        /// Сумма ионов
        /// </summary>
        [EnumMember()]
        IonSum,
        /// <summary>
        /// Сухой остаток расчитанный
        /// </summary>
        [EnumMember()]
        DryResidueCalced,
        /// <summary>
        /// Сухой остаток
        /// </summary>
        [EnumMember()]
        DryResidue,
        /// <summary>
        /// Степень засоления
        /// </summary>
        [EnumMember()]
        DegreeSalinity,
        /// <summary>
        /// Степень гипсования
        /// </summary>
        [EnumMember()]
        DegreeGypsum,
        /// <summary>
        /// Содержание гипса
        /// </summary>
        [EnumMember()]
        Gypsum,
        /// <summary>
        /// Удельное электросопротивление
        /// </summary>
        [EnumMember()]
        ElResistance,
        /// <summary>
        /// Boдонасыщение обессоливаемого торфа
        /// </summary>
        [EnumMember()]
        CurrDesity,

        /// <summary>
        /// Масса частиц крупнее 200 мм
        /// </summary>
        [EnumMember()]
        GaMore200,
        /// <summary>
        /// Масса частиц от 100 до 200 мм
        /// </summary>
        [EnumMember()]
        Ga100To200,
        /// <summary>
        /// Масса частиц крупнее 60 мм
        /// </summary>
        [EnumMember()]
        GaMore60,
        /// <summary>
        /// Масса частиц от 60 до 200 мм
        /// </summary>
        [EnumMember()]
        Ga60To200,
        /// <summary>
        /// Масса частиц от 10 до 200 мм
        /// </summary>
        [EnumMember()]
        Ga10To200,
        /// <summary>
        /// Масса частиц от 60 до 100 мм
        /// </summary>
        [EnumMember()]
        Ga60To100,
        /// <summary>
        /// Масса частиц от 40 до 60 мм
        /// </summary>
        [EnumMember()]
        Ga40To60,
        /// <summary>
        /// Масса частиц от 20 до 60 мм
        /// </summary>
        [EnumMember()]
        Ga20To60,
        /// <summary>
        /// Масса частиц крупнее 10 мм
        /// </summary>
        [EnumMember()]
        GaMore10,
        /// <summary>
        /// Масса частиц крупнее 2 мм
        /// </summary>
        [EnumMember()]
        GaMore2,
        /// <summary>
        /// Масса частиц крупнее 0,5 мм
        /// </summary>
        [EnumMember()]
        GaMore05,
        /// <summary>
        /// Масса частиц крупнее 0,25 мм
        /// </summary>
        [EnumMember()]
        GaMore025,
        /// <summary>
        /// Масса частиц крупнее 0,1 мм
        /// </summary>
        [EnumMember()]
        GaMore01,
        /// <summary>
        /// Масса частиц от 10 до 60 мм
        /// </summary>
        [EnumMember()]
        Ga10To60,
        /// <summary>
        /// Масса частиц от 20 до 40 мм
        /// </summary>
        [EnumMember()]
        Ga20To40,
        /// <summary>
        /// Масса частиц от 10 до 20 мм
        /// </summary>
        [EnumMember()]
        Ga10To20,
        /// <summary>
        /// Масса частиц от 5 до 10 мм
        /// </summary>
        [EnumMember()]
        Ga5To10,
        /// <summary>
        /// Масса частиц от 2 до 10 мм
        /// </summary>
        [EnumMember()]
        Ga2To10,
        /// <summary>
        /// Масса частиц от 2 до 5 мм
        /// </summary>
        [EnumMember()]
        Ga2To5,
        /// <summary>
        /// Масса частиц менее 2 мм
        /// </summary>
        [EnumMember()]
        GaLess2,
        /// <summary>
        /// Масса частиц от 1 до 2 мм
        /// </summary>
        [EnumMember()]
        Ga1To2,
        /// <summary>
        /// Масса частиц от 0,5 до 2 мм
        /// </summary>
        [EnumMember()]
        Ga05To2,
        /// <summary>
        /// Масса частиц от 0,5 до 1 мм
        /// </summary>
        [EnumMember()]
        Ga05To1,
        /// <summary>
        /// Масса частиц от 0,25 до 0,5 мм
        /// </summary>
        [EnumMember()]
        Ga025To05,
        /// <summary>
        /// Масса частиц от 0,1 до 0,25 мм
        /// </summary>
        [EnumMember()]
        Ga01To025,
        /// <summary>
        /// Масса частиц от 0,05 до 2 мм
        /// </summary>
        [EnumMember()]
        Ga005To2,
        /// <summary>
        /// Масса частиц от 0,05 до 0,1 мм
        /// </summary>
        [EnumMember()]
        Ga005To01,
        /// <summary>
        /// Масса частиц менее 0,1 мм
        /// </summary>
        [EnumMember()]
        GaLess01,
        /// <summary>
        /// Масса частиц от 0,01 до 0,05 мм
        /// </summary>
        [EnumMember()]
        Ga001To005,
        /// <summary>
        /// Масса частиц менее 0,05 мм
        /// </summary>
        [EnumMember()]
        GaLess005,
        /// <summary>
        /// Масса частиц от 0,005 до 0,01 мм
        /// </summary>
        [EnumMember()]
        Ga0005To001,
        /// <summary>
        /// Масса частиц менее 0,01 мм
        /// </summary>
        [EnumMember()]
        GaLess001,
        /// <summary>
        /// Масса частиц от 0,002 до 0,001 мм
        /// </summary>
        [EnumMember()]
        Ga0002To001,
        /// <summary>
        /// Масса частиц от 0,002 до 0,005 мм
        /// </summary>
        [EnumMember()]
        Ga0002To0005,
        /// <summary>
        /// Масса частиц от 0,005 до 0,05 мм
        /// </summary>
        [EnumMember()]
        Ga0005To005,
        /// <summary>
        /// Масса частиц от 0,001 до 0,002 мм
        /// </summary>
        [EnumMember()]
        Ga0001To0002,
        /// <summary>
        /// Масса частиц менее 0,002 мм
        /// </summary>
        [EnumMember()]
        GaLess0002,
        /// <summary>
        /// Масса частиц менее 0,005 мм
        /// </summary>
        [EnumMember()]
        GaLess0005,
        /// <summary>
        /// Масса частиц от 0,001 до 0,005 мм
        /// </summary>
        [EnumMember()]
        Ga0001To0005,
        /// <summary>
        /// Масса частиц менее 0,001 мм
        /// </summary>
        [EnumMember()]
        GaLess0001,

        /// <summary>
        /// Съём грунта
        /// </summary>
        [EnumMember()]
        GaSum,
        /// <summary>
        /// Коэффициент неоднородности гранулометрического состава
        /// </summary>
        [EnumMember()]
        GaCu,

        /// <summary>
        /// Количество обломков
        /// </summary>
        [EnumMember()]
        ShellQuantity,

        /// <summary>
        /// Минимальная плотность скелета при рыхлении грунта
        /// </summary>
        [EnumMember()]
        Pmin,
        /// <summary>
        /// Максимальная плотность скелета при рыхлении грунта
        /// </summary>
        [EnumMember()]
        Pmax,
        /// <summary>
        /// Минимальная плотность грунта при рыхлении грунта
        /// </summary>
        [EnumMember()]
        PdMin,
        /// <summary>
        /// Максимальная плотность грунта при рыхлении грунта
        /// </summary>
        [EnumMember()]
        PdMax,
        /// <summary>
        /// Минимальный коэффициент пористости при рыхлении грунта
        /// </summary>
        [EnumMember()]
        Emin,
        /// <summary>
        /// Максимальный коэффициент пористости при рыхлении грунта
        /// </summary>
        [EnumMember()]
        Emax,
        /// <summary>
        /// Показатель текучести при рыхлении грунта
        /// </summary>
        [EnumMember()]
        Id,

        /// <summary>
        /// Коэффициент фильтрации по фреатической воде (Фильтрометр)
        /// </summary>
        [EnumMember()]
        Kfr,
        /// <summary>
        /// Коэффициент фильтрации (Кд) - (Фильтрационные опыты)
        /// </summary>
        [EnumMember()]
        Kf,
        /// <summary>
        /// Минимальный коэффициент фильтрации
        /// </summary>
        [EnumMember()]
        KfMin,
        /// <summary>
        /// Максимальный коэффициент фильтрации
        /// </summary>
        [EnumMember()]
        KfMax,
        /// <summary>
        /// Замкнутая пористость
        /// </summary>
        [EnumMember()]
        Kwrt,

        /// <summary>
        /// Степень диспергирования грунтов
        /// </summary>
        [EnumMember()]
        Ad,
        /// <summary>
        /// Мера размокаемости глинистых грунтов
        /// </summary>
        [EnumMember()]
        Aw,

        /// <summary>
        /// Кривая намокания частиц грунта
        /// </summary>
        [EnumMember()]
        Wadm100,
        /// <summary>
        /// Кривая намокания частиц грунта
        /// </summary>
        [EnumMember()]
        Wadm098,
        /// <summary>
        /// Кривая намокания частиц грунта
        /// </summary>
        [EnumMember()]
        Wadm096,
        /// <summary>
        /// Кривая намокания частиц грунта
        /// </summary>
        [EnumMember()]
        Wadm095,
        /// <summary>
        /// Кривая намокания частиц грунта
        /// </summary>
        [EnumMember()]
        Wadm093,
        /// <summary>
        /// Кривая намокания частиц грунта
        /// </summary>
        [EnumMember()]
        Wadm090,

        /// <summary>
        /// Количество фракции грунта диаметром менее двух миллиметров
        /// </summary>
        [EnumMember(Value = "PartLess2Diameter")]
        P1,

        /// <summary>
        /// Количество фракции грунта диаметром более двух миллиметров
        /// </summary>
        [EnumMember(Value = "PartMore2Diameter")]
        P2,

        /// <summary> Модуль сдвига, рассчитывается при испытаниях грунтов на сдвиг (по методике ДИИС) </summary>
        [EnumMember()]
        Mt,
        /// <summary> Коэффициент структурной прочности
        /// Кпе - только для мерзлых грунтов
        /// КПС - по ДИИС в остальных случаях
        /// </summary>
        [EnumMember()]
        Kfi,
        /// <summary> Начальный модуль деформации грунта E0 </summary>
        [EnumMember()]
        Ke,
        /// <summary>
        /// Моудль деформации грунта Ei
        /// ЕР - по ДИИС
        /// ЕРС - по ДАЛНИИС, в случае если Ось X не задан пареметр "Напряжение" (не указан или оразец без "связей")
        /// </summary>
        [EnumMember()]
        Kl,
        /// <summary> OCL по ДАЛНИИС для ОНТВ с "предварительным природным давлением", в остальных случаях модуль деформации Е </summary>
        [EnumMember()]
        Kp,
        /// <summary>
        /// Модуль деформации в третьей фазе деформирования "трения", по ДИИС
        /// </summary>
        [EnumMember()]
        K1,
        /// <summary>
        /// Модуль деформации в третьей фазе деформирования "трения машин и агрегатов", по ДИИС
        /// </summary>
        [EnumMember()]
        K2,
        /// <summary>
        /// Коэффициент отдачи/подбивки грунта при движении катка, по ДИИС
        /// </summary>
        [EnumMember()]
        Fin1,
        /// <summary>
        /// Коэффициент отдачи/подбивки грунта при движении машин и агрегатов, по ДИИС
        /// </summary>
        [EnumMember()]
        Fin2,
        /// <summary>
        /// Удельное сцепление при сцеплении шины по грунту, по ДИИС
        /// </summary>
        [EnumMember()]
        Cn1,
        /// <summary>
        /// Удельное сцепление при проскальзывании бульдозера, по ДИИС
        /// </summary>
        [EnumMember()]
        Cn2,
        /// <summary>
        /// Коэффициент FIN при агрегатах с пневматическими шинами, по ДНИС
        /// </summary>
        [EnumMember()]
        FinnDniis,
        /// <summary>
        /// Коэффициент FI при агрегатах с пневматическими шинами, по ДНИС
        /// </summary>
        [EnumMember()]
        FikdDniis,
        /// <summary>
        /// Коэффициент CN при агрегатах с пневматическими шинами, по ДНИС
        /// </summary>
        [EnumMember()]
        CnnDniis,
        /// <summary>
        /// Коэффициент CK при агрегатах с пневматическими шинами, по ДНИС
        /// </summary>
        [EnumMember()]
        CkdDniis,
        /// <summary>
        /// Условный модуль деформации Eдал, по ДАЛНИИС
        /// </summary>
        [EnumMember()]
        Edal,

        /// <summary> Предел прочности при одноосном сжатии в сухом состоянии </summary>
        [EnumMember()]
        R,
        /// <summary> Предел прочности по методу Тульского ДНИС 151.3-91 водонасыщении </summary>
        [EnumMember()]
        Rw,
        /// <summary> Предел прочности при трёхосном сжатии скальных грунтов в сухом состоянии </summary>
        [EnumMember()]
        Rc,
        /// <summary> Предел прочности при трёхосном сжатии скальных грунтов водонасыщении </summary>
        [EnumMember()]
        RcW,
        /// <summary> Коэффициент размягчения грунта гм </summary>
        [EnumMember()]
        Ksof,

        /// <summary>
        /// Содержание карбонатов грунта по ДНИЗ
        /// </summary>
        [EnumMember()]
        CaCo3,
        /// <summary>
        /// Содержание карбонатов грунта по ДНИЗ
        /// </summary>
        [EnumMember()]
        CaMgCo32,
        /// <summary>
        /// Тип заполнителя при испытании породы
        /// </summary>
        [EnumMember()]
        LimeDolomiteType,

        /// <summary>
        /// гидростатический напор воды "pHred" по ДАЛНИИС
        /// </summary>
        [EnumMember()]
        Kwr,
        /// <summary>
        /// Расход воды "Q" по ДАЛНИИС
        /// </summary>
        [EnumMember()]
        Qsr,
        /// <summary>
        /// Обработка применением соляной кислоты (HCl)
        /// </summary>
        [EnumMember()]
        HCl,
        // Names the other parts use.
        [EnumMember] AD,
        [EnumMember] ATH,
        [EnumMember] AW,
        [EnumMember] AdLo,
        [EnumMember] Ah,
        [EnumMember] AlkalineExtractMaterial,
        [EnumMember] All,
        [EnumMember] Angle1Kp,
        [EnumMember] Angle1Kv,
        [EnumMember] Angle1Kzv,
        [EnumMember] Angle1Np,
        [EnumMember] Angle1Nv,
        [EnumMember] Angle1Nzv,
        [EnumMember] AwLo,
        [EnumMember] B,
        [EnumMember] Bd,
        [EnumMember] Bp_cp,
        [EnumMember] Bp_off,
        [EnumMember] Bs_cp,
        [EnumMember] Bs_off,
        [EnumMember] C,
        [EnumMember] C0,
        [EnumMember] C0p,
        [EnumMember] C1,
        [EnumMember] C11,
        [EnumMember] C12,
        [EnumMember] C1Izm,
        [EnumMember] C1IzmEinu,
        [EnumMember] C1IzmEinuHard,
        [EnumMember] C1K,
        [EnumMember] C1Kp,
        [EnumMember] C1Kv,
        [EnumMember] C1Kzv,
        [EnumMember] C1KВ,
        [EnumMember] C1KСР,
        [EnumMember] C1N,
        [EnumMember] C1NV,
        [EnumMember] C1Np,
        [EnumMember] C1Nv,
        [EnumMember] C1Nzv,
        [EnumMember] C1V,
        [EnumMember] C1Zv,
        [EnumMember] C1В,
        [EnumMember] C1СР,
        [EnumMember] C2,
        [EnumMember] C2Einu,
        [EnumMember] C2EinuHard,
        [EnumMember] C2EinuHardIzm,
        [EnumMember] C2EinuIzm,
        [EnumMember] C2Izm,
        [EnumMember] C2K,
        [EnumMember] C2Kp,
        [EnumMember] C2Kv,
        [EnumMember] C2Kzv,
        [EnumMember] C2KВ,
        [EnumMember] C2KСР,
        [EnumMember] C2N,
        [EnumMember] C2NV,
        [EnumMember] C2Np,
        [EnumMember] C2Nv,
        [EnumMember] C2Nzv,
        [EnumMember] C2V,
        [EnumMember] C2Zv,
        [EnumMember] C2В,
        [EnumMember] C2СР,
        [EnumMember] C3,
        [EnumMember] C3Einu,
        [EnumMember] C3EinuHard,
        [EnumMember] C3EinuHardIzm,
        [EnumMember] C3EinuIzm,
        [EnumMember] C3Izm,
        [EnumMember] C3Kp,
        [EnumMember] C3Kv,
        [EnumMember] C3Kzv,
        [EnumMember] C3N,
        [EnumMember] C3NV,
        [EnumMember] C3Np,
        [EnumMember] C3Nv,
        [EnumMember] C3Nzv,
        [EnumMember] C3V,
        [EnumMember] C3Zv,
        [EnumMember] CA2,
        [EnumMember] CACO3,
        [EnumMember] CEQ,
        [EnumMember] CEswo,
        [EnumMember] CFi,
        [EnumMember] CFl,
        [EnumMember] CKdDniis,
        [EnumMember] CKp3,
        [EnumMember] CKpShift1,
        [EnumMember] CKpShift2,
        [EnumMember] CKpShift3,
        [EnumMember] CKv1,
        [EnumMember] CKv2,
        [EnumMember] CKv3,
        [EnumMember] CKvShift1,
        [EnumMember] CKvShift2,
        [EnumMember] CKvShift3,
        [EnumMember] CKzv1,
        [EnumMember] CKzv2,
        [EnumMember] CKzv3,
        [EnumMember] CKzvShift1,
        [EnumMember] CKzvShift2,
        [EnumMember] CKzvShift3,
        [EnumMember] CL,
        [EnumMember] CN1,
        [EnumMember] CNnDniis,
        [EnumMember] CNp1,
        [EnumMember] CNp2,
        [EnumMember] CNp3,
        [EnumMember] CNpShift1,
        [EnumMember] CNpShift2,
        [EnumMember] CNpShift3,
        [EnumMember] CNv1,
        [EnumMember] CNv2,
        [EnumMember] CNv3,
        [EnumMember] CNvShift1,
        [EnumMember] CNvShift2,
        [EnumMember] CNvShift3,
        [EnumMember] CNzv1,
        [EnumMember] CNzv2,
        [EnumMember] CNzv3,
        [EnumMember] CNzvShift1,
        [EnumMember] CNzvShift2,
        [EnumMember] CNzvShift3,
        [EnumMember] CO2,
        [EnumMember] CO32,
        [EnumMember] COhE,
        [EnumMember] CPlastThaw,
        [EnumMember] CShiftKp1,
        [EnumMember] CShiftKp2,
        [EnumMember] CShiftKp3,
        [EnumMember] CStrainTriaxKd,
        [EnumMember] CStrainTriaxKn,
        [EnumMember] CStrainTriaxNn,
        [EnumMember] CTH,
        [EnumMember] CTauNZV1,
        [EnumMember] CTauNZV2,
        [EnumMember] CTauNZV3,
        [EnumMember] CThaw,
        [EnumMember] CTriaxKd,
        [EnumMember] CTriaxKn,
        [EnumMember] CTriaxNn,
        [EnumMember] CURR_DENSITY,
        [EnumMember] Ca,
        [EnumMember] CaCl2,
        [EnumMember] CaCo3PercentRype,
        [EnumMember] CaMgCO32,
        [EnumMember] CaMgCo32Percent,
        [EnumMember] Caco3,
        [EnumMember] CalcedIgeAd,
        [EnumMember] CalcedIgeAw,
        [EnumMember] CalcedIgeDdp,
        [EnumMember] CalcedIgeDiameterFrom005To0005,
        [EnumMember] CalcedIgeDiameterFrom005To01,
        [EnumMember] CalcedIgeDiameterFrom01To025,
        [EnumMember] CalcedIgeDiameterFrom025To05,
        [EnumMember] CalcedIgeDiameterFrom05To2,
        [EnumMember] CalcedIgeDiameterFrom2To5,
        [EnumMember] CalcedIgeDiameterFrom5To10,
        [EnumMember] CalcedIgeDiameterLess0005,
        [EnumMember] CalcedIgeDiameterMore10,
        [EnumMember] CalcedIgeE,
        [EnumMember] CalcedIgeEk,
        [EnumMember] CalcedIgeEkMk,
        [EnumMember] CalcedIgeGaCu,
        [EnumMember] CalcedIgeHumus,
        [EnumMember] CalcedIgeIl,
        [EnumMember] CalcedIgeIlLess2,
        [EnumMember] CalcedIgeIp,
        [EnumMember] CalcedIgeIr,
        [EnumMember] CalcedIgeKf,
        [EnumMember] CalcedIgeKfMax,
        [EnumMember] CalcedIgeKfMin,
        [EnumMember] CalcedIgeKfr,
        [EnumMember] CalcedIgeKwrt,
        [EnumMember] CalcedIgeN,
        [EnumMember] CalcedIgeP,
        [EnumMember] CalcedIgePd,
        [EnumMember] CalcedIgePdmax,
        [EnumMember] CalcedIgePmax,
        [EnumMember] CalcedIgePmin,
        [EnumMember] CalcedIgePs,
        [EnumMember] CalcedIgeShiftC,
        [EnumMember] CalcedIgeShiftFi,
        [EnumMember] CalcedIgeShiftKvC,
        [EnumMember] CalcedIgeShiftKvFi,
        [EnumMember] CalcedIgeShiftKzvC,
        [EnumMember] CalcedIgeShiftKzvFi,
        [EnumMember] CalcedIgeShiftNpC,
        [EnumMember] CalcedIgeShiftNpFi,
        [EnumMember] CalcedIgeShiftNvC,
        [EnumMember] CalcedIgeShiftNvFi,
        [EnumMember] CalcedIgeShiftNzvC,
        [EnumMember] CalcedIgeShiftNzvFi,
        [EnumMember] CalcedIgeSigPr,
        [EnumMember] CalcedIgeSr,
        [EnumMember] CalcedIgeW,
        [EnumMember] CalcedIgeWl,
        [EnumMember] CalcedIgeWopt,
        [EnumMember] CalcedIgeWp,
        [EnumMember] CalciumCarbonate,
        [EnumMember] Cardinal,
        [EnumMember] CaСо3,
        [EnumMember] Cbr,
        [EnumMember] Cby,
        [EnumMember] Cbz,
        [EnumMember] Cd1_Kp_Fn,
        [EnumMember] Cd1_Kv_Fn,
        [EnumMember] Cd1_Kzv_Fn,
        [EnumMember] Cd1_Np_Fn,
        [EnumMember] Cd1_Nv_Fn,
        [EnumMember] Cd1_Nzv_Fn,
        [EnumMember] Cd2_Kp_Fn,
        [EnumMember] Cd_Kp_Fn,
        [EnumMember] Cd_Kv_Fn,
        [EnumMember] Cd_Kzv_Fn,
        [EnumMember] Cd_Np_Fn,
        [EnumMember] Cd_Nv_Fn,
        [EnumMember] Cd_Nzv_Fn,
        [EnumMember] Cgc,
        [EnumMember] Ch,
        [EnumMember] ChlorideMgEqv,
        [EnumMember] Ckd,
        [EnumMember] CkdDNIIS,
        [EnumMember] CknDNIIS,
        [EnumMember] Cknp3,
        [EnumMember] ClByPartialAnalyse,
        [EnumMember] Cm,
        [EnumMember] Cnn,
        [EnumMember] Cnu,
        [EnumMember] CnuIzm,
        [EnumMember] Co3,
        [EnumMember] Co3MgEqv,
        [EnumMember] Coef1Kp,
        [EnumMember] Coef1Kv,
        [EnumMember] Coef1Kzv,
        [EnumMember] Coef1Np,
        [EnumMember] Coef1Nv,
        [EnumMember] Coef1Nzv,
        [EnumMember] CoeffPorosity,
        [EnumMember] CoeffSaturation,
        [EnumMember] Coh,
        [EnumMember] CohesionBroken,
        [EnumMember] CohesionFragments,
        [EnumMember] Comp,
        [EnumMember] CompMkSigZ,
        [EnumMember] CompSigPr,
        [EnumMember] CompressibilityCoefficient,
        [EnumMember] Compression,
        [EnumMember] CompressionFormat,
        [EnumMember] CompressionFrozenEf,
        [EnumMember] CompressionMkFormat,
        [EnumMember] CompressionSigmaPFormat,
        [EnumMember] CompressionW,
        [EnumMember] ConsolAlpha,
        [EnumMember] ConsolC,
        [EnumMember] ConsolCnu,
        [EnumMember] ConstantsOfCompressibilityGc,
        [EnumMember] ConstantsOfCompressibilityGcNss,
        [EnumMember] ConstantsOfCompressibilityNss,
        [EnumMember] ConstantsOfCompressibilityPpbb,
        [EnumMember] Cp,
        [EnumMember] CpModuleCompr,
        [EnumMember] CpoB2,
        [EnumMember] CpoKn1,
        [EnumMember] CpoKnv1,
        [EnumMember] CpoKnzv1,
        [EnumMember] CpoKp1,
        [EnumMember] CpoKp2,
        [EnumMember] CpoKp3,
        [EnumMember] CpoKv1,
        [EnumMember] CpoKv2,
        [EnumMember] CpoKv3,
        [EnumMember] CpoKzv1,
        [EnumMember] Cps,
        [EnumMember] CrT,
        [EnumMember] Crf_L,
        [EnumMember] Crf_R,
        [EnumMember] Cs,
        [EnumMember] Csand,
        [EnumMember] Csp,
        [EnumMember] Csw_L,
        [EnumMember] Csw_R,
        [EnumMember] Cu,
        [EnumMember] CurrD,
        [EnumMember] CurrDensity,
        [EnumMember] CurrDensityParamete,
        [EnumMember] CurveCoef,
        [EnumMember] Cзв1,
        [EnumMember] Cзв2,
        [EnumMember] Cзв3,
        [EnumMember] Cзнв1,
        [EnumMember] Cзнв2,
        [EnumMember] Cзнв3,
        [EnumMember] Cкзв1кпа,
        [EnumMember] Cкзв2,
        [EnumMember] Cкзв3,
        [EnumMember] DAS,
        [EnumMember] DCkd,
        [EnumMember] DCn1,
        [EnumMember] DCn2,
        [EnumMember] DCnn,
        [EnumMember] DDP,
        [EnumMember] DEDal,
        [EnumMember] DEGREE_GYPSUM,
        [EnumMember] DFiKd,
        [EnumMember] DFiN1,
        [EnumMember] DFiN2,
        [EnumMember] DFin,
        [EnumMember] DIA0005,
        [EnumMember] DIA001_005,
        [EnumMember] DIA005_01,
        [EnumMember] DIA01,
        [EnumMember] DIA010,
        [EnumMember] DIA01_025,
        [EnumMember] DIA025_05,
        [EnumMember] DIA05,
        [EnumMember] DIA05_1,
        [EnumMember] DIA05_2,
        [EnumMember] DIA100_200,
        [EnumMember] DIA10_20,
        [EnumMember] DIA10_60,
        [EnumMember] DIA1_2,
        [EnumMember] DIA2,
        [EnumMember] DIA20_40,
        [EnumMember] DIA2_10,
        [EnumMember] DIA2_5,
        [EnumMember] DIA40_60,
        [EnumMember] DIA5_10,
        [EnumMember] DIA60_100,
        [EnumMember] DIA_more200,
        [EnumMember] DK1,
        [EnumMember] DK2,
        [EnumMember] DKe,
        [EnumMember] DKfi,
        [EnumMember] DKl,
        [EnumMember] DKp,
        [EnumMember] DSAL,
        [EnumMember] DSal,
        [EnumMember] DalniisD,
        [EnumMember] DdP,
        [EnumMember] DdpValue,
        [EnumMember] DefCalciumCarbonate,
        [EnumMember] DegreeDissolution,
        [EnumMember] DegreeOfWaterSaturationSr,
        [EnumMember] DeltaFrozen,
        [EnumMember] DeltaH,
        [EnumMember] DeltaT001,
        [EnumMember] DeltaT001Einu,
        [EnumMember] DeltaT001EinuHard,
        [EnumMember] DeltaT001EinuHardIzm,
        [EnumMember] DeltaT001EinuIzm,
        [EnumMember] DeltaT001Izm,
        [EnumMember] DeltaT005,
        [EnumMember] DeltaT005Einu,
        [EnumMember] DeltaT005EinuHard,
        [EnumMember] DeltaT005EinuHardIzm,
        [EnumMember] DeltaT005EinuIzm,
        [EnumMember] DeltaT005Izm,
        [EnumMember] DeltaT01,
        [EnumMember] DeltaT01Einu,
        [EnumMember] DeltaT01EinuHard,
        [EnumMember] DeltaT01EinuHardIzm,
        [EnumMember] DeltaT01EinuIzm,
        [EnumMember] DeltaT01Izm,
        [EnumMember] Density,
        [EnumMember] DensityDevelopmentPileFormat,
        [EnumMember] DensityDry,
        [EnumMember] DensityDrySoilHi,
        [EnumMember] DensityParticle,
        [EnumMember] DensityParticles,
        [EnumMember] DensityWetLoWopt,
        [EnumMember] Depth,
        [EnumMember] Diameter0001MOrLess,
        [EnumMember] Diameter0001MTo0002M,
        [EnumMember] Diameter0001MTo0005M,
        [EnumMember] Diameter0002MTo0005M,
        [EnumMember] Diameter0005MTo001M,
        [EnumMember] Diameter001MOrLess,
        [EnumMember] Diameter001MTo005M,
        [EnumMember] Diameter01MOrLess,
        [EnumMember] Diameter10MOrMore,
        [EnumMember] Diameter2MTo10M,
        [EnumMember] DiameterFrom0001To0002,
        [EnumMember] DiameterFrom0001To0005,
        [EnumMember] DiameterFrom0002To0005,
        [EnumMember] DiameterFrom0002To001,
        [EnumMember] DiameterFrom0005To001,
        [EnumMember] DiameterFrom001To005,
        [EnumMember] DiameterFrom005To001,
        [EnumMember] DiameterFrom005To01,
        [EnumMember] DiameterFrom005To2,
        [EnumMember] DiameterFrom01To025,
        [EnumMember] DiameterFrom025To05,
        [EnumMember] DiameterFrom05To1,
        [EnumMember] DiameterFrom05To2,
        [EnumMember] DiameterFrom100To200,
        [EnumMember] DiameterFrom10To20,
        [EnumMember] DiameterFrom10To60,
        [EnumMember] DiameterFrom1To2,
        [EnumMember] DiameterFrom20To40,
        [EnumMember] DiameterFrom2To10,
        [EnumMember] DiameterFrom2To5,
        [EnumMember] DiameterFrom40To60,
        [EnumMember] DiameterFrom5To10,
        [EnumMember] DiameterFrom60To100,
        [EnumMember] DiameterLess0001,
        [EnumMember] DiameterLess0002,
        [EnumMember] DiameterLess0005,
        [EnumMember] DiameterLess001,
        [EnumMember] DiameterLess005,
        [EnumMember] DiameterLess01,
        [EnumMember] DiameterLess2,
        [EnumMember] DiameterLess60,
        [EnumMember] DiameterMore10,
        [EnumMember] DiameterMore20,
        [EnumMember] DiameterMore200,
        [EnumMember] DiameterMore60,
        [EnumMember] DiametrFrom0001To0002,
        [EnumMember] DiametrFrom0002To0005,
        [EnumMember] DiametrFrom0005To001,
        [EnumMember] DiametrFrom001To005,
        [EnumMember] DiametrFrom005To01,
        [EnumMember] DiametrFrom01To025,
        [EnumMember] DiametrFrom025To05,
        [EnumMember] DiametrFrom05To1,
        [EnumMember] DiametrFrom100To200,
        [EnumMember] DiametrFrom10To20,
        [EnumMember] DiametrFrom10To60,
        [EnumMember] DiametrFrom1To2,
        [EnumMember] DiametrFrom20To40,
        [EnumMember] DiametrFrom20To60,
        [EnumMember] DiametrFrom20То40,
        [EnumMember] DiametrFrom2To5,
        [EnumMember] DiametrFrom40To60,
        [EnumMember] DiametrFrom5To10,
        [EnumMember] DiametrFrom60To100,
        [EnumMember] DiametrLess0001,
        [EnumMember] DiametrMore200,
        [EnumMember] DinParam,
        [EnumMember] DolParam,
        [EnumMember] DolomiteTypeForIl,
        [EnumMember] Downhole,
        [EnumMember] Dpr,
        [EnumMember] Dr,
        [EnumMember] DryDensity,
        [EnumMember] DryDensityFormat,
        [EnumMember] DryDensityPd,
        [EnumMember] Ds,
        [EnumMember] Dsal,
        [EnumMember] DsalCalced,
        [EnumMember] Dsalc,
        [EnumMember] E0,
        [EnumMember] E1,
        [EnumMember] EF_bTxtThwTmp,
        [EnumMember] EFalling,
        [EnumMember] EK,
        [EnumMember] EKMK,
        [EnumMember] EKMKW,
        [EnumMember] EKW,
        [EnumMember] EL_RESISTANCE,
        [EnumMember] EMax,
        [EnumMember] EMaxCalcRes,
        [EnumMember] EMaxParam,
        [EnumMember] EMin,
        [EnumMember] EMinCalcRes,
        [EnumMember] EMinParam,
        [EnumMember] EMk,
        [EnumMember] EMkW,
        [EnumMember] ESW,
        [EnumMember] EThaw,
        [EnumMember] E_0_025_1,
        [EnumMember] E_0_025_1_KV,
        [EnumMember] E_0_025_1_KZV,
        [EnumMember] E_0_025_1_NP,
        [EnumMember] E_0_025_1_NV,
        [EnumMember] E_0_025_1_NZV,
        [EnumMember] E_0_025_2,
        [EnumMember] E_0_025_2_KV,
        [EnumMember] E_0_025_2_KZV,
        [EnumMember] E_0_025_2_NP,
        [EnumMember] E_0_025_2_NV,
        [EnumMember] E_0_025_2_NZV,
        [EnumMember] E_0_025_3,
        [EnumMember] E_0_025_3_KV,
        [EnumMember] E_0_025_3_KZV,
        [EnumMember] E_0_025_3_NP,
        [EnumMember] E_0_025_3_NV,
        [EnumMember] E_0_025_3_NZV,
        [EnumMember] E_0_05_1,
        [EnumMember] E_0_05_1_KV,
        [EnumMember] E_0_05_1_KZV,
        [EnumMember] E_0_05_1_NP,
        [EnumMember] E_0_05_1_NV,
        [EnumMember] E_0_05_1_NZV,
        [EnumMember] E_0_05_2,
        [EnumMember] E_0_05_2_KV,
        [EnumMember] E_0_05_2_KZV,
        [EnumMember] E_0_05_2_NP,
        [EnumMember] E_0_05_2_NV,
        [EnumMember] E_0_05_2_NZV,
        [EnumMember] E_0_05_3,
        [EnumMember] E_0_05_3_KV,
        [EnumMember] E_0_05_3_KZV,
        [EnumMember] E_0_05_3_NP,
        [EnumMember] E_0_05_3_NV,
        [EnumMember] E_0_05_3_NZV,
        [EnumMember] E_0_075_1,
        [EnumMember] E_0_075_1_KV,
        [EnumMember] E_0_075_1_KZV,
        [EnumMember] E_0_075_1_NP,
        [EnumMember] E_0_075_1_NV,
        [EnumMember] E_0_075_1_NZV,
        [EnumMember] E_0_075_2,
        [EnumMember] E_0_075_2_KV,
        [EnumMember] E_0_075_2_KZV,
        [EnumMember] E_0_075_2_NP,
        [EnumMember] E_0_075_2_NV,
        [EnumMember] E_0_075_2_NZV,
        [EnumMember] E_0_075_3,
        [EnumMember] E_0_075_3_KV,
        [EnumMember] E_0_075_3_KZV,
        [EnumMember] E_0_075_3_NP,
        [EnumMember] E_0_075_3_NV,
        [EnumMember] E_0_075_3_NZV,
        [EnumMember] E_0_125_1,
        [EnumMember] E_0_125_1_KV,
        [EnumMember] E_0_125_1_KZV,
        [EnumMember] E_0_125_1_NP,
        [EnumMember] E_0_125_1_NV,
        [EnumMember] E_0_125_1_NZV,
        [EnumMember] E_0_125_2,
        [EnumMember] E_0_125_2_KV,
        [EnumMember] E_0_125_2_KZV,
        [EnumMember] E_0_125_2_NP,
        [EnumMember] E_0_125_2_NV,
        [EnumMember] E_0_125_2_NZV,
        [EnumMember] E_0_125_3,
        [EnumMember] E_0_125_3_KV,
        [EnumMember] E_0_125_3_KZV,
        [EnumMember] E_0_125_3_NP,
        [EnumMember] E_0_125_3_NV,
        [EnumMember] E_0_125_3_NZV,
        [EnumMember] E_0_15_1,
        [EnumMember] E_0_15_1_KV,
        [EnumMember] E_0_15_1_KZV,
        [EnumMember] E_0_15_1_NP,
        [EnumMember] E_0_15_1_NV,
        [EnumMember] E_0_15_1_NZV,
        [EnumMember] E_0_15_2,
        [EnumMember] E_0_15_2_KV,
        [EnumMember] E_0_15_2_KZV,
        [EnumMember] E_0_15_2_NP,
        [EnumMember] E_0_15_2_NV,
        [EnumMember] E_0_15_2_NZV,
        [EnumMember] E_0_15_3,
        [EnumMember] E_0_15_3_KV,
        [EnumMember] E_0_15_3_KZV,
        [EnumMember] E_0_15_3_NP,
        [EnumMember] E_0_15_3_NV,
        [EnumMember] E_0_15_3_NZV,
        [EnumMember] E_0_1_1,
        [EnumMember] E_0_1_1_KV,
        [EnumMember] E_0_1_1_KZV,
        [EnumMember] E_0_1_1_NP,
        [EnumMember] E_0_1_1_NV,
        [EnumMember] E_0_1_1_NZV,
        [EnumMember] E_0_1_2,
        [EnumMember] E_0_1_2_KV,
        [EnumMember] E_0_1_2_KZV,
        [EnumMember] E_0_1_2_NP,
        [EnumMember] E_0_1_2_NV,
        [EnumMember] E_0_1_2_NZV,
        [EnumMember] E_0_1_3,
        [EnumMember] E_0_1_3_KV,
        [EnumMember] E_0_1_3_KZV,
        [EnumMember] E_0_1_3_NP,
        [EnumMember] E_0_1_3_NV,
        [EnumMember] E_0_1_3_NZV,
        [EnumMember] E_0_2_1,
        [EnumMember] E_0_2_1_KV,
        [EnumMember] E_0_2_1_KZV,
        [EnumMember] E_0_2_1_NP,
        [EnumMember] E_0_2_1_NV,
        [EnumMember] E_0_2_1_NZV,
        [EnumMember] E_0_2_2,
        [EnumMember] E_0_2_2_KV,
        [EnumMember] E_0_2_2_KZV,
        [EnumMember] E_0_2_2_NP,
        [EnumMember] E_0_2_2_NV,
        [EnumMember] E_0_2_2_NZV,
        [EnumMember] E_0_3_1,
        [EnumMember] E_0_3_1_KV,
        [EnumMember] E_0_3_1_KZV,
        [EnumMember] E_0_3_1_NP,
        [EnumMember] E_0_3_1_NV,
        [EnumMember] E_0_3_1_NZV,
        [EnumMember] E_0_3_2,
        [EnumMember] E_0_3_2_KV,
        [EnumMember] E_0_3_2_KZV,
        [EnumMember] E_0_3_2_NP,
        [EnumMember] E_0_3_2_NV,
        [EnumMember] E_0_3_2_NZV,
        [EnumMember] E_0_5_1,
        [EnumMember] E_0_5_1_KV,
        [EnumMember] E_0_5_1_KZV,
        [EnumMember] E_0_5_1_NP,
        [EnumMember] E_0_5_1_NV,
        [EnumMember] E_0_5_1_NZV,
        [EnumMember] E_0_5_2,
        [EnumMember] E_0_5_2_KV,
        [EnumMember] E_0_5_2_KZV,
        [EnumMember] E_0_5_2_NP,
        [EnumMember] E_0_5_2_NV,
        [EnumMember] E_0_5_2_NZV,
        [EnumMember] E_soil_frozen,
        [EnumMember] Eba,
        [EnumMember] EboProbe,
        [EnumMember] EdAl,
        [EnumMember] EdShrinkGr,
        [EnumMember] Ee,
        [EnumMember] Ef,
        [EnumMember] EfH,
        [EnumMember] EfhByPp,
        [EnumMember] Eh,
        [EnumMember] EhShrinkGr,
        [EnumMember] Einu,
        [EnumMember] EinuHard,
        [EnumMember] EinuHardIzm,
        [EnumMember] EinuIzm,
        [EnumMember] Ek,
        [EnumMember] EkColCom,
        [EnumMember] EkCompr,
        [EnumMember] EkMk,
        [EnumMember] EkMkColCom,
        [EnumMember] EkMkCompr,
        [EnumMember] EkMkPr,
        [EnumMember] EkMkPrW,
        [EnumMember] EkMkW,
        [EnumMember] EkMkWColCom,
        [EnumMember] EkMkWCompr,
        [EnumMember] EkMkw,
        [EnumMember] EkW,
        [EnumMember] EkWColCom,
        [EnumMember] EkWCompr,
        [EnumMember] EkWpovt,
        [EnumMember] Ekpovt,
        [EnumMember] Ekw,
        [EnumMember] El,
        [EnumMember] ElR,
        [EnumMember] ElResist,
        [EnumMember] Eopt,
        [EnumMember] EoptMk,
        [EnumMember] EoptMkW,
        [EnumMember] EoptW,
        [EnumMember] EphemerisP1P2Format,
        [EnumMember] Epovt,
        [EnumMember] EpovtCompr,
        [EnumMember] EpovtMkCompr,
        [EnumMember] EpovtMkWCompr,
        [EnumMember] EpovtW,
        [EnumMember] EpovtWCompr,
        [EnumMember] Eps_zp,
        [EnumMember] Eps_zs,
        [EnumMember] Esf,
        [EnumMember] Esl,
        [EnumMember] EswId,
        [EnumMember] Esw_W,
        [EnumMember] Eswo,
        [EnumMember] Eupr,
        [EnumMember] EuprCompr,
        [EnumMember] EuprW,
        [EnumMember] EuprWCompr,
        [EnumMember] EvShrinkGr,
        [EnumMember] FE,
        [EnumMember] FIONS,
        [EnumMember] FactorMemory8,
        [EnumMember] Fe1,
        [EnumMember] Fi,
        [EnumMember] Fi0,
        [EnumMember] Fi0p,
        [EnumMember] Fi1,
        [EnumMember] Fi1Einu,
        [EnumMember] Fi1EinuHard,
        [EnumMember] Fi1Izm,
        [EnumMember] Fi1IzmEinu,
        [EnumMember] Fi1IzmEinuHard,
        [EnumMember] Fi1Kp,
        [EnumMember] Fi1Kv,
        [EnumMember] Fi1Kzv,
        [EnumMember] Fi1N,
        [EnumMember] Fi1NV,
        [EnumMember] Fi1Np,
        [EnumMember] Fi1Nv,
        [EnumMember] Fi1Nzv,
        [EnumMember] Fi1Shift,
        [EnumMember] Fi1V,
        [EnumMember] Fi1Zv,
        [EnumMember] Fi1_Kp_Fn,
        [EnumMember] Fi1_Kv_Fn,
        [EnumMember] Fi1_Kzv_Fn,
        [EnumMember] Fi1_Np_Fn,
        [EnumMember] Fi1_Nv_Fn,
        [EnumMember] Fi1_Nzv_Fn,
        [EnumMember] Fi2,
        [EnumMember] Fi2Einu,
        [EnumMember] Fi2EinuHard,
        [EnumMember] Fi2EinuHardIzm,
        [EnumMember] Fi2EinuIzm,
        [EnumMember] Fi2Izm,
        [EnumMember] Fi2Kp,
        [EnumMember] Fi2Kv,
        [EnumMember] Fi2Kzv,
        [EnumMember] Fi2N,
        [EnumMember] Fi2NV,
        [EnumMember] Fi2Np,
        [EnumMember] Fi2Nv,
        [EnumMember] Fi2Nzv,
        [EnumMember] Fi2Shift,
        [EnumMember] Fi2V,
        [EnumMember] Fi2Zv,
        [EnumMember] Fi3,
        [EnumMember] Fi3Einu,
        [EnumMember] Fi3EinuHard,
        [EnumMember] Fi3EinuHardIzm,
        [EnumMember] Fi3EinuIzm,
        [EnumMember] Fi3Izm,
        [EnumMember] Fi3Kp,
        [EnumMember] Fi3Kv,
        [EnumMember] Fi3Kzv,
        [EnumMember] Fi3N,
        [EnumMember] Fi3NV,
        [EnumMember] Fi3Np,
        [EnumMember] Fi3Nv,
        [EnumMember] Fi3Nzv,
        [EnumMember] Fi3Shift,
        [EnumMember] Fi3V,
        [EnumMember] Fi3Zv,
        [EnumMember] FiC,
        [EnumMember] FiKdDniis,
        [EnumMember] FiKn1,
        [EnumMember] FiKnv1,
        [EnumMember] FiKnzv1,
        [EnumMember] FiKp1,
        [EnumMember] FiKp2,
        [EnumMember] FiKp3,
        [EnumMember] FiKpShift1,
        [EnumMember] FiKpShift2,
        [EnumMember] FiKpShift3,
        [EnumMember] FiKv1,
        [EnumMember] FiKv2,
        [EnumMember] FiKv3,
        [EnumMember] FiKvShift1,
        [EnumMember] FiKvShift2,
        [EnumMember] FiKvShift3,
        [EnumMember] FiKzv1,
        [EnumMember] FiKzv2,
        [EnumMember] FiKzv3,
        [EnumMember] FiKzvShift1,
        [EnumMember] FiKzvShift2,
        [EnumMember] FiKzvShift3,
        [EnumMember] FiN1,
        [EnumMember] FiN2,
        [EnumMember] FiNNdDniis,
        [EnumMember] FiNZV1,
        [EnumMember] FiNZV2,
        [EnumMember] FiNZV3,
        [EnumMember] FiNp1,
        [EnumMember] FiNp1Shift,
        [EnumMember] FiNp2,
        [EnumMember] FiNp2Shift,
        [EnumMember] FiNp3,
        [EnumMember] FiNp3Shift,
        [EnumMember] FiNpShift1,
        [EnumMember] FiNpShift2,
        [EnumMember] FiNpShift3,
        [EnumMember] FiNv1,
        [EnumMember] FiNv2,
        [EnumMember] FiNv3,
        [EnumMember] FiNvShift1,
        [EnumMember] FiNvShift2,
        [EnumMember] FiNvShift3,
        [EnumMember] FiNzv1,
        [EnumMember] FiNzv2,
        [EnumMember] FiNzv3,
        [EnumMember] FiNzvShift1,
        [EnumMember] FiNzvShift2,
        [EnumMember] FiNzvShift3,
        [EnumMember] FiShiftKp1,
        [EnumMember] FiShiftKp1Tan,
        [EnumMember] FiShiftKp2,
        [EnumMember] FiShiftKp2Tan,
        [EnumMember] FiShiftKp3,
        [EnumMember] FiShiftKp3Tan,
        [EnumMember] FiStrainTriaxKd,
        [EnumMember] FiStrainTriaxKn,
        [EnumMember] FiStrainTriaxNn,
        [EnumMember] FiTriaxKd,
        [EnumMember] FiTriaxKn,
        [EnumMember] FiTriaxNn,
        [EnumMember] Fi_1,
        [EnumMember] Fi_1_KV,
        [EnumMember] Fi_1_KZV,
        [EnumMember] Fi_1_NP,
        [EnumMember] Fi_1_NV,
        [EnumMember] Fi_1_NZV,
        [EnumMember] Fi_2,
        [EnumMember] Fi_2_KV,
        [EnumMember] Fi_2_KZV,
        [EnumMember] Fi_2_NP,
        [EnumMember] Fi_2_NV,
        [EnumMember] Fi_2_NZV,
        [EnumMember] Fi_3,
        [EnumMember] Fi_3_KV,
        [EnumMember] Fi_3_KZV,
        [EnumMember] Fi_3_NP,
        [EnumMember] Fi_3_NV,
        [EnumMember] Fi_3_NZV,
        [EnumMember] Fikd,
        [EnumMember] FikdDNIIS,
        [EnumMember] FiltrationCoef,
        [EnumMember] FiltrationCoefFormat,
        [EnumMember] FiltrationCoefMaxFormat,
        [EnumMember] FiltrationCoefMinFormat,
        [EnumMember] FiltrationCoefficientOfWaterpermeability,
        [EnumMember] FinDNIIS,
        [EnumMember] Finn,
        [EnumMember] Fip,
        [EnumMember] Fis,
        [EnumMember] Fisp,
        [EnumMember] FluidityIndexFormat,
        [EnumMember] Fraction0001_0002,
        [EnumMember] Fraction0002_0005,
        [EnumMember] Fraction0005_001,
        [EnumMember] Fraction001_005,
        [EnumMember] Fraction005_01,
        [EnumMember] Fraction01_025,
        [EnumMember] Fraction025_05,
        [EnumMember] Fraction05_1,
        [EnumMember] Fraction100_200,
        [EnumMember] Fraction10_20,
        [EnumMember] Fraction1_2,
        [EnumMember] Fraction200More,
        [EnumMember] Fraction20_40,
        [EnumMember] Fraction2_5,
        [EnumMember] Fraction40_60,
        [EnumMember] Fraction5_10,
        [EnumMember] Fraction60_100,
        [EnumMember] FractionLess0001,
        [EnumMember] FrostHi,
        [EnumMember] FrozenN,
        [EnumMember] G,
        [EnumMember] GACU,
        [EnumMember] Ga,
        [EnumMember] Ga0001,
        [EnumMember] Ga01,
        [EnumMember] Ga10,
        [EnumMember] Ga200,
        [EnumMember] GaFrom0001To0002,
        [EnumMember] GaFrom0002To0005,
        [EnumMember] GaFrom0005To001,
        [EnumMember] GaFrom001To005,
        [EnumMember] GaFrom005To01,
        [EnumMember] GaFrom01To025,
        [EnumMember] GaFrom025To05,
        [EnumMember] GaFrom05To1,
        [EnumMember] GaFrom100To200,
        [EnumMember] GaFrom10To20,
        [EnumMember] GaFrom1To2,
        [EnumMember] GaFrom20To40,
        [EnumMember] GaFrom2To5,
        [EnumMember] GaFrom40To60,
        [EnumMember] GaFrom5To10,
        [EnumMember] GaFrom60To100,
        [EnumMember] GaLessTest2Mm1,
        [EnumMember] GaLessTest2Mm10,
        [EnumMember] GaLessTest2Mm2,
        [EnumMember] GaLessTest2Mm3,
        [EnumMember] GaLessTest2Mm4,
        [EnumMember] GaLessTest2Mm5,
        [EnumMember] GaLessTest2Mm6,
        [EnumMember] GaLessTest2Mm7,
        [EnumMember] GaLessTest2Mm8,
        [EnumMember] GaLessTest2Mm9,
        [EnumMember] GaMoreTest2Mm1,
        [EnumMember] GaMoreTest2Mm2,
        [EnumMember] GaMoreTest2Mm3,
        [EnumMember] GaMoreTest2Mm4,
        [EnumMember] GaMoreTest2Mm5,
        [EnumMember] GaMoreTest2Mm6,
        [EnumMember] GaMoreTest2Mm7,
        [EnumMember] GaMoreTest2Mm8,
        [EnumMember] Geoakust,
        [EnumMember] Gg,
        [EnumMember] Gh,
        [EnumMember] GrIaId,
        [EnumMember] GrLessId,
        [EnumMember] Graf,
        [EnumMember] Graf2,
        [EnumMember] Gran,
        [EnumMember] GranularCompositionFormat,
        [EnumMember] Grunt,
        [EnumMember] Gsoil,
        [EnumMember] Gw0001N2,
        [EnumMember] Gw0001N3,
        [EnumMember] Gw0001N5,
        [EnumMember] Gw0001N7,
        [EnumMember] Gw0001N9,
        [EnumMember] Gw00020002N,
        [EnumMember] Gw0010N,
        [EnumMember] Gw0010N2,
        [EnumMember] Gw0010N3,
        [EnumMember] Gw0050N,
        [EnumMember] Gw0050N2,
        [EnumMember] Gw0101N,
        [EnumMember] Gw0101N2,
        [EnumMember] Gw0251N,
        [EnumMember] Gw050N,
        [EnumMember] Gw0510N,
        [EnumMember] Gw0510N2,
        [EnumMember] Gw100N,
        [EnumMember] Gw1020N,
        [EnumMember] Gw1060N,
        [EnumMember] Gw10N,
        [EnumMember] Gw200N,
        [EnumMember] Gw200N2,
        [EnumMember] Gw200N3,
        [EnumMember] Gw200N4,
        [EnumMember] Gw200N5,
        [EnumMember] Gw200N6,
        [EnumMember] Gw2040N,
        [EnumMember] Gw2060N,
        [EnumMember] Gw21020N,
        [EnumMember] Gw210N,
        [EnumMember] Gw22N,
        [EnumMember] Gw250N,
        [EnumMember] Gw2520N,
        [EnumMember] Gw4060N,
        [EnumMember] Gw51020N,
        [EnumMember] Gw510N,
        [EnumMember] Gw60100N,
        [EnumMember] Gw60N,
        [EnumMember] GwLess0005N,
        [EnumMember] GwMore60N,
        [EnumMember] Gyps,
        [EnumMember] GypsumMagnesium,
        [EnumMember] H2o,
        [EnumMember] HCO3,
        [EnumMember] HRockForLiability,
        [EnumMember] HUMUS,
        [EnumMember] Hco3MgEqv,
        [EnumMember] HumusFormat,
        [EnumMember] HydrocarbonateCarbonateAlkalinityMgEqv,
        [EnumMember] I,
        [EnumMember] IGE,
        [EnumMember] IL,
        [EnumMember] ILSAT,
        [EnumMember] IL_LESS2,
        [EnumMember] IP,
        [EnumMember] IR,
        [EnumMember] Ia,
        [EnumMember] IdCalcRes,
        [EnumMember] IdParam,
        [EnumMember] Idensity,
        [EnumMember] IgeIndexKAboveScalpShiftC1,
        [EnumMember] IgeIndexKAboveScalpShiftC2,
        [EnumMember] IgeIndexKAboveScalpShiftC3,
        [EnumMember] IgeIndexKAboveScalpShiftFi1,
        [EnumMember] IgeIndexKAboveScalpShiftFi2,
        [EnumMember] IgeIndexKAboveScalpShiftFi3,
        [EnumMember] IgeIndexKAboveScalpShiftTanFi1,
        [EnumMember] IgeIndexKAboveScalpShiftTanFi2,
        [EnumMember] IgeIndexKAboveScalpShiftTanFi3,
        [EnumMember] IgeIndexKAboveScalpStressedState_plus_t0_002,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_002,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_005,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_0075,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_01,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_012,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_012_plus_t0_002,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_015,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_015_plus_t0_005,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_01_plus_t0_005,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_02,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_02_plus_t0_005,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_03,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_03_plus_t0_005,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_05,
        [EnumMember] IgeIndexKAboveScalpStressedState_t0_05_plus_t0_005,
        [EnumMember] IgeIndexKAboveScalpUnstressedState,
        [EnumMember] IgeIndexKAboveScalpUnstressedState_plus_t0_002,
        [EnumMember] IgeIndexKAboveScalpUnstressedState_plus_t0_005,
        [EnumMember] IgeIndexKAboveScalpUnstressedState_t0_002,
        [EnumMember] IgeIndexKAboveScalpUnstressedState_t0_005,
        [EnumMember] IgeIndexKInShiftC1,
        [EnumMember] IgeIndexKInShiftC2,
        [EnumMember] IgeIndexKInShiftC3,
        [EnumMember] IgeIndexKInShiftFi1,
        [EnumMember] IgeIndexKInShiftFi2,
        [EnumMember] IgeIndexKInShiftFi3,
        [EnumMember] IgeIndexKInShiftTanFi1,
        [EnumMember] IgeIndexKInShiftTanFi2,
        [EnumMember] IgeIndexKInShiftTanFi3,
        [EnumMember] IgeIndexKInStressedState_plus_t0_002,
        [EnumMember] IgeIndexKInStressedState_t0_002,
        [EnumMember] IgeIndexKInStressedState_t0_005,
        [EnumMember] IgeIndexKInStressedState_t0_0075,
        [EnumMember] IgeIndexKInStressedState_t0_01,
        [EnumMember] IgeIndexKInStressedState_t0_012,
        [EnumMember] IgeIndexKInStressedState_t0_012_plus_t0_002,
        [EnumMember] IgeIndexKInStressedState_t0_015,
        [EnumMember] IgeIndexKInStressedState_t0_015_plus_t0_005,
        [EnumMember] IgeIndexKInStressedState_t0_01_plus_t0_005,
        [EnumMember] IgeIndexKInStressedState_t0_02,
        [EnumMember] IgeIndexKInStressedState_t0_02_plus_t0_005,
        [EnumMember] IgeIndexKInStressedState_t0_03,
        [EnumMember] IgeIndexKInStressedState_t0_03_plus_t0_005,
        [EnumMember] IgeIndexKInStressedState_t0_05,
        [EnumMember] IgeIndexKInStressedState_t0_05_plus_t0_005,
        [EnumMember] IgeIndexKInUnstressedState,
        [EnumMember] IgeIndexKInUnstressedState_plus_t0_002,
        [EnumMember] IgeIndexKInUnstressedState_plus_t0_005,
        [EnumMember] IgeIndexKInUnstressedState_t0_002,
        [EnumMember] IgeIndexKInUnstressedState_t0_005,
        [EnumMember] IgeIndexKZeroCycleShiftC1,
        [EnumMember] IgeIndexKZeroCycleShiftC2,
        [EnumMember] IgeIndexKZeroCycleShiftC3,
        [EnumMember] IgeIndexKZeroCycleShiftFi1,
        [EnumMember] IgeIndexKZeroCycleShiftFi2,
        [EnumMember] IgeIndexKZeroCycleShiftFi3,
        [EnumMember] IgeIndexKZeroCycleShiftTanFi1,
        [EnumMember] IgeIndexKZeroCycleShiftTanFi2,
        [EnumMember] IgeIndexKZeroCycleShiftTanFi3,
        [EnumMember] IgeIndexKZeroCycleStressedState_plus_t0_002,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_002,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_005,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_0075,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_01,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_012,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_012_plus_t0_002,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_015,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_015_plus_t0_005,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_01_plus_t0_005,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_02,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_02_plus_t0_005,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_03,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_03_plus_t0_005,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_05,
        [EnumMember] IgeIndexKZeroCycleStressedState_t0_05_plus_t0_005,
        [EnumMember] IgeIndexKZeroCycleUnstressedState,
        [EnumMember] IgeIndexKZeroCycleUnstressedState_plus_t0_002,
        [EnumMember] IgeIndexKZeroCycleUnstressedState_plus_t0_005,
        [EnumMember] IgeIndexKZeroCycleUnstressedState_t0_002,
        [EnumMember] IgeIndexKZeroCycleUnstressedState_t0_005,
        [EnumMember] IgeIndexNAboveScalpShiftC1,
        [EnumMember] IgeIndexNAboveScalpShiftC2,
        [EnumMember] IgeIndexNAboveScalpShiftC3,
        [EnumMember] IgeIndexNAboveScalpShiftFi1,
        [EnumMember] IgeIndexNAboveScalpShiftFi2,
        [EnumMember] IgeIndexNAboveScalpShiftFi3,
        [EnumMember] IgeIndexNAboveScalpShiftTanFi1,
        [EnumMember] IgeIndexNAboveScalpShiftTanFi2,
        [EnumMember] IgeIndexNAboveScalpShiftTanFi3,
        [EnumMember] IgeIndexNAboveScalpStressedState_plus_t0_002,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_002,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_005,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_0075,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_01,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_012,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_012_plus_t0_002,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_015,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_015_plus_t0_005,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_01_plus_t0_005,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_02,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_02_plus_t0_005,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_03,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_03_plus_t0_005,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_05,
        [EnumMember] IgeIndexNAboveScalpStressedState_t0_05_plus_t0_005,
        [EnumMember] IgeIndexNAboveScalpUnstressedState,
        [EnumMember] IgeIndexNAboveScalpUnstressedState_plus_t0_002,
        [EnumMember] IgeIndexNAboveScalpUnstressedState_plus_t0_005,
        [EnumMember] IgeIndexNAboveScalpUnstressedState_t0_002,
        [EnumMember] IgeIndexNAboveScalpUnstressedState_t0_005,
        [EnumMember] IgeIndexNShiftC1,
        [EnumMember] IgeIndexNShiftC2,
        [EnumMember] IgeIndexNShiftC3,
        [EnumMember] IgeIndexNShiftFi1,
        [EnumMember] IgeIndexNShiftFi2,
        [EnumMember] IgeIndexNShiftFi3,
        [EnumMember] IgeIndexNShiftTanFi1,
        [EnumMember] IgeIndexNShiftTanFi2,
        [EnumMember] IgeIndexNShiftTanFi3,
        [EnumMember] IgeIndexNStressedState_plus_t0_002,
        [EnumMember] IgeIndexNStressedState_t0_002,
        [EnumMember] IgeIndexNStressedState_t0_005,
        [EnumMember] IgeIndexNStressedState_t0_0075,
        [EnumMember] IgeIndexNStressedState_t0_01,
        [EnumMember] IgeIndexNStressedState_t0_012,
        [EnumMember] IgeIndexNStressedState_t0_012_plus_t0_002,
        [EnumMember] IgeIndexNStressedState_t0_015,
        [EnumMember] IgeIndexNStressedState_t0_015_plus_t0_005,
        [EnumMember] IgeIndexNStressedState_t0_01_plus_t0_005,
        [EnumMember] IgeIndexNStressedState_t0_02,
        [EnumMember] IgeIndexNStressedState_t0_02_plus_t0_005,
        [EnumMember] IgeIndexNStressedState_t0_03,
        [EnumMember] IgeIndexNStressedState_t0_03_plus_t0_005,
        [EnumMember] IgeIndexNStressedState_t0_05,
        [EnumMember] IgeIndexNStressedState_t0_05_plus_t0_005,
        [EnumMember] IgeIndexNUnstressedState,
        [EnumMember] IgeIndexNUnstressedState_plus_t0_002,
        [EnumMember] IgeIndexNUnstressedState_plus_t0_005,
        [EnumMember] IgeIndexNUnstressedState_t0_002,
        [EnumMember] IgeIndexNUnstressedState_t0_005,
        [EnumMember] IgeIndexNZeroCycleShiftC1,
        [EnumMember] IgeIndexNZeroCycleShiftC2,
        [EnumMember] IgeIndexNZeroCycleShiftC3,
        [EnumMember] IgeIndexNZeroCycleShiftFi1,
        [EnumMember] IgeIndexNZeroCycleShiftFi2,
        [EnumMember] IgeIndexNZeroCycleShiftFi3,
        [EnumMember] IgeIndexNZeroCycleShiftTanFi1,
        [EnumMember] IgeIndexNZeroCycleShiftTanFi2,
        [EnumMember] IgeIndexNZeroCycleShiftTanFi3,
        [EnumMember] IgeIndexNZeroCycleStressedState_plus_t0_002,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_002,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_005,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_0075,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_01,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_012,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_012_plus_t0_002,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_015,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_015_plus_t0_005,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_01_plus_t0_005,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_02,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_02_plus_t0_005,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_03,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_03_plus_t0_005,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_05,
        [EnumMember] IgeIndexNZeroCycleStressedState_t0_05_plus_t0_005,
        [EnumMember] IgeIndexNZeroCycleUnstressedState,
        [EnumMember] IgeIndexNZeroCycleUnstressedState_plus_t0_002,
        [EnumMember] IgeIndexNZeroCycleUnstressedState_plus_t0_005,
        [EnumMember] IgeIndexNZeroCycleUnstressedState_t0_002,
        [EnumMember] IgeIndexNZeroCycleUnstressedState_t0_005,
        [EnumMember] Ii,
        [EnumMember] Iic,
        [EnumMember] Ik,
        [EnumMember] IlFrozen,
        [EnumMember] IlShrinkGr,
        [EnumMember] IndexLiquidityFormat,
        [EnumMember] IndexLiquidityFormatLess2,
        [EnumMember] IndexRock,
        [EnumMember] Iom,
        [EnumMember] Ip_WH,
        [EnumMember] IrEr,
        [EnumMember] IrUnitFraction,
        [EnumMember] Ir_f,
        [EnumMember] IsPg,
        [EnumMember] IsspytOtsKsihK,
        [EnumMember] IsspytOtsKsihN,
        [EnumMember] Itot,
        [EnumMember] JParam,
        [EnumMember] K1K1,
        [EnumMember] K1K2,
        [EnumMember] K1K3,
        [EnumMember] K2K1,
        [EnumMember] K2K2,
        [EnumMember] K2K3,
        [EnumMember] K3K1,
        [EnumMember] K3K2,
        [EnumMember] K3K3,
        [EnumMember] K4,
        [EnumMember] K5,
        [EnumMember] K6,
        [EnumMember] K7,
        [EnumMember] K8,
        [EnumMember] K9,
        [EnumMember] KD,
        [EnumMember] KF,
        [EnumMember] KFR,
        [EnumMember] KL,
        [EnumMember] KN,
        [EnumMember] KP,
        [EnumMember] KSOF,
        [EnumMember] KWR,
        [EnumMember] KWRT,
        [EnumMember] Kc1,
        [EnumMember] Kc2,
        [EnumMember] Kd,
        [EnumMember] KdCNormResult,
        [EnumMember] KdCStrainNormResult,
        [EnumMember] KdFiNormResult,
        [EnumMember] KdFiStrainNormResult,
        [EnumMember] Kf0_Max,
        [EnumMember] Kf0_Min,
        [EnumMember] KfMaxParam,
        [EnumMember] KfMinParam,
        [EnumMember] KfParam,
        [EnumMember] KfRParam,
        [EnumMember] Kf_GrandnessOptimum,
        [EnumMember] Kfmax,
        [EnumMember] Kfmin,
        [EnumMember] KfrFormat,
        [EnumMember] KfrTestB,
        [EnumMember] Kn,
        [EnumMember] KnCNormResult,
        [EnumMember] KnCStrainNormResult,
        [EnumMember] KnFiNormResult,
        [EnumMember] KnFiStrainNormResult,
        [EnumMember] KoefWeath,
        [EnumMember] KorroziaArm,
        [EnumMember] KpAccum1,
        [EnumMember] KpAccum2,
        [EnumMember] KpAccum3,
        [EnumMember] KpC1,
        [EnumMember] KpC2,
        [EnumMember] KpC3,
        [EnumMember] KpC_1,
        [EnumMember] KpC_2,
        [EnumMember] KpC_3,
        [EnumMember] KpDegDev1,
        [EnumMember] KpDegDev2,
        [EnumMember] KpDegDev3,
        [EnumMember] KpEnergoC,
        [EnumMember] KpEnergoFi,
        [EnumMember] KpFi,
        [EnumMember] KpFi1,
        [EnumMember] KpFi2,
        [EnumMember] KpFi3,
        [EnumMember] KpFi_1,
        [EnumMember] KpFi_2,
        [EnumMember] KpFi_3,
        [EnumMember] KpGruntovyC,
        [EnumMember] KpGruntovyFi,
        [EnumMember] KpIgu2014C,
        [EnumMember] KpIgu2014Fi,
        [EnumMember] KpLoad1,
        [EnumMember] KpLoad2,
        [EnumMember] KpLoad3,
        [EnumMember] KpShiftC1,
        [EnumMember] KpShiftC2,
        [EnumMember] KpShiftC3,
        [EnumMember] KpShiftFi1,
        [EnumMember] KpShiftFi2,
        [EnumMember] KpShiftFi3,
        [EnumMember] KpShiftResistance1,
        [EnumMember] KpShiftResistanceD1,
        [EnumMember] KpShiftResistanceF1,
        [EnumMember] KpShiftT00251,
        [EnumMember] KpShiftT00252,
        [EnumMember] KpShiftT00253,
        [EnumMember] KpShiftT0025_1,
        [EnumMember] KpShiftT0025_2,
        [EnumMember] KpShiftT0025_3,
        [EnumMember] KpShiftT0051,
        [EnumMember] KpShiftT0052,
        [EnumMember] KpShiftT0053,
        [EnumMember] KpShiftT005_1,
        [EnumMember] KpShiftT005_2,
        [EnumMember] KpShiftT005_3,
        [EnumMember] KpShiftT00751,
        [EnumMember] KpShiftT00752,
        [EnumMember] KpShiftT00753,
        [EnumMember] KpShiftT0075_1,
        [EnumMember] KpShiftT0075_3,
        [EnumMember] KpShiftT011,
        [EnumMember] KpShiftT012,
        [EnumMember] KpShiftT01251,
        [EnumMember] KpShiftT01252,
        [EnumMember] KpShiftT01253,
        [EnumMember] KpShiftT0125_1,
        [EnumMember] KpShiftT0125_3,
        [EnumMember] KpShiftT013,
        [EnumMember] KpShiftT0151,
        [EnumMember] KpShiftT0152,
        [EnumMember] KpShiftT0153,
        [EnumMember] KpShiftT015_1,
        [EnumMember] KpShiftT015_3,
        [EnumMember] KpShiftT01_1,
        [EnumMember] KpShiftT01_3,
        [EnumMember] KpShiftT021,
        [EnumMember] KpShiftT022,
        [EnumMember] KpShiftT023,
        [EnumMember] KpShiftT02_1,
        [EnumMember] KpShiftT02_3,
        [EnumMember] KpShiftT031,
        [EnumMember] KpShiftT032,
        [EnumMember] KpShiftT033,
        [EnumMember] KpShiftT03_1,
        [EnumMember] KpShiftT03_3,
        [EnumMember] KpShiftT051,
        [EnumMember] KpShiftT052,
        [EnumMember] KpShiftT053,
        [EnumMember] KpShiftT05_1,
        [EnumMember] KpShiftT05_3,
        [EnumMember] KpShiftTanFi1,
        [EnumMember] KpShiftTanFi2,
        [EnumMember] KpShiftTanFi3,
        [EnumMember] KpT00251,
        [EnumMember] KpT00252,
        [EnumMember] KpT00253,
        [EnumMember] KpT0051,
        [EnumMember] KpT0052,
        [EnumMember] KpT0053,
        [EnumMember] KpT00751,
        [EnumMember] KpT00752,
        [EnumMember] KpT00753,
        [EnumMember] KpT011,
        [EnumMember] KpT012,
        [EnumMember] KpT01251,
        [EnumMember] KpT01252,
        [EnumMember] KpT01253,
        [EnumMember] KpT013,
        [EnumMember] KpT0151,
        [EnumMember] KpT0152,
        [EnumMember] KpT0153,
        [EnumMember] KpT021,
        [EnumMember] KpT022,
        [EnumMember] KpT023,
        [EnumMember] KpT031,
        [EnumMember] KpT032,
        [EnumMember] KpT033,
        [EnumMember] KpT051,
        [EnumMember] KpT052,
        [EnumMember] KpT053,
        [EnumMember] KpTanFi1,
        [EnumMember] KpTanFi2,
        [EnumMember] KpTanFi3,
        [EnumMember] KpTanFi_1,
        [EnumMember] KpTanFi_2,
        [EnumMember] KpTanFi_3,
        [EnumMember] KpTau001Result,
        [EnumMember] KpTau005Result,
        [EnumMember] KpTau009Result,
        [EnumMember] Kp_ShiftT0025_2,
        [EnumMember] Kp_ShiftT0025_3,
        [EnumMember] Kp_ShiftT005_2,
        [EnumMember] Kp_ShiftT005_3,
        [EnumMember] Kp_ShiftT0075_2,
        [EnumMember] Kp_ShiftT0075_3,
        [EnumMember] Kp_ShiftT0125_1,
        [EnumMember] Kp_ShiftT0125_2,
        [EnumMember] Kp_ShiftT0125_3,
        [EnumMember] Kp_ShiftT015_1,
        [EnumMember] Kp_ShiftT015_2,
        [EnumMember] Kp_ShiftT015_3,
        [EnumMember] Kp_ShiftT01_2,
        [EnumMember] Kp_ShiftT01_3,
        [EnumMember] Kp_ShiftT02_1,
        [EnumMember] Kp_ShiftT02_2,
        [EnumMember] Kp_ShiftT02_3,
        [EnumMember] Kp_ShiftT03_1,
        [EnumMember] Kp_ShiftT03_2,
        [EnumMember] Kp_ShiftT03_3,
        [EnumMember] Kp_ShiftT05_1,
        [EnumMember] Kp_ShiftT05_2,
        [EnumMember] Kp_ShiftT05_3,
        [EnumMember] KpkRk,
        [EnumMember] Ks,
        [EnumMember] KugK,
        [EnumMember] Kv,
        [EnumMember] KvAccum1,
        [EnumMember] KvAccum2,
        [EnumMember] KvAccum3,
        [EnumMember] KvC1,
        [EnumMember] KvC2,
        [EnumMember] KvC3,
        [EnumMember] KvC_1,
        [EnumMember] KvC_2,
        [EnumMember] KvC_3,
        [EnumMember] KvDegDev1,
        [EnumMember] KvDegDev2,
        [EnumMember] KvDegDev3,
        [EnumMember] KvEnergoC,
        [EnumMember] KvEnergoFi,
        [EnumMember] KvFi1,
        [EnumMember] KvFi2,
        [EnumMember] KvFi3,
        [EnumMember] KvFi_1,
        [EnumMember] KvFi_2,
        [EnumMember] KvFi_3,
        [EnumMember] KvGruntovyC,
        [EnumMember] KvGruntovyFi,
        [EnumMember] KvIgu2014C,
        [EnumMember] KvIgu2014Fi,
        [EnumMember] KvLoad1,
        [EnumMember] KvLoad2,
        [EnumMember] KvLoad3,
        [EnumMember] KvShiftC1,
        [EnumMember] KvShiftC2,
        [EnumMember] KvShiftC3,
        [EnumMember] KvShiftFi1,
        [EnumMember] KvShiftFi2,
        [EnumMember] KvShiftFi3,
        [EnumMember] KvShiftResistance1,
        [EnumMember] KvShiftResistanceD1,
        [EnumMember] KvShiftResistanceF1,
        [EnumMember] KvShiftT00251,
        [EnumMember] KvShiftT00252,
        [EnumMember] KvShiftT00253,
        [EnumMember] KvShiftT0025_1,
        [EnumMember] KvShiftT0025_2,
        [EnumMember] KvShiftT0025_3,
        [EnumMember] KvShiftT0051,
        [EnumMember] KvShiftT0052,
        [EnumMember] KvShiftT0053,
        [EnumMember] KvShiftT005_1,
        [EnumMember] KvShiftT005_2,
        [EnumMember] KvShiftT005_3,
        [EnumMember] KvShiftT00751,
        [EnumMember] KvShiftT00752,
        [EnumMember] KvShiftT00753,
        [EnumMember] KvShiftT0075_1,
        [EnumMember] KvShiftT0075_3,
        [EnumMember] KvShiftT011,
        [EnumMember] KvShiftT012,
        [EnumMember] KvShiftT01251,
        [EnumMember] KvShiftT01252,
        [EnumMember] KvShiftT01253,
        [EnumMember] KvShiftT0125_1,
        [EnumMember] KvShiftT0125_3,
        [EnumMember] KvShiftT013,
        [EnumMember] KvShiftT0151,
        [EnumMember] KvShiftT0152,
        [EnumMember] KvShiftT0153,
        [EnumMember] KvShiftT015_1,
        [EnumMember] KvShiftT015_3,
        [EnumMember] KvShiftT01_1,
        [EnumMember] KvShiftT01_3,
        [EnumMember] KvShiftT021,
        [EnumMember] KvShiftT022,
        [EnumMember] KvShiftT023,
        [EnumMember] KvShiftT02_1,
        [EnumMember] KvShiftT02_3,
        [EnumMember] KvShiftT031,
        [EnumMember] KvShiftT032,
        [EnumMember] KvShiftT033,
        [EnumMember] KvShiftT03_1,
        [EnumMember] KvShiftT03_3,
        [EnumMember] KvShiftT051,
        [EnumMember] KvShiftT052,
        [EnumMember] KvShiftT053,
        [EnumMember] KvShiftT05_1,
        [EnumMember] KvShiftT05_3,
        [EnumMember] KvShiftTanFi1,
        [EnumMember] KvShiftTanFi2,
        [EnumMember] KvShiftTanFi3,
        [EnumMember] KvT00251,
        [EnumMember] KvT00252,
        [EnumMember] KvT00253,
        [EnumMember] KvT0051,
        [EnumMember] KvT0052,
        [EnumMember] KvT0053,
        [EnumMember] KvT00751,
        [EnumMember] KvT00752,
        [EnumMember] KvT00753,
        [EnumMember] KvT011,
        [EnumMember] KvT012,
        [EnumMember] KvT01251,
        [EnumMember] KvT01252,
        [EnumMember] KvT01253,
        [EnumMember] KvT013,
        [EnumMember] KvT0151,
        [EnumMember] KvT0152,
        [EnumMember] KvT0153,
        [EnumMember] KvT021,
        [EnumMember] KvT022,
        [EnumMember] KvT023,
        [EnumMember] KvT031,
        [EnumMember] KvT032,
        [EnumMember] KvT033,
        [EnumMember] KvT051,
        [EnumMember] KvT052,
        [EnumMember] KvT053,
        [EnumMember] KvTanFi1,
        [EnumMember] KvTanFi2,
        [EnumMember] KvTanFi3,
        [EnumMember] KvTanFi_1,
        [EnumMember] KvTanFi_2,
        [EnumMember] KvTanFi_3,
        [EnumMember] KvTau0025Result,
        [EnumMember] KvTau005Result,
        [EnumMember] KvTau009Result,
        [EnumMember] Kv_ShiftT0025_2,
        [EnumMember] Kv_ShiftT0025_3,
        [EnumMember] Kv_ShiftT005_2,
        [EnumMember] Kv_ShiftT005_3,
        [EnumMember] Kv_ShiftT0075_2,
        [EnumMember] Kv_ShiftT0075_3,
        [EnumMember] Kv_ShiftT0125_1,
        [EnumMember] Kv_ShiftT0125_2,
        [EnumMember] Kv_ShiftT0125_3,
        [EnumMember] Kv_ShiftT015_1,
        [EnumMember] Kv_ShiftT015_2,
        [EnumMember] Kv_ShiftT015_3,
        [EnumMember] Kv_ShiftT01_2,
        [EnumMember] Kv_ShiftT01_3,
        [EnumMember] Kv_ShiftT02_1,
        [EnumMember] Kv_ShiftT02_2,
        [EnumMember] Kv_ShiftT02_3,
        [EnumMember] Kv_ShiftT03_1,
        [EnumMember] Kv_ShiftT03_2,
        [EnumMember] Kv_ShiftT03_3,
        [EnumMember] Kv_ShiftT05_1,
        [EnumMember] Kv_ShiftT05_2,
        [EnumMember] Kv_ShiftT05_3,
        [EnumMember] KwR,
        [EnumMember] KwRtParam,
        [EnumMember] KwrtFormat,
        [EnumMember] Kzv,
        [EnumMember] KzvAccum1,
        [EnumMember] KzvAccum2,
        [EnumMember] KzvAccum3,
        [EnumMember] KzvC1,
        [EnumMember] KzvC2,
        [EnumMember] KzvC3,
        [EnumMember] KzvC_1,
        [EnumMember] KzvC_2,
        [EnumMember] KzvC_3,
        [EnumMember] KzvDegDev1,
        [EnumMember] KzvDegDev2,
        [EnumMember] KzvDegDev3,
        [EnumMember] KzvEnergoC,
        [EnumMember] KzvEnergoFi,
        [EnumMember] KzvFi1,
        [EnumMember] KzvFi2,
        [EnumMember] KzvFi3,
        [EnumMember] KzvFi_1,
        [EnumMember] KzvFi_2,
        [EnumMember] KzvFi_3,
        [EnumMember] KzvGruntovyC,
        [EnumMember] KzvGruntovyFi,
        [EnumMember] KzvIgu2014C,
        [EnumMember] KzvIgu2014Fi,
        [EnumMember] KzvLoad1,
        [EnumMember] KzvLoad2,
        [EnumMember] KzvLoad3,
        [EnumMember] KzvShiftC1,
        [EnumMember] KzvShiftC2,
        [EnumMember] KzvShiftC3,
        [EnumMember] KzvShiftFi1,
        [EnumMember] KzvShiftFi2,
        [EnumMember] KzvShiftFi3,
        [EnumMember] KzvShiftResistance1,
        [EnumMember] KzvShiftResistanceD1,
        [EnumMember] KzvShiftResistanceF1,
        [EnumMember] KzvShiftT00251,
        [EnumMember] KzvShiftT00252,
        [EnumMember] KzvShiftT00253,
        [EnumMember] KzvShiftT0025_1,
        [EnumMember] KzvShiftT0025_2,
        [EnumMember] KzvShiftT0025_3,
        [EnumMember] KzvShiftT0051,
        [EnumMember] KzvShiftT0052,
        [EnumMember] KzvShiftT0053,
        [EnumMember] KzvShiftT005_1,
        [EnumMember] KzvShiftT005_2,
        [EnumMember] KzvShiftT005_3,
        [EnumMember] KzvShiftT00751,
        [EnumMember] KzvShiftT00752,
        [EnumMember] KzvShiftT00753,
        [EnumMember] KzvShiftT0075_1,
        [EnumMember] KzvShiftT0075_3,
        [EnumMember] KzvShiftT011,
        [EnumMember] KzvShiftT012,
        [EnumMember] KzvShiftT01251,
        [EnumMember] KzvShiftT01252,
        [EnumMember] KzvShiftT01253,
        [EnumMember] KzvShiftT0125_1,
        [EnumMember] KzvShiftT0125_3,
        [EnumMember] KzvShiftT013,
        [EnumMember] KzvShiftT0151,
        [EnumMember] KzvShiftT0152,
        [EnumMember] KzvShiftT0153,
        [EnumMember] KzvShiftT015_1,
        [EnumMember] KzvShiftT015_3,
        [EnumMember] KzvShiftT01_1,
        [EnumMember] KzvShiftT01_3,
        [EnumMember] KzvShiftT021,
        [EnumMember] KzvShiftT022,
        [EnumMember] KzvShiftT023,
        [EnumMember] KzvShiftT02_1,
        [EnumMember] KzvShiftT02_3,
        [EnumMember] KzvShiftT031,
        [EnumMember] KzvShiftT032,
        [EnumMember] KzvShiftT033,
        [EnumMember] KzvShiftT03_1,
        [EnumMember] KzvShiftT03_3,
        [EnumMember] KzvShiftT051,
        [EnumMember] KzvShiftT052,
        [EnumMember] KzvShiftT053,
        [EnumMember] KzvShiftT05_1,
        [EnumMember] KzvShiftT05_3,
        [EnumMember] KzvShiftTanFi1,
        [EnumMember] KzvShiftTanFi2,
        [EnumMember] KzvShiftTanFi3,
        [EnumMember] KzvT00251,
        [EnumMember] KzvT00252,
        [EnumMember] KzvT00253,
        [EnumMember] KzvT0051,
        [EnumMember] KzvT0052,
        [EnumMember] KzvT0053,
        [EnumMember] KzvT00751,
        [EnumMember] KzvT00752,
        [EnumMember] KzvT00753,
        [EnumMember] KzvT011,
        [EnumMember] KzvT012,
        [EnumMember] KzvT01251,
        [EnumMember] KzvT01252,
        [EnumMember] KzvT01253,
        [EnumMember] KzvT013,
        [EnumMember] KzvT0151,
        [EnumMember] KzvT0152,
        [EnumMember] KzvT0153,
        [EnumMember] KzvT021,
        [EnumMember] KzvT022,
        [EnumMember] KzvT023,
        [EnumMember] KzvT031,
        [EnumMember] KzvT032,
        [EnumMember] KzvT033,
        [EnumMember] KzvT051,
        [EnumMember] KzvT052,
        [EnumMember] KzvT053,
        [EnumMember] KzvTanFi1,
        [EnumMember] KzvTanFi2,
        [EnumMember] KzvTanFi3,
        [EnumMember] KzvTanFi_1,
        [EnumMember] KzvTanFi_2,
        [EnumMember] KzvTanFi_3,
        [EnumMember] KzvTau0025Result,
        [EnumMember] KzvTau005Result,
        [EnumMember] KzvTau009Result,
        [EnumMember] Kzv_ShiftT0025_2,
        [EnumMember] Kzv_ShiftT0025_3,
        [EnumMember] Kzv_ShiftT005_2,
        [EnumMember] Kzv_ShiftT005_3,
        [EnumMember] Kzv_ShiftT0075_2,
        [EnumMember] Kzv_ShiftT0075_3,
        [EnumMember] Kzv_ShiftT0125_1,
        [EnumMember] Kzv_ShiftT0125_2,
        [EnumMember] Kzv_ShiftT0125_3,
        [EnumMember] Kzv_ShiftT015_1,
        [EnumMember] Kzv_ShiftT015_2,
        [EnumMember] Kzv_ShiftT015_3,
        [EnumMember] Kzv_ShiftT01_2,
        [EnumMember] Kzv_ShiftT01_3,
        [EnumMember] Kzv_ShiftT02_1,
        [EnumMember] Kzv_ShiftT02_2,
        [EnumMember] Kzv_ShiftT02_3,
        [EnumMember] Kzv_ShiftT03_1,
        [EnumMember] Kzv_ShiftT03_2,
        [EnumMember] Kzv_ShiftT03_3,
        [EnumMember] Kzv_ShiftT05_1,
        [EnumMember] Kzv_ShiftT05_2,
        [EnumMember] Kzv_ShiftT05_3,
        [EnumMember] LAMBDAF,
        [EnumMember] LAMBDATH,
        [EnumMember] Lambda_F,
        [EnumMember] Lambda_Th,
        [EnumMember] LiquidLimit,
        [EnumMember] LiquidLimitWlPercent,
        [EnumMember] LiquidityIndex,
        [EnumMember] LiquidityIndexIlAndRelativeConsistency,
        [EnumMember] LiquidityIndexL2,
        [EnumMember] LiquidityIndexLess2,
        [EnumMember] MAX_DENSITY_DRY_SOIL,
        [EnumMember] MFrozen,
        [EnumMember] MG2,
        [EnumMember] MT,
        [EnumMember] M_k,
        [EnumMember] MacroPorosity,
        [EnumMember] Magnesium,
        [EnumMember] MaxDensity,
        [EnumMember] MaxDryDensity,
        [EnumMember] MaxDrySoilPd,
        [EnumMember] MdA,
        [EnumMember] Mg,
        [EnumMember] MgEqvSum,
        [EnumMember] MgSO4,
        [EnumMember] Mgcl2,
        [EnumMember] Mi,
        [EnumMember] MinPolySeries_2,
        [EnumMember] Miner,
        [EnumMember] ModD,
        [EnumMember] ModDeltaT001,
        [EnumMember] ModDeltaT001Einu,
        [EnumMember] ModDeltaT001EinuHard,
        [EnumMember] ModDeltaT001EinuHardIzm,
        [EnumMember] ModDeltaT001EinuIzm,
        [EnumMember] ModDeltaT001Izm,
        [EnumMember] ModDeltaT005,
        [EnumMember] ModDeltaT005Einu,
        [EnumMember] ModDeltaT005EinuHard,
        [EnumMember] ModDeltaT005EinuHardIzm,
        [EnumMember] ModDeltaT005EinuIzm,
        [EnumMember] ModDeltaT005Izm,
        [EnumMember] ModT001,
        [EnumMember] ModT001Einu,
        [EnumMember] ModT001EinuHard,
        [EnumMember] ModT001EinuHardIzm,
        [EnumMember] ModT001EinuIzm,
        [EnumMember] ModT001Izm,
        [EnumMember] ModT005,
        [EnumMember] ModT005Einu,
        [EnumMember] ModT005EinuHard,
        [EnumMember] ModT005EinuHardIzm,
        [EnumMember] ModT005EinuIzm,
        [EnumMember] ModT005Izm,
        [EnumMember] ModT0075,
        [EnumMember] ModT0075Einu,
        [EnumMember] ModT0075EinuHard,
        [EnumMember] ModT0075EinuHardIzm,
        [EnumMember] ModT0075EinuIzm,
        [EnumMember] ModT0075Izm,
        [EnumMember] ModT015,
        [EnumMember] ModT015Einu,
        [EnumMember] ModT015EinuHard,
        [EnumMember] ModT015EinuHardIzm,
        [EnumMember] ModT015EinuIzm,
        [EnumMember] ModT015Izm,
        [EnumMember] ModulusDeformationFormat,
        [EnumMember] ModulusDeformationSaturatedFormat,
        [EnumMember] Moist,
        [EnumMember] MollicLimitFormat,
        [EnumMember] Mu,
        [EnumMember] Mu_k,
        [EnumMember] N9,
        [EnumMember] NA,
        [EnumMember] NN,
        [EnumMember] NO2,
        [EnumMember] NO3,
        [EnumMember] NO3ByPartialAnalyse,
        [EnumMember] NaCl,
        [EnumMember] NaturalDensityP,
        [EnumMember] NaturalMoisture,
        [EnumMember] NaturalMoistureFormat,
        [EnumMember] NaturalMoistureWPercent,
        [EnumMember] Nc,
        [EnumMember] Nmax,
        [EnumMember] Nn,
        [EnumMember] Nomber,
        [EnumMember] Np,
        [EnumMember] Np1Shift,
        [EnumMember] Np2Shift,
        [EnumMember] Np3Shift,
        [EnumMember] NpAccum1,
        [EnumMember] NpAccum2,
        [EnumMember] NpAccum3,
        [EnumMember] NpC1,
        [EnumMember] NpC2,
        [EnumMember] NpC3,
        [EnumMember] NpC_1,
        [EnumMember] NpC_2,
        [EnumMember] NpC_3,
        [EnumMember] NpDegDev1,
        [EnumMember] NpDegDev2,
        [EnumMember] NpDegDev3,
        [EnumMember] NpEnergoC,
        [EnumMember] NpEnergoFi,
        [EnumMember] NpFi,
        [EnumMember] NpFi1,
        [EnumMember] NpFi2,
        [EnumMember] NpFi3,
        [EnumMember] NpFi_1,
        [EnumMember] NpFi_2,
        [EnumMember] NpFi_3,
        [EnumMember] NpGruntovyC,
        [EnumMember] NpGruntovyFi,
        [EnumMember] NpIgu2014C,
        [EnumMember] NpIgu2014Fi,
        [EnumMember] NpLoad1,
        [EnumMember] NpLoad2,
        [EnumMember] NpLoad3,
        [EnumMember] NpShiftC1,
        [EnumMember] NpShiftC2,
        [EnumMember] NpShiftC3,
        [EnumMember] NpShiftFi1,
        [EnumMember] NpShiftFi2,
        [EnumMember] NpShiftFi3,
        [EnumMember] NpShiftResistance1,
        [EnumMember] NpShiftResistanceD1,
        [EnumMember] NpShiftResistanceF1,
        [EnumMember] NpShiftT00251,
        [EnumMember] NpShiftT00252,
        [EnumMember] NpShiftT00253,
        [EnumMember] NpShiftT0025_1,
        [EnumMember] NpShiftT0025_2,
        [EnumMember] NpShiftT0025_3,
        [EnumMember] NpShiftT0051,
        [EnumMember] NpShiftT0052,
        [EnumMember] NpShiftT0053,
        [EnumMember] NpShiftT005_1,
        [EnumMember] NpShiftT005_2,
        [EnumMember] NpShiftT005_3,
        [EnumMember] NpShiftT00751,
        [EnumMember] NpShiftT00752,
        [EnumMember] NpShiftT00753,
        [EnumMember] NpShiftT0075_1,
        [EnumMember] NpShiftT0075_3,
        [EnumMember] NpShiftT011,
        [EnumMember] NpShiftT012,
        [EnumMember] NpShiftT01251,
        [EnumMember] NpShiftT01252,
        [EnumMember] NpShiftT01253,
        [EnumMember] NpShiftT0125_1,
        [EnumMember] NpShiftT0125_3,
        [EnumMember] NpShiftT013,
        [EnumMember] NpShiftT0151,
        [EnumMember] NpShiftT0152,
        [EnumMember] NpShiftT0153,
        [EnumMember] NpShiftT015_1,
        [EnumMember] NpShiftT015_3,
        [EnumMember] NpShiftT01_1,
        [EnumMember] NpShiftT01_3,
        [EnumMember] NpShiftT021,
        [EnumMember] NpShiftT022,
        [EnumMember] NpShiftT023,
        [EnumMember] NpShiftT02_1,
        [EnumMember] NpShiftT02_3,
        [EnumMember] NpShiftT031,
        [EnumMember] NpShiftT032,
        [EnumMember] NpShiftT033,
        [EnumMember] NpShiftT03_1,
        [EnumMember] NpShiftT03_3,
        [EnumMember] NpShiftT051,
        [EnumMember] NpShiftT052,
        [EnumMember] NpShiftT053,
        [EnumMember] NpShiftT05_1,
        [EnumMember] NpShiftT05_3,
        [EnumMember] NpShiftTanFi1,
        [EnumMember] NpShiftTanFi2,
        [EnumMember] NpShiftTanFi3,
        [EnumMember] NpT00251,
        [EnumMember] NpT00252,
        [EnumMember] NpT00253,
        [EnumMember] NpT0051,
        [EnumMember] NpT0052,
        [EnumMember] NpT0053,
        [EnumMember] NpT00751,
        [EnumMember] NpT00752,
        [EnumMember] NpT00753,
        [EnumMember] NpT011,
        [EnumMember] NpT012,
        [EnumMember] NpT01251,
        [EnumMember] NpT01252,
        [EnumMember] NpT01253,
        [EnumMember] NpT013,
        [EnumMember] NpT0151,
        [EnumMember] NpT0152,
        [EnumMember] NpT0153,
        [EnumMember] NpT021,
        [EnumMember] NpT022,
        [EnumMember] NpT023,
        [EnumMember] NpT031,
        [EnumMember] NpT032,
        [EnumMember] NpT033,
        [EnumMember] NpT051,
        [EnumMember] NpT052,
        [EnumMember] NpT053,
        [EnumMember] NpTanFi1,
        [EnumMember] NpTanFi2,
        [EnumMember] NpTanFi3,
        [EnumMember] NpTanFi_1,
        [EnumMember] NpTanFi_2,
        [EnumMember] NpTanFi_3,
        [EnumMember] NpTau0025Result,
        [EnumMember] NpTau005Result,
        [EnumMember] NpTau009Result,
        [EnumMember] Np_ShiftT0025_2,
        [EnumMember] Np_ShiftT0025_3,
        [EnumMember] Np_ShiftT005_2,
        [EnumMember] Np_ShiftT005_3,
        [EnumMember] Np_ShiftT0075_2,
        [EnumMember] Np_ShiftT0075_3,
        [EnumMember] Np_ShiftT0125_1,
        [EnumMember] Np_ShiftT0125_2,
        [EnumMember] Np_ShiftT0125_3,
        [EnumMember] Np_ShiftT015_1,
        [EnumMember] Np_ShiftT015_2,
        [EnumMember] Np_ShiftT015_3,
        [EnumMember] Np_ShiftT01_2,
        [EnumMember] Np_ShiftT01_3,
        [EnumMember] Np_ShiftT02_1,
        [EnumMember] Np_ShiftT02_2,
        [EnumMember] Np_ShiftT02_3,
        [EnumMember] Np_ShiftT03_1,
        [EnumMember] Np_ShiftT03_2,
        [EnumMember] Np_ShiftT03_3,
        [EnumMember] Np_ShiftT05_1,
        [EnumMember] Np_ShiftT05_2,
        [EnumMember] Np_ShiftT05_3,
        [EnumMember] Nv,
        [EnumMember] NvAccum1,
        [EnumMember] NvAccum2,
        [EnumMember] NvAccum3,
        [EnumMember] NvC1,
        [EnumMember] NvC2,
        [EnumMember] NvC3,
        [EnumMember] NvC_1,
        [EnumMember] NvC_2,
        [EnumMember] NvC_3,
        [EnumMember] NvDegDev1,
        [EnumMember] NvDegDev2,
        [EnumMember] NvDegDev3,
        [EnumMember] NvEnergoC,
        [EnumMember] NvEnergoFi,
        [EnumMember] NvFi1,
        [EnumMember] NvFi2,
        [EnumMember] NvFi3,
        [EnumMember] NvFi_1,
        [EnumMember] NvFi_2,
        [EnumMember] NvFi_3,
        [EnumMember] NvGruntovyC,
        [EnumMember] NvGruntovyFi,
        [EnumMember] NvIgu2014C,
        [EnumMember] NvIgu2014Fi,
        [EnumMember] NvLoad1,
        [EnumMember] NvLoad2,
        [EnumMember] NvLoad3,
        [EnumMember] NvShiftC1,
        [EnumMember] NvShiftC2,
        [EnumMember] NvShiftC3,
        [EnumMember] NvShiftFi1,
        [EnumMember] NvShiftFi2,
        [EnumMember] NvShiftFi3,
        [EnumMember] NvShiftResistance1,
        [EnumMember] NvShiftResistanceD1,
        [EnumMember] NvShiftResistanceF1,
        [EnumMember] NvShiftT00251,
        [EnumMember] NvShiftT00252,
        [EnumMember] NvShiftT00253,
        [EnumMember] NvShiftT0025_1,
        [EnumMember] NvShiftT0025_2,
        [EnumMember] NvShiftT0025_3,
        [EnumMember] NvShiftT0051,
        [EnumMember] NvShiftT0052,
        [EnumMember] NvShiftT0053,
        [EnumMember] NvShiftT005_1,
        [EnumMember] NvShiftT005_2,
        [EnumMember] NvShiftT005_3,
        [EnumMember] NvShiftT00751,
        [EnumMember] NvShiftT00752,
        [EnumMember] NvShiftT00753,
        [EnumMember] NvShiftT0075_1,
        [EnumMember] NvShiftT0075_3,
        [EnumMember] NvShiftT011,
        [EnumMember] NvShiftT012,
        [EnumMember] NvShiftT01251,
        [EnumMember] NvShiftT01252,
        [EnumMember] NvShiftT01253,
        [EnumMember] NvShiftT0125_1,
        [EnumMember] NvShiftT0125_3,
        [EnumMember] NvShiftT013,
        [EnumMember] NvShiftT0151,
        [EnumMember] NvShiftT0152,
        [EnumMember] NvShiftT0153,
        [EnumMember] NvShiftT015_1,
        [EnumMember] NvShiftT015_3,
        [EnumMember] NvShiftT01_1,
        [EnumMember] NvShiftT01_3,
        [EnumMember] NvShiftT021,
        [EnumMember] NvShiftT022,
        [EnumMember] NvShiftT023,
        [EnumMember] NvShiftT02_1,
        [EnumMember] NvShiftT02_3,
        [EnumMember] NvShiftT031,
        [EnumMember] NvShiftT032,
        [EnumMember] NvShiftT033,
        [EnumMember] NvShiftT03_1,
        [EnumMember] NvShiftT03_3,
        [EnumMember] NvShiftT051,
        [EnumMember] NvShiftT052,
        [EnumMember] NvShiftT053,
        [EnumMember] NvShiftT05_1,
        [EnumMember] NvShiftT05_3,
        [EnumMember] NvShiftTanFi1,
        [EnumMember] NvShiftTanFi2,
        [EnumMember] NvShiftTanFi3,
        [EnumMember] NvT00251,
        [EnumMember] NvT00252,
        [EnumMember] NvT00253,
        [EnumMember] NvT0051,
        [EnumMember] NvT0052,
        [EnumMember] NvT0053,
        [EnumMember] NvT00751,
        [EnumMember] NvT00752,
        [EnumMember] NvT00753,
        [EnumMember] NvT011,
        [EnumMember] NvT012,
        [EnumMember] NvT01251,
        [EnumMember] NvT01252,
        [EnumMember] NvT01253,
        [EnumMember] NvT013,
        [EnumMember] NvT0151,
        [EnumMember] NvT0152,
        [EnumMember] NvT0153,
        [EnumMember] NvT021,
        [EnumMember] NvT022,
        [EnumMember] NvT023,
        [EnumMember] NvT031,
        [EnumMember] NvT032,
        [EnumMember] NvT033,
        [EnumMember] NvT051,
        [EnumMember] NvT052,
        [EnumMember] NvT053,
        [EnumMember] NvTanFi1,
        [EnumMember] NvTanFi2,
        [EnumMember] NvTanFi3,
        [EnumMember] NvTanFi_1,
        [EnumMember] NvTanFi_2,
        [EnumMember] NvTanFi_3,
        [EnumMember] NvTau0025Result,
        [EnumMember] NvTau005Result,
        [EnumMember] NvTau009Result,
        [EnumMember] Nv_ShiftT0025_2,
        [EnumMember] Nv_ShiftT0025_3,
        [EnumMember] Nv_ShiftT005_2,
        [EnumMember] Nv_ShiftT005_3,
        [EnumMember] Nv_ShiftT0075_2,
        [EnumMember] Nv_ShiftT0075_3,
        [EnumMember] Nv_ShiftT0125_1,
        [EnumMember] Nv_ShiftT0125_2,
        [EnumMember] Nv_ShiftT0125_3,
        [EnumMember] Nv_ShiftT015_1,
        [EnumMember] Nv_ShiftT015_2,
        [EnumMember] Nv_ShiftT015_3,
        [EnumMember] Nv_ShiftT01_2,
        [EnumMember] Nv_ShiftT01_3,
        [EnumMember] Nv_ShiftT02_1,
        [EnumMember] Nv_ShiftT02_2,
        [EnumMember] Nv_ShiftT02_3,
        [EnumMember] Nv_ShiftT03_1,
        [EnumMember] Nv_ShiftT03_2,
        [EnumMember] Nv_ShiftT03_3,
        [EnumMember] Nv_ShiftT05_1,
        [EnumMember] Nv_ShiftT05_2,
        [EnumMember] Nv_ShiftT05_3,
        [EnumMember] Nzv,
        [EnumMember] NzvAccum1,
        [EnumMember] NzvAccum2,
        [EnumMember] NzvAccum3,
        [EnumMember] NzvC1,
        [EnumMember] NzvC2,
        [EnumMember] NzvC3,
        [EnumMember] NzvC_1,
        [EnumMember] NzvC_2,
        [EnumMember] NzvC_3,
        [EnumMember] NzvDegDev1,
        [EnumMember] NzvDegDev2,
        [EnumMember] NzvDegDev3,
        [EnumMember] NzvEnergoC,
        [EnumMember] NzvEnergoFi,
        [EnumMember] NzvFi1,
        [EnumMember] NzvFi2,
        [EnumMember] NzvFi3,
        [EnumMember] NzvFi_1,
        [EnumMember] NzvFi_2,
        [EnumMember] NzvFi_3,
        [EnumMember] NzvGruntovyC,
        [EnumMember] NzvGruntovyFi,
        [EnumMember] NzvIgu2014C,
        [EnumMember] NzvIgu2014Fi,
        [EnumMember] NzvLoad1,
        [EnumMember] NzvLoad2,
        [EnumMember] NzvLoad3,
        [EnumMember] NzvShiftC1,
        [EnumMember] NzvShiftC2,
        [EnumMember] NzvShiftC3,
        [EnumMember] NzvShiftFi1,
        [EnumMember] NzvShiftFi2,
        [EnumMember] NzvShiftFi3,
        [EnumMember] NzvShiftResistance1,
        [EnumMember] NzvShiftResistanceD1,
        [EnumMember] NzvShiftResistanceF1,
        [EnumMember] NzvShiftT00251,
        [EnumMember] NzvShiftT00252,
        [EnumMember] NzvShiftT00253,
        [EnumMember] NzvShiftT0025_1,
        [EnumMember] NzvShiftT0025_2,
        [EnumMember] NzvShiftT0025_3,
        [EnumMember] NzvShiftT0051,
        [EnumMember] NzvShiftT0052,
        [EnumMember] NzvShiftT0053,
        [EnumMember] NzvShiftT005_1,
        [EnumMember] NzvShiftT005_2,
        [EnumMember] NzvShiftT005_3,
        [EnumMember] NzvShiftT00751,
        [EnumMember] NzvShiftT00752,
        [EnumMember] NzvShiftT00753,
        [EnumMember] NzvShiftT0075_1,
        [EnumMember] NzvShiftT0075_3,
        [EnumMember] NzvShiftT011,
        [EnumMember] NzvShiftT012,
        [EnumMember] NzvShiftT01251,
        [EnumMember] NzvShiftT01252,
        [EnumMember] NzvShiftT01253,
        [EnumMember] NzvShiftT0125_1,
        [EnumMember] NzvShiftT0125_3,
        [EnumMember] NzvShiftT013,
        [EnumMember] NzvShiftT0151,
        [EnumMember] NzvShiftT0152,
        [EnumMember] NzvShiftT0153,
        [EnumMember] NzvShiftT015_1,
        [EnumMember] NzvShiftT015_3,
        [EnumMember] NzvShiftT01_1,
        [EnumMember] NzvShiftT01_3,
        [EnumMember] NzvShiftT021,
        [EnumMember] NzvShiftT022,
        [EnumMember] NzvShiftT023,
        [EnumMember] NzvShiftT02_1,
        [EnumMember] NzvShiftT02_3,
        [EnumMember] NzvShiftT031,
        [EnumMember] NzvShiftT032,
        [EnumMember] NzvShiftT033,
        [EnumMember] NzvShiftT03_1,
        [EnumMember] NzvShiftT03_3,
        [EnumMember] NzvShiftT051,
        [EnumMember] NzvShiftT052,
        [EnumMember] NzvShiftT053,
        [EnumMember] NzvShiftT05_1,
        [EnumMember] NzvShiftT05_3,
        [EnumMember] NzvShiftTanFi1,
        [EnumMember] NzvShiftTanFi2,
        [EnumMember] NzvShiftTanFi3,
        [EnumMember] NzvT00251,
        [EnumMember] NzvT00252,
        [EnumMember] NzvT00253,
        [EnumMember] NzvT0051,
        [EnumMember] NzvT0052,
        [EnumMember] NzvT0053,
        [EnumMember] NzvT00751,
        [EnumMember] NzvT00752,
        [EnumMember] NzvT00753,
        [EnumMember] NzvT011,
        [EnumMember] NzvT012,
        [EnumMember] NzvT01251,
        [EnumMember] NzvT01252,
        [EnumMember] NzvT01253,
        [EnumMember] NzvT013,
        [EnumMember] NzvT0151,
        [EnumMember] NzvT0152,
        [EnumMember] NzvT0153,
        [EnumMember] NzvT021,
        [EnumMember] NzvT022,
        [EnumMember] NzvT023,
        [EnumMember] NzvT031,
        [EnumMember] NzvT032,
        [EnumMember] NzvT033,
        [EnumMember] NzvT051,
        [EnumMember] NzvT052,
        [EnumMember] NzvT053,
        [EnumMember] NzvTanFi1,
        [EnumMember] NzvTanFi2,
        [EnumMember] NzvTanFi3,
        [EnumMember] NzvTanFi_1,
        [EnumMember] NzvTanFi_2,
        [EnumMember] NzvTanFi_3,
        [EnumMember] NzvTau0025Result,
        [EnumMember] NzvTau005Result,
        [EnumMember] NzvTau009Result,
        [EnumMember] Nzv_ShiftT0025_2,
        [EnumMember] Nzv_ShiftT0025_3,
        [EnumMember] Nzv_ShiftT005_2,
        [EnumMember] Nzv_ShiftT005_3,
        [EnumMember] Nzv_ShiftT0075_2,
        [EnumMember] Nzv_ShiftT0075_3,
        [EnumMember] Nzv_ShiftT0125_1,
        [EnumMember] Nzv_ShiftT0125_2,
        [EnumMember] Nzv_ShiftT0125_3,
        [EnumMember] Nzv_ShiftT015_1,
        [EnumMember] Nzv_ShiftT015_2,
        [EnumMember] Nzv_ShiftT015_3,
        [EnumMember] Nzv_ShiftT01_2,
        [EnumMember] Nzv_ShiftT01_3,
        [EnumMember] Nzv_ShiftT02_1,
        [EnumMember] Nzv_ShiftT02_2,
        [EnumMember] Nzv_ShiftT02_3,
        [EnumMember] Nzv_ShiftT03_1,
        [EnumMember] Nzv_ShiftT03_2,
        [EnumMember] Nzv_ShiftT03_3,
        [EnumMember] Nzv_ShiftT05_1,
        [EnumMember] Nzv_ShiftT05_2,
        [EnumMember] Nzv_ShiftT05_3,
        [EnumMember] OPTIMAL_WET,
        [EnumMember] OptWp,
        [EnumMember] OptimalHumidity,
        [EnumMember] OptimalMoisture,
        [EnumMember] OrganicMatter,
        [EnumMember] P1_Snd_Exp_Vl,
        [EnumMember] P2_Vr,
        [EnumMember] P3,
        [EnumMember] PCu,
        [EnumMember] PD,
        [EnumMember] PH,
        [EnumMember] PHI2,
        [EnumMember] PHI2_KV,
        [EnumMember] PHI2_KZV,
        [EnumMember] PHI2_NP,
        [EnumMember] PHI2_NV,
        [EnumMember] PHI2_NZV,
        [EnumMember] PHI3,
        [EnumMember] PHI3_KV,
        [EnumMember] PHI3_KZV,
        [EnumMember] PHI3_NP,
        [EnumMember] PHI3_NV,
        [EnumMember] PHI3_NZV,
        [EnumMember] PMAX,
        [EnumMember] PMIN,
        [EnumMember] PMaxPrecise,
        [EnumMember] PMinPrecise,
        [EnumMember] PO,
        [EnumMember] POrPCa,
        [EnumMember] PParam,
        [EnumMember] PS,
        [EnumMember] PSAT,
        [EnumMember] PSIG_PR,
        [EnumMember] PSL,
        [EnumMember] PSigPr,
        [EnumMember] PThaw,
        [EnumMember] ParticleDensityPs,
        [EnumMember] Pd0,
        [EnumMember] PdMaxCalcRes,
        [EnumMember] PdMaxParam,
        [EnumMember] PdMinCalcRes,
        [EnumMember] PdMinParam,
        [EnumMember] PdSigma101,
        [EnumMember] PdSigma102,
        [EnumMember] PdSigma103,
        [EnumMember] PdSigma104,
        [EnumMember] PdSigma105,
        [EnumMember] PdSigma201,
        [EnumMember] PdSigma202,
        [EnumMember] PdSigma203,
        [EnumMember] PdSigma204,
        [EnumMember] PdSigma205,
        [EnumMember] PdSigma301,
        [EnumMember] PdSigma302,
        [EnumMember] PdSigma303,
        [EnumMember] PdSigma304,
        [EnumMember] PdSigma305,
        [EnumMember] PdThaw,
        [EnumMember] Pdf,
        [EnumMember] Pdmin,
        [EnumMember] Pesl,
        [EnumMember] Pf,
        [EnumMember] Phi,
        [EnumMember] PiFrozen,
        [EnumMember] PlasticLimit,
        [EnumMember] Plasticity,
        [EnumMember] PlasticityIndex,
        [EnumMember] PlasticityIndexFormat,
        [EnumMember] PlasticityIndexIp,
        [EnumMember] PlasticityLimitWpPercent,
        [EnumMember] Pm,
        [EnumMember] PmParam,
        [EnumMember] PmaxParam,
        [EnumMember] PminParam,
        [EnumMember] Pn1Shift,
        [EnumMember] Pn2Shift,
        [EnumMember] Pn3Shift,
        [EnumMember] Por,
        [EnumMember] PoreRatio,
        [EnumMember] PoreRatio_f,
        [EnumMember] PoresRatio,
        [EnumMember] Porosity,
        [EnumMember] Porosity1,
        [EnumMember] PorosityCoeffFrozen,
        [EnumMember] PorosityFormat,
        [EnumMember] PorosityFrozen,
        [EnumMember] Pr,
        [EnumMember] PrFrozen,
        [EnumMember] PressMod,
        [EnumMember] PressReserveHi,
        [EnumMember] PressReserveLo,
        [EnumMember] PressureMaxFormat,
        [EnumMember] PressureMinFormat,
        [EnumMember] PropWadm090,
        [EnumMember] PropWadm093,
        [EnumMember] PropWadm095,
        [EnumMember] PropWadm096,
        [EnumMember] PropWadm098,
        [EnumMember] PropWadm100,
        [EnumMember] PsOrPsCa,
        [EnumMember] PsSigNy,
        [EnumMember] PsSigNyExp,
        [EnumMember] PsSigNyH,
        [EnumMember] PsSigNyL,
        [EnumMember] PsSigNyLess2,
        [EnumMember] PsSigNyMore2,
        [EnumMember] PsSigNyP,
        [EnumMember] Ps_WH,
        [EnumMember] Psb,
        [EnumMember] PsigPr,
        [EnumMember] PsigPrCompr,
        [EnumMember] Psigma,
        [EnumMember] PsigmaPr,
        [EnumMember] Psk,
        [EnumMember] Psl,
        [EnumMember] PswId,
        [EnumMember] PtotFrozen,
        [EnumMember] Q,
        [EnumMember] Q0,
        [EnumMember] Q0p,
        [EnumMember] Qc0,
        [EnumMember] Qc0p,
        [EnumMember] Qp,
        [EnumMember] RC,
        [EnumMember] RCW,
        [EnumMember] RParam,
        [EnumMember] Raf2,
        [EnumMember] Raf3,
        [EnumMember] Raf4,
        [EnumMember] Raf_FiScD_T,
        [EnumMember] Raf_FiSmD_T,
        [EnumMember] Raf_FiSsD_T,
        [EnumMember] RcParam,
        [EnumMember] RcS,
        [EnumMember] Rcf,
        [EnumMember] Rcsw,
        [EnumMember] Rcw,
        [EnumMember] RcwParam,
        [EnumMember] Rd,
        [EnumMember] Rd_ng,
        [EnumMember] RelativeCompactibilityFrozen,
        [EnumMember] RelativeDeformOfThaw,
        [EnumMember] RelativeDeformationSwellingCoefNss,
        [EnumMember] RelativeDeformationSwellingCoefPpbb,
        [EnumMember] RelativeSubsidence,
        [EnumMember] RequiredDryDensity,
        [EnumMember] RequiredMaxDryDensity,
        [EnumMember] RequiredMinDryDensity,
        [EnumMember] Rf,
        [EnumMember] Rg,
        [EnumMember] Ro,
        [EnumMember] RoS,
        [EnumMember] Ro_zd,
        [EnumMember] RolllingLimitFormat,
        [EnumMember] Rosk,
        [EnumMember] Rs,
        [EnumMember] RsbParam,
        [EnumMember] Rsoil,
        [EnumMember] RwParam,
        [EnumMember] S,
        [EnumMember] SALINITY_CONDUCT,
        [EnumMember] SALINIZATION,
        [EnumMember] SFrozen,
        [EnumMember] SIG_PR,
        [EnumMember] SO4,
        [EnumMember] SO42,
        [EnumMember] SR,
        [EnumMember] Sald,
        [EnumMember] SaltFrostRc,
        [EnumMember] SaltFrostRf,
        [EnumMember] SaltFrostRs,
        [EnumMember] SaltFrozenEph,
        [EnumMember] Salts,
        [EnumMember] SampleSaturatedCohesionFormat,
        [EnumMember] SampleSaturatedShiftFormat,
        [EnumMember] SamplingDate,
        [EnumMember] ShearingResistanceIntegrity1,
        [EnumMember] ShearingResistanceIntegrity2,
        [EnumMember] ShellCount,
        [EnumMember] Shift0C,
        [EnumMember] Shift0Fi,
        [EnumMember] ShiftC,
        [EnumMember] ShiftC1Kp,
        [EnumMember] ShiftC1Kv,
        [EnumMember] ShiftC1Kzv,
        [EnumMember] ShiftC1Np,
        [EnumMember] ShiftC1Nv,
        [EnumMember] ShiftC1Nzv,
        [EnumMember] ShiftC2Kp,
        [EnumMember] ShiftC2Kv,
        [EnumMember] ShiftC2Kzv,
        [EnumMember] ShiftC2Np,
        [EnumMember] ShiftC2Nv,
        [EnumMember] ShiftC2Nzv,
        [EnumMember] ShiftC3Kp,
        [EnumMember] ShiftC3Kv,
        [EnumMember] ShiftC3Kzv,
        [EnumMember] ShiftC3Np,
        [EnumMember] ShiftC3Nv,
        [EnumMember] ShiftC3Nzv,
        [EnumMember] ShiftC_NZv1,
        [EnumMember] ShiftC_NZv2,
        [EnumMember] ShiftC_NZv3,
        [EnumMember] ShiftF1Kp,
        [EnumMember] ShiftF1Kv,
        [EnumMember] ShiftF1Kzv,
        [EnumMember] ShiftF1Np,
        [EnumMember] ShiftF1Nv,
        [EnumMember] ShiftF1Nzv,
        [EnumMember] ShiftF2Kp,
        [EnumMember] ShiftF2Kv,
        [EnumMember] ShiftF2Kzv,
        [EnumMember] ShiftF2Np,
        [EnumMember] ShiftF2Nv,
        [EnumMember] ShiftF2Nzv,
        [EnumMember] ShiftF3Kp,
        [EnumMember] ShiftF3Kv,
        [EnumMember] ShiftF3Kzv,
        [EnumMember] ShiftF3Np,
        [EnumMember] ShiftF3Nv,
        [EnumMember] ShiftF3Nzv,
        [EnumMember] ShiftFi,
        [EnumMember] ShiftFi_NZv1,
        [EnumMember] ShiftFi_NZv2,
        [EnumMember] ShiftFi_NZv3,
        [EnumMember] ShiftMaxCKp,
        [EnumMember] ShiftMaxCKv,
        [EnumMember] ShiftMaxCKzv,
        [EnumMember] ShiftMaxCNp,
        [EnumMember] ShiftMaxCNv,
        [EnumMember] ShiftMaxCNzv,
        [EnumMember] ShiftMaxFiKp,
        [EnumMember] ShiftMaxFiKv,
        [EnumMember] ShiftMaxFiKzv,
        [EnumMember] ShiftMaxFiNp,
        [EnumMember] ShiftMaxFiNv,
        [EnumMember] ShiftMaxFiNzv,
        [EnumMember] ShiftMaxTanFiKP,
        [EnumMember] ShiftMaxTanFiKV,
        [EnumMember] ShiftMaxTanFiKZV,
        [EnumMember] ShiftMaxTanFiNP,
        [EnumMember] ShiftMaxTanFiNV,
        [EnumMember] ShiftMaxTanFiNZV,
        [EnumMember] ShiftParam1Result,
        [EnumMember] ShiftParam2Result,
        [EnumMember] ShiftParamsDependency,
        [EnumMember] ShiftPeekCKp,
        [EnumMember] ShiftPeekCKv,
        [EnumMember] ShiftPeekCKzv,
        [EnumMember] ShiftPeekCNp,
        [EnumMember] ShiftPeekCNv,
        [EnumMember] ShiftPeekCNzv,
        [EnumMember] ShiftPeekFiKp,
        [EnumMember] ShiftPeekFiKv,
        [EnumMember] ShiftPeekFiKzv,
        [EnumMember] ShiftPeekFiNp,
        [EnumMember] ShiftPeekFiNv,
        [EnumMember] ShiftPeekFiNzv,
        [EnumMember] ShiftPeekTanFiKP,
        [EnumMember] ShiftPeekTanFiKV,
        [EnumMember] ShiftPeekTanFiKZV,
        [EnumMember] ShiftPeekTanFiNP,
        [EnumMember] ShiftPeekTanFiNV,
        [EnumMember] ShiftPeekTanFiNZV,
        [EnumMember] ShiftResidualCKp,
        [EnumMember] ShiftResidualCKv,
        [EnumMember] ShiftResidualCKzv,
        [EnumMember] ShiftResidualCNp,
        [EnumMember] ShiftResidualCNv,
        [EnumMember] ShiftResidualCNzv,
        [EnumMember] ShiftResidualFiKp,
        [EnumMember] ShiftResidualFiKv,
        [EnumMember] ShiftResidualFiKzv,
        [EnumMember] ShiftResidualFiNp,
        [EnumMember] ShiftResidualFiNv,
        [EnumMember] ShiftResidualFiNzv,
        [EnumMember] ShiftResidualTanFiKP,
        [EnumMember] ShiftResidualTanFiKV,
        [EnumMember] ShiftResidualTanFiKZV,
        [EnumMember] ShiftResidualTanFiNP,
        [EnumMember] ShiftResidualTanFiNV,
        [EnumMember] ShiftResidualTanFiNZV,
        [EnumMember] ShiftTanF1Kp,
        [EnumMember] ShiftTanF1Kv,
        [EnumMember] ShiftTanF1Kzv,
        [EnumMember] ShiftTanF1Np,
        [EnumMember] ShiftTanF1Nv,
        [EnumMember] ShiftTanF1Nzv,
        [EnumMember] ShiftTanF2Kp,
        [EnumMember] ShiftTanF2Kv,
        [EnumMember] ShiftTanF2Kzv,
        [EnumMember] ShiftTanF2Np,
        [EnumMember] ShiftTanF2Nv,
        [EnumMember] ShiftTanF2Nzv,
        [EnumMember] ShiftTanF3Kp,
        [EnumMember] ShiftTanF3Kv,
        [EnumMember] ShiftTanF3Kzv,
        [EnumMember] ShiftTanF3Np,
        [EnumMember] ShiftTanF3Nv,
        [EnumMember] ShiftTanF3Nzv,
        [EnumMember] ShiftTanFi,
        [EnumMember] ShiftTanFi_NZv1,
        [EnumMember] ShiftTanFi_NZv2,
        [EnumMember] ShiftTanFi_NZv3,
        [EnumMember] ShiftTau,
        [EnumMember] Shift_C,
        [EnumMember] Shift_Fi,
        [EnumMember] Shift_H_MinPolySeries,
        [EnumMember] Shift_T,
        [EnumMember] Shift_V_MinPolySeries,
        [EnumMember] Shift_tan_Fi,
        [EnumMember] Shrink_Dd,
        [EnumMember] Shrink_Dh,
        [EnumMember] Shrink_Dv,
        [EnumMember] Shrink_Wp,
        [EnumMember] SigPr,
        [EnumMember] SigPrCompr,
        [EnumMember] Sigma,
        [EnumMember] SigmaKdFirst,
        [EnumMember] SigmaKdLast,
        [EnumMember] SigmaKnFirst,
        [EnumMember] SigmaKnLast,
        [EnumMember] SigmaNStart,
        [EnumMember] SigmaPr,
        [EnumMember] Sigma_ThTer,
        [EnumMember] Sigma_f,
        [EnumMember] Sm,
        [EnumMember] Smoothkp,
        [EnumMember] Smoothkv,
        [EnumMember] Smoothkzv,
        [EnumMember] Smoothnp,
        [EnumMember] Smoothnv,
        [EnumMember] Smoothnzv,
        [EnumMember] SnipC,
        [EnumMember] SnipFi,
        [EnumMember] So4,
        [EnumMember] So4ByPartialAnalyse,
        [EnumMember] So4MgEqv,
        [EnumMember] SoilA,
        [EnumMember] SoilC1hn,
        [EnumMember] SoilC1hn_2,
        [EnumMember] SoilC1hn_3,
        [EnumMember] SoilC1hn_4,
        [EnumMember] SoilC1hn_6,
        [EnumMember] SoilC1hne,
        [EnumMember] SoilC1hnp,
        [EnumMember] SoilC1hnp_2,
        [EnumMember] SoilC1hnp_3,
        [EnumMember] SoilC1hnp_4,
        [EnumMember] SoilC1hnw,
        [EnumMember] SoilC1hnw_2,
        [EnumMember] SoilC1hnw_3,
        [EnumMember] SoilC1hnw_5,
        [EnumMember] SoilC2hn,
        [EnumMember] SoilC2hn_2,
        [EnumMember] SoilC2hne,
        [EnumMember] SoilC2hnp,
        [EnumMember] SoilC2hnw,
        [EnumMember] SoilC3hn,
        [EnumMember] SoilC3hn_2,
        [EnumMember] SoilC3hne,
        [EnumMember] SoilC3hnp,
        [EnumMember] SoilC3hnw,
        [EnumMember] SoilCP,
        [EnumMember] SoilCa,
        [EnumMember] SoilCaCO3,
        [EnumMember] SoilCb,
        [EnumMember] SoilCbn,
        [EnumMember] SoilCf,
        [EnumMember] SoilCf1hn,
        [EnumMember] SoilCfs,
        [EnumMember] SoilChemAni,
        [EnumMember] SoilChemCa,
        [EnumMember] SoilChemCl,
        [EnumMember] SoilChemCo3,
        [EnumMember] SoilChemFe,
        [EnumMember] SoilChemHCO3,
        [EnumMember] SoilChemInon,
        [EnumMember] SoilChemK,
        [EnumMember] SoilChemKat,
        [EnumMember] SoilChemMg,
        [EnumMember] SoilChemNO3,
        [EnumMember] SoilChemNa,
        [EnumMember] SoilChemNak,
        [EnumMember] SoilChemPH,
        [EnumMember] SoilChemSO4,
        [EnumMember] SoilCos,
        [EnumMember] SoilCosf,
        [EnumMember] SoilCps,
        [EnumMember] SoilCrs,
        [EnumMember] SoilCrw,
        [EnumMember] SoilCth,
        [EnumMember] SoilCu,
        [EnumMember] SoilCve,
        [EnumMember] SoilCvt,
        [EnumMember] SoilDC,
        [EnumMember] SoilDCkd,
        [EnumMember] SoilDCn1,
        [EnumMember] SoilDCn2,
        [EnumMember] SoilDCnn,
        [EnumMember] SoilDE,
        [EnumMember] SoilDFkd,
        [EnumMember] SoilDFn1,
        [EnumMember] SoilDFn2,
        [EnumMember] SoilDFnn,
        [EnumMember] SoilDK1,
        [EnumMember] SoilDK2,
        [EnumMember] SoilDKe,
        [EnumMember] SoilDKf,
        [EnumMember] SoilDKl,
        [EnumMember] SoilDKro,
        [EnumMember] SoilDMt,
        [EnumMember] SoilDP1,
        [EnumMember] SoilDP2,
        [EnumMember] SoilDas,
        [EnumMember] SoilDdelta,
        [EnumMember] SoilDp,
        [EnumMember] SoilDsal,
        [EnumMember] SoilE,
        [EnumMember] SoilEf,
        [EnumMember] SoilEfrozen,
        [EnumMember] SoilEk,
        [EnumMember] SoilEkw,
        [EnumMember] SoilEp1p2,
        [EnumMember] SoilEr,
        [EnumMember] SoilEth,
        [EnumMember] SoilEy,
        [EnumMember] SoilEyw,
        [EnumMember] SoilF1hn,
        [EnumMember] SoilF1hn_2,
        [EnumMember] SoilF1hn_3,
        [EnumMember] SoilF1hn_4,
        [EnumMember] SoilF1hn_6,
        [EnumMember] SoilF1hne,
        [EnumMember] SoilF1hnp,
        [EnumMember] SoilF1hnp_2,
        [EnumMember] SoilF1hnp_3,
        [EnumMember] SoilF1hnp_4,
        [EnumMember] SoilF1hnw,
        [EnumMember] SoilF1hnw_2,
        [EnumMember] SoilF1hnw_3,
        [EnumMember] SoilF1hnw_5,
        [EnumMember] SoilF2hn,
        [EnumMember] SoilF2hn_2,
        [EnumMember] SoilF2hne,
        [EnumMember] SoilF2hnp,
        [EnumMember] SoilF2hnw,
        [EnumMember] SoilF3hn,
        [EnumMember] SoilF3hn_2,
        [EnumMember] SoilF3hne,
        [EnumMember] SoilF3hnp,
        [EnumMember] SoilF3hnw,
        [EnumMember] SoilFc,
        [EnumMember] SoilFhimk,
        [EnumMember] SoilG,
        [EnumMember] SoilGS2,
        [EnumMember] SoilGa0,
        [EnumMember] SoilGa1,
        [EnumMember] SoilGa10,
        [EnumMember] SoilGa11,
        [EnumMember] SoilGa12,
        [EnumMember] SoilGa13,
        [EnumMember] SoilGa14,
        [EnumMember] SoilGa15,
        [EnumMember] SoilGa16,
        [EnumMember] SoilGa17,
        [EnumMember] SoilGa18,
        [EnumMember] SoilGa19,
        [EnumMember] SoilGa2,
        [EnumMember] SoilGa20,
        [EnumMember] SoilGa21,
        [EnumMember] SoilGa22,
        [EnumMember] SoilGa23,
        [EnumMember] SoilGa24,
        [EnumMember] SoilGa25,
        [EnumMember] SoilGa26,
        [EnumMember] SoilGa27,
        [EnumMember] SoilGa28,
        [EnumMember] SoilGa29,
        [EnumMember] SoilGa3,
        [EnumMember] SoilGa30,
        [EnumMember] SoilGa31,
        [EnumMember] SoilGa32,
        [EnumMember] SoilGa33,
        [EnumMember] SoilGa34,
        [EnumMember] SoilGa4,
        [EnumMember] SoilGa5,
        [EnumMember] SoilGa6,
        [EnumMember] SoilGa7,
        [EnumMember] SoilGa8,
        [EnumMember] SoilGa9,
        [EnumMember] SoilGumus,
        [EnumMember] SoilGyps,
        [EnumMember] SoilHdelta,
        [EnumMember] SoilIGEAge,
        [EnumMember] SoilIGEFL,
        [EnumMember] SoilIGEGenesis,
        [EnumMember] SoilIGEocr,
        [EnumMember] SoilIGEst,
        [EnumMember] SoilIGEstop,
        [EnumMember] SoilIi,
        [EnumMember] SoilIic,
        [EnumMember] SoilIl,
        [EnumMember] SoilIlsat,
        [EnumMember] SoilImk,
        [EnumMember] SoilIr,
        [EnumMember] SoilItot,
        [EnumMember] SoilJ,
        [EnumMember] SoilK,
        [EnumMember] SoilKwr,
        [EnumMember] SoilLf,
        [EnumMember] SoilLth,
        [EnumMember] SoilLv,
        [EnumMember] SoilM,
        [EnumMember] SoilMk,
        [EnumMember] SoilMkw,
        [EnumMember] SoilNaturalIl2,
        [EnumMember] SoilNaturalW,
        [EnumMember] SoilNaturalWl,
        [EnumMember] SoilNaturalWw,
        [EnumMember] SoilNth,
        [EnumMember] SoilOek,
        [EnumMember] SoilOekw,
        [EnumMember] SoilOmk,
        [EnumMember] SoilOmkw,
        [EnumMember] SoilPhysIp,
        [EnumMember] SoilPhysRo,
        [EnumMember] SoilPhysW,
        [EnumMember] SoilPorosity,
        [EnumMember] SoilProbeKpShiftC,
        [EnumMember] SoilProbeKpShiftFi,
        [EnumMember] SoilProbeKpShiftTangentFi,
        [EnumMember] SoilProbeKvShiftC,
        [EnumMember] SoilProbeKvShiftFi,
        [EnumMember] SoilProbeKvShiftTangentFi,
        [EnumMember] SoilProbeKzvShiftC,
        [EnumMember] SoilProbeKzvShiftFi,
        [EnumMember] SoilProbeKzvShiftTangentFi,
        [EnumMember] SoilProbeNpShiftC,
        [EnumMember] SoilProbeNpShiftFi,
        [EnumMember] SoilProbeNpShiftTangentFi,
        [EnumMember] SoilProbeNvShiftC,
        [EnumMember] SoilProbeNvShiftFi,
        [EnumMember] SoilProbeNvShiftTangentFi,
        [EnumMember] SoilProbeNzvShiftC,
        [EnumMember] SoilProbeNzvShiftFi,
        [EnumMember] SoilProbeNzvShiftTangentFi,
        [EnumMember] SoilPsl,
        [EnumMember] SoilPsl05,
        [EnumMember] SoilPsw,
        [EnumMember] SoilQsr,
        [EnumMember] SoilRafb,
        [EnumMember] SoilRafm,
        [EnumMember] SoilRafs,
        [EnumMember] SoilRafw,
        [EnumMember] SoilReo,
        [EnumMember] SoilRod,
        [EnumMember] SoilRodf,
        [EnumMember] SoilRodmax,
        [EnumMember] SoilRodmax10,
        [EnumMember] SoilRodth,
        [EnumMember] SoilRof,
        [EnumMember] SoilRom,
        [EnumMember] SoilRos,
        [EnumMember] SoilRosat,
        [EnumMember] SoilRoth,
        [EnumMember] SoilRsh,
        [EnumMember] SoilSig1,
        [EnumMember] SoilSig11,
        [EnumMember] SoilSig12,
        [EnumMember] SoilSig13,
        [EnumMember] SoilSig14,
        [EnumMember] SoilSig15,
        [EnumMember] SoilSig21,
        [EnumMember] SoilSig22,
        [EnumMember] SoilSig23,
        [EnumMember] SoilSig24,
        [EnumMember] SoilSig25,
        [EnumMember] SoilSig31,
        [EnumMember] SoilSig32,
        [EnumMember] SoilSig33,
        [EnumMember] SoilSig34,
        [EnumMember] SoilSig35,
        [EnumMember] SoilSof,
        [EnumMember] SoilSofcaco3,
        [EnumMember] SoilSofcamgco3,
        [EnumMember] SoilSr,
        [EnumMember] SoilSrf,
        [EnumMember] SoilSrth,
        [EnumMember] SoilT,
        [EnumMember] SoilTab1,
        [EnumMember] SoilTau,
        [EnumMember] SoilTau025hn,
        [EnumMember] SoilTau025hnp,
        [EnumMember] SoilTau025hnw,
        [EnumMember] SoilTau025kn,
        [EnumMember] SoilTau025knp,
        [EnumMember] SoilTau025knw,
        [EnumMember] SoilTau025nn,
        [EnumMember] SoilTau025nnw,
        [EnumMember] SoilTau025np,
        [EnumMember] SoilTau025nv,
        [EnumMember] SoilTau025nvp,
        [EnumMember] SoilTau025nvw,
        [EnumMember] SoilTau025nz,
        [EnumMember] SoilTau025nzp,
        [EnumMember] SoilTau025nzw,
        [EnumMember] SoilTau025z,
        [EnumMember] SoilTau025zp,
        [EnumMember] SoilTau025zw,
        [EnumMember] SoilTau05hn,
        [EnumMember] SoilTau05hnp,
        [EnumMember] SoilTau05hnw,
        [EnumMember] SoilTau05kn,
        [EnumMember] SoilTau05knp,
        [EnumMember] SoilTau05knw,
        [EnumMember] SoilTau05nn,
        [EnumMember] SoilTau05nnw,
        [EnumMember] SoilTau05np,
        [EnumMember] SoilTau05nv,
        [EnumMember] SoilTau05nvp,
        [EnumMember] SoilTau05nvw,
        [EnumMember] SoilTau05nz,
        [EnumMember] SoilTau05nzp,
        [EnumMember] SoilTau05nzw,
        [EnumMember] SoilTau05z,
        [EnumMember] SoilTau05zp,
        [EnumMember] SoilTau05zw,
        [EnumMember] SoilTau075hn,
        [EnumMember] SoilTau075hnp,
        [EnumMember] SoilTau075hnw,
        [EnumMember] SoilTau075kn,
        [EnumMember] SoilTau075knp,
        [EnumMember] SoilTau075knw,
        [EnumMember] SoilTau075nn,
        [EnumMember] SoilTau075nnw,
        [EnumMember] SoilTau075np,
        [EnumMember] SoilTau075nv,
        [EnumMember] SoilTau075nvp,
        [EnumMember] SoilTau075nvw,
        [EnumMember] SoilTau075nz,
        [EnumMember] SoilTau075nzp,
        [EnumMember] SoilTau075nzw,
        [EnumMember] SoilTau075z,
        [EnumMember] SoilTau075zp,
        [EnumMember] SoilTau075zw,
        [EnumMember] SoilTau125hn,
        [EnumMember] SoilTau125hnp,
        [EnumMember] SoilTau125hnw,
        [EnumMember] SoilTau125kn,
        [EnumMember] SoilTau125knp,
        [EnumMember] SoilTau125knw,
        [EnumMember] SoilTau125nn,
        [EnumMember] SoilTau125nnw,
        [EnumMember] SoilTau125np,
        [EnumMember] SoilTau125nv,
        [EnumMember] SoilTau125nvp,
        [EnumMember] SoilTau125nvw,
        [EnumMember] SoilTau125nz,
        [EnumMember] SoilTau125nzp,
        [EnumMember] SoilTau125nzw,
        [EnumMember] SoilTau125z,
        [EnumMember] SoilTau125zp,
        [EnumMember] SoilTau125zw,
        [EnumMember] SoilTau15hn,
        [EnumMember] SoilTau15hnp,
        [EnumMember] SoilTau15hnw,
        [EnumMember] SoilTau15kn,
        [EnumMember] SoilTau15knp,
        [EnumMember] SoilTau15knw,
        [EnumMember] SoilTau15nn,
        [EnumMember] SoilTau15nnw,
        [EnumMember] SoilTau15np,
        [EnumMember] SoilTau15nv,
        [EnumMember] SoilTau15nvp,
        [EnumMember] SoilTau15nvw,
        [EnumMember] SoilTau15nz,
        [EnumMember] SoilTau15nzp,
        [EnumMember] SoilTau15nzw,
        [EnumMember] SoilTau15z,
        [EnumMember] SoilTau15zp,
        [EnumMember] SoilTau15zw,
        [EnumMember] SoilTau1hn,
        [EnumMember] SoilTau1hnp,
        [EnumMember] SoilTau1hnw,
        [EnumMember] SoilTau1kn,
        [EnumMember] SoilTau1knp,
        [EnumMember] SoilTau1knw,
        [EnumMember] SoilTau1nn,
        [EnumMember] SoilTau1nnw,
        [EnumMember] SoilTau1np,
        [EnumMember] SoilTau1nv,
        [EnumMember] SoilTau1nvp,
        [EnumMember] SoilTau1nvw,
        [EnumMember] SoilTau1nz,
        [EnumMember] SoilTau1nzp,
        [EnumMember] SoilTau1nzw,
        [EnumMember] SoilTau1z,
        [EnumMember] SoilTau1zp,
        [EnumMember] SoilTau1zw,
        [EnumMember] SoilTau2hn,
        [EnumMember] SoilTau2hnp,
        [EnumMember] SoilTau2hnw,
        [EnumMember] SoilTau2kn,
        [EnumMember] SoilTau2knp,
        [EnumMember] SoilTau2knw,
        [EnumMember] SoilTau2nn,
        [EnumMember] SoilTau2nnw,
        [EnumMember] SoilTau2np,
        [EnumMember] SoilTau2nv,
        [EnumMember] SoilTau2nvp,
        [EnumMember] SoilTau2nvw,
        [EnumMember] SoilTau2nz,
        [EnumMember] SoilTau2nzp,
        [EnumMember] SoilTau2nzw,
        [EnumMember] SoilTau2z,
        [EnumMember] SoilTau2zp,
        [EnumMember] SoilTau2zw,
        [EnumMember] SoilTau3hn,
        [EnumMember] SoilTau3hnp,
        [EnumMember] SoilTau3hnw,
        [EnumMember] SoilTau3kn,
        [EnumMember] SoilTau3knp,
        [EnumMember] SoilTau3knw,
        [EnumMember] SoilTau3nn,
        [EnumMember] SoilTau3nnw,
        [EnumMember] SoilTau3np,
        [EnumMember] SoilTau3nv,
        [EnumMember] SoilTau3nvp,
        [EnumMember] SoilTau3nvw,
        [EnumMember] SoilTau3nz,
        [EnumMember] SoilTau3nzp,
        [EnumMember] SoilTau3nzw,
        [EnumMember] SoilTau3z,
        [EnumMember] SoilTau3zp,
        [EnumMember] SoilTau3zw,
        [EnumMember] SoilTau5hn,
        [EnumMember] SoilTau5hnp,
        [EnumMember] SoilTau5hnw,
        [EnumMember] SoilTau5kn,
        [EnumMember] SoilTau5knp,
        [EnumMember] SoilTau5knw,
        [EnumMember] SoilTau5nn,
        [EnumMember] SoilTau5nnw,
        [EnumMember] SoilTau5np,
        [EnumMember] SoilTau5nv,
        [EnumMember] SoilTau5nvp,
        [EnumMember] SoilTau5nvw,
        [EnumMember] SoilTau5nz,
        [EnumMember] SoilTau5nzp,
        [EnumMember] SoilTau5nzw,
        [EnumMember] SoilTau5z,
        [EnumMember] SoilTau5zp,
        [EnumMember] SoilTau5zw,
        [EnumMember] SoilTbf,
        [EnumMember] SoilTgf1hn,
        [EnumMember] SoilTgf1hn_2,
        [EnumMember] SoilTgf1hn_3,
        [EnumMember] SoilTgf1hn_5,
        [EnumMember] SoilTgf1hnp,
        [EnumMember] SoilTgf1hnp_2,
        [EnumMember] SoilTgf1hnp_4,
        [EnumMember] SoilTgf1hnp_6,
        [EnumMember] SoilTgf1hnw,
        [EnumMember] SoilTgf1hnw_2,
        [EnumMember] SoilTgf1hnw_4,
        [EnumMember] SoilTgf1hnw_6,
        [EnumMember] SoilTgf2hn,
        [EnumMember] SoilTgf2hnp,
        [EnumMember] SoilTgf2hnw,
        [EnumMember] SoilTgf3hn,
        [EnumMember] SoilTgf3hnp,
        [EnumMember] SoilTgf3hnw,
        [EnumMember] SoilVdelta,
        [EnumMember] SoilViu,
        [EnumMember] SoilViv,
        [EnumMember] SoilWadm0,
        [EnumMember] SoilWadm1,
        [EnumMember] SoilWadm2,
        [EnumMember] SoilWadm3,
        [EnumMember] SoilWadm4,
        [EnumMember] SoilWadm5,
        [EnumMember] SoilWh,
        [EnumMember] SoilWi,
        [EnumMember] SoilWic,
        [EnumMember] SoilWightMassFraction,
        [EnumMember] SoilWightSpecificWight0001To0002,
        [EnumMember] SoilWightSpecificWight0002To0005,
        [EnumMember] SoilWightSpecificWight0005To001,
        [EnumMember] SoilWightSpecificWight001To005,
        [EnumMember] SoilWightSpecificWight005To01,
        [EnumMember] SoilWightSpecificWight01To025,
        [EnumMember] SoilWightSpecificWight025To05,
        [EnumMember] SoilWightSpecificWight05To1,
        [EnumMember] SoilWightSpecificWight100To200,
        [EnumMember] SoilWightSpecificWight10To20,
        [EnumMember] SoilWightSpecificWight1To2,
        [EnumMember] SoilWightSpecificWight20To40,
        [EnumMember] SoilWightSpecificWight2To5,
        [EnumMember] SoilWightSpecificWight40To60,
        [EnumMember] SoilWightSpecificWight5To10,
        [EnumMember] SoilWightSpecificWight60To100,
        [EnumMember] SoilWightSpecificWightLess0001,
        [EnumMember] SoilWightSpecificWightMore200,
        [EnumMember] SoilWightSpecificWightPured,
        [EnumMember] SoilWl,
        [EnumMember] SoilWm,
        [EnumMember] SoilWopt,
        [EnumMember] SoilWopt10,
        [EnumMember] SoilWp,
        [EnumMember] SoilWpu,
        [EnumMember] SoilWsat,
        [EnumMember] SoilWsw,
        [EnumMember] SoilWtot,
        [EnumMember] SoilWw,
        [EnumMember] Soildgyp,
        [EnumMember] Soilmu,
        [EnumMember] SolidDensityFormat,
        [EnumMember] SpecificAdhesionFrozen,
        [EnumMember] Sr1,
        [EnumMember] Sr2,
        [EnumMember] Sr2f,
        [EnumMember] SrThaw,
        [EnumMember] Sr_f,
        [EnumMember] Srf,
        [EnumMember] Ss,
        [EnumMember] Stb,
        [EnumMember] Stkp,
        [EnumMember] Stkv,
        [EnumMember] Stkzv,
        [EnumMember] Stnp,
        [EnumMember] Stnv,
        [EnumMember] Stnzv,
        [EnumMember] StringUzl,
        [EnumMember] SumAnion,
        [EnumMember] SumCation,
        [EnumMember] SumSulfates,
        [EnumMember] Svkp,
        [EnumMember] Svkv,
        [EnumMember] Svkzv,
        [EnumMember] Svnp,
        [EnumMember] Svnv,
        [EnumMember] Svnzv,
        [EnumMember] T001,
        [EnumMember] T001Einu,
        [EnumMember] T001EinuHard,
        [EnumMember] T001EinuHardIzm,
        [EnumMember] T001EinuIzm,
        [EnumMember] T001Izm,
        [EnumMember] T002,
        [EnumMember] T0025,
        [EnumMember] T00250,
        [EnumMember] T00250_,
        [EnumMember] T00250p,
        [EnumMember] T00250p_,
        [EnumMember] T00251,
        [EnumMember] T00251Kp,
        [EnumMember] T00251Kv,
        [EnumMember] T00251Kzv,
        [EnumMember] T00251N,
        [EnumMember] T00251NV,
        [EnumMember] T00251Np,
        [EnumMember] T00251Nv,
        [EnumMember] T00251Nzv,
        [EnumMember] T00251V,
        [EnumMember] T00251Zv,
        [EnumMember] T00251_,
        [EnumMember] T00252,
        [EnumMember] T00252Kp,
        [EnumMember] T00252Kv,
        [EnumMember] T00252Kzv,
        [EnumMember] T00252Np,
        [EnumMember] T00252Nv,
        [EnumMember] T00252Nzv,
        [EnumMember] T00252_,
        [EnumMember] T00253,
        [EnumMember] T00253Kp,
        [EnumMember] T00253Kv,
        [EnumMember] T00253Kzv,
        [EnumMember] T00253N,
        [EnumMember] T00253NV,
        [EnumMember] T00253Np,
        [EnumMember] T00253Nv,
        [EnumMember] T00253Nzv,
        [EnumMember] T00253V,
        [EnumMember] T00253Zv,
        [EnumMember] T0025KpShift1,
        [EnumMember] T0025KpShift2,
        [EnumMember] T0025KpShift3,
        [EnumMember] T0025KvShift1,
        [EnumMember] T0025KvShift2,
        [EnumMember] T0025KvShift3,
        [EnumMember] T0025KzvShift1,
        [EnumMember] T0025KzvShift2,
        [EnumMember] T0025KzvShift3,
        [EnumMember] T0025NpShift1,
        [EnumMember] T0025NpShift2,
        [EnumMember] T0025NpShift3,
        [EnumMember] T0025NvShift1,
        [EnumMember] T0025NvShift2,
        [EnumMember] T0025NvShift3,
        [EnumMember] T0025NzvShift1,
        [EnumMember] T0025NzvShift2,
        [EnumMember] T0025NzvShift3,
        [EnumMember] T0025_,
        [EnumMember] T0025p,
        [EnumMember] T0025p_,
        [EnumMember] T002Einu,
        [EnumMember] T002EinuHard,
        [EnumMember] T002EinuHardIzm,
        [EnumMember] T002EinuIzm,
        [EnumMember] T002Izm,
        [EnumMember] T003,
        [EnumMember] T003Einu,
        [EnumMember] T003EinuHard,
        [EnumMember] T003EinuHardIzm,
        [EnumMember] T003EinuIzm,
        [EnumMember] T003Izm,
        [EnumMember] T005,
        [EnumMember] T0050,
        [EnumMember] T0050_,
        [EnumMember] T0050p,
        [EnumMember] T0050p_,
        [EnumMember] T0051,
        [EnumMember] T0051Kp,
        [EnumMember] T0051Kv,
        [EnumMember] T0051Kzv,
        [EnumMember] T0051N,
        [EnumMember] T0051NV,
        [EnumMember] T0051Np,
        [EnumMember] T0051Nv,
        [EnumMember] T0051Nzv,
        [EnumMember] T0051V,
        [EnumMember] T0051Zv,
        [EnumMember] T0051_,
        [EnumMember] T0052,
        [EnumMember] T0052Kp,
        [EnumMember] T0052Kv,
        [EnumMember] T0052Kzv,
        [EnumMember] T0052Np,
        [EnumMember] T0052Nv,
        [EnumMember] T0052Nzv,
        [EnumMember] T0052_,
        [EnumMember] T0053,
        [EnumMember] T0053Kp,
        [EnumMember] T0053Kv,
        [EnumMember] T0053Kzv,
        [EnumMember] T0053N,
        [EnumMember] T0053NV,
        [EnumMember] T0053Np,
        [EnumMember] T0053Nv,
        [EnumMember] T0053Nzv,
        [EnumMember] T0053V,
        [EnumMember] T0053Zv,
        [EnumMember] T005Einu,
        [EnumMember] T005EinuHard,
        [EnumMember] T005EinuHardIzm,
        [EnumMember] T005EinuIzm,
        [EnumMember] T005Izm,
        [EnumMember] T005KpShift1,
        [EnumMember] T005KpShift2,
        [EnumMember] T005KpShift3,
        [EnumMember] T005KvShift1,
        [EnumMember] T005KvShift2,
        [EnumMember] T005KvShift3,
        [EnumMember] T005KzvShift1,
        [EnumMember] T005KzvShift2,
        [EnumMember] T005KzvShift3,
        [EnumMember] T005NpShift1,
        [EnumMember] T005NpShift2,
        [EnumMember] T005NpShift3,
        [EnumMember] T005NvShift1,
        [EnumMember] T005NvShift2,
        [EnumMember] T005NvShift3,
        [EnumMember] T005NzvShift1,
        [EnumMember] T005NzvShift2,
        [EnumMember] T005NzvShift3,
        [EnumMember] T005_,
        [EnumMember] T005p,
        [EnumMember] T005p_,
        [EnumMember] T0075,
        [EnumMember] T00750,
        [EnumMember] T00750_,
        [EnumMember] T00750p,
        [EnumMember] T00750p_,
        [EnumMember] T00751,
        [EnumMember] T00751Kp,
        [EnumMember] T00751Kv,
        [EnumMember] T00751Kzv,
        [EnumMember] T00751N,
        [EnumMember] T00751NV,
        [EnumMember] T00751Np,
        [EnumMember] T00751Nv,
        [EnumMember] T00751Nzv,
        [EnumMember] T00751V,
        [EnumMember] T00751Zv,
        [EnumMember] T00751_,
        [EnumMember] T00752,
        [EnumMember] T00752Kp,
        [EnumMember] T00752Kv,
        [EnumMember] T00752Kzv,
        [EnumMember] T00752Np,
        [EnumMember] T00752Nv,
        [EnumMember] T00752Nzv,
        [EnumMember] T00752_,
        [EnumMember] T00753,
        [EnumMember] T00753Kp,
        [EnumMember] T00753Kv,
        [EnumMember] T00753Kzv,
        [EnumMember] T00753N,
        [EnumMember] T00753NV,
        [EnumMember] T00753Np,
        [EnumMember] T00753Nv,
        [EnumMember] T00753Nzv,
        [EnumMember] T00753V,
        [EnumMember] T00753Zv,
        [EnumMember] T0075Einu,
        [EnumMember] T0075EinuHard,
        [EnumMember] T0075EinuHardIzm,
        [EnumMember] T0075EinuIzm,
        [EnumMember] T0075Izm,
        [EnumMember] T0075KpShift1,
        [EnumMember] T0075KpShift2,
        [EnumMember] T0075KpShift3,
        [EnumMember] T0075KvShift1,
        [EnumMember] T0075KvShift2,
        [EnumMember] T0075KvShift3,
        [EnumMember] T0075KzvShift1,
        [EnumMember] T0075KzvShift2,
        [EnumMember] T0075KzvShift3,
        [EnumMember] T0075NpShift1,
        [EnumMember] T0075NpShift2,
        [EnumMember] T0075NpShift3,
        [EnumMember] T0075NvShift1,
        [EnumMember] T0075NvShift2,
        [EnumMember] T0075NvShift3,
        [EnumMember] T0075NzvShift1,
        [EnumMember] T0075NzvShift2,
        [EnumMember] T0075NzvShift3,
        [EnumMember] T0075_,
        [EnumMember] T0075p,
        [EnumMember] T0075p_,
        [EnumMember] T01,
        [EnumMember] T011,
        [EnumMember] T0110,
        [EnumMember] T0110_,
        [EnumMember] T0110p,
        [EnumMember] T0110p_,
        [EnumMember] T0111,
        [EnumMember] T0111_,
        [EnumMember] T0112,
        [EnumMember] T0112_,
        [EnumMember] T011Kp,
        [EnumMember] T011Kv,
        [EnumMember] T011Kzv,
        [EnumMember] T011N,
        [EnumMember] T011NV,
        [EnumMember] T011Np,
        [EnumMember] T011Nv,
        [EnumMember] T011Nzv,
        [EnumMember] T011V,
        [EnumMember] T011Zv,
        [EnumMember] T011_,
        [EnumMember] T011p,
        [EnumMember] T011p_,
        [EnumMember] T0125,
        [EnumMember] T01250,
        [EnumMember] T01250_,
        [EnumMember] T01250p,
        [EnumMember] T01250p_,
        [EnumMember] T01251,
        [EnumMember] T01251Kp,
        [EnumMember] T01251Kv,
        [EnumMember] T01251Kzv,
        [EnumMember] T01251N,
        [EnumMember] T01251NV,
        [EnumMember] T01251Np,
        [EnumMember] T01251Nv,
        [EnumMember] T01251Nzv,
        [EnumMember] T01251V,
        [EnumMember] T01251Zv,
        [EnumMember] T01251_,
        [EnumMember] T01252,
        [EnumMember] T01252Kp,
        [EnumMember] T01252Kv,
        [EnumMember] T01252Kzv,
        [EnumMember] T01252Np,
        [EnumMember] T01252Nv,
        [EnumMember] T01252Nzv,
        [EnumMember] T01252_,
        [EnumMember] T01253,
        [EnumMember] T01253Kp,
        [EnumMember] T01253Kv,
        [EnumMember] T01253Kzv,
        [EnumMember] T01253N,
        [EnumMember] T01253NV,
        [EnumMember] T01253Np,
        [EnumMember] T01253Nv,
        [EnumMember] T01253Nzv,
        [EnumMember] T01253V,
        [EnumMember] T01253Zv,
        [EnumMember] T0125KpShift1,
        [EnumMember] T0125KpShift2,
        [EnumMember] T0125KpShift3,
        [EnumMember] T0125KvShift1,
        [EnumMember] T0125KvShift2,
        [EnumMember] T0125KvShift3,
        [EnumMember] T0125KzvShift1,
        [EnumMember] T0125KzvShift2,
        [EnumMember] T0125KzvShift3,
        [EnumMember] T0125NpShift1,
        [EnumMember] T0125NpShift2,
        [EnumMember] T0125NpShift3,
        [EnumMember] T0125NvShift1,
        [EnumMember] T0125NvShift2,
        [EnumMember] T0125NvShift3,
        [EnumMember] T0125NzvShift1,
        [EnumMember] T0125NzvShift2,
        [EnumMember] T0125NzvShift3,
        [EnumMember] T0125_,
        [EnumMember] T0125p,
        [EnumMember] T0125p_,
        [EnumMember] T012Kp,
        [EnumMember] T012Kv,
        [EnumMember] T012Kzv,
        [EnumMember] T012Np,
        [EnumMember] T012Nv,
        [EnumMember] T012Nzv,
        [EnumMember] T013,
        [EnumMember] T013Kp,
        [EnumMember] T013Kv,
        [EnumMember] T013Kzv,
        [EnumMember] T013N,
        [EnumMember] T013NV,
        [EnumMember] T013Np,
        [EnumMember] T013Nv,
        [EnumMember] T013Nzv,
        [EnumMember] T013V,
        [EnumMember] T013Zv,
        [EnumMember] T015,
        [EnumMember] T0150,
        [EnumMember] T0150_,
        [EnumMember] T0150p,
        [EnumMember] T0150p_,
        [EnumMember] T0151,
        [EnumMember] T0151Kp,
        [EnumMember] T0151Kv,
        [EnumMember] T0151Kzv,
        [EnumMember] T0151N,
        [EnumMember] T0151NV,
        [EnumMember] T0151Np,
        [EnumMember] T0151Nv,
        [EnumMember] T0151Nzv,
        [EnumMember] T0151V,
        [EnumMember] T0151Zv,
        [EnumMember] T0151_,
        [EnumMember] T0152,
        [EnumMember] T0152Kp,
        [EnumMember] T0152Kv,
        [EnumMember] T0152Kzv,
        [EnumMember] T0152Np,
        [EnumMember] T0152Nv,
        [EnumMember] T0152Nzv,
        [EnumMember] T0152_,
        [EnumMember] T0153,
        [EnumMember] T0153Kp,
        [EnumMember] T0153Kv,
        [EnumMember] T0153Kzv,
        [EnumMember] T0153N,
        [EnumMember] T0153NV,
        [EnumMember] T0153Np,
        [EnumMember] T0153Nv,
        [EnumMember] T0153Nzv,
        [EnumMember] T0153V,
        [EnumMember] T0153Zv,
        [EnumMember] T015Einu,
        [EnumMember] T015EinuHard,
        [EnumMember] T015EinuHardIzm,
        [EnumMember] T015EinuIzm,
        [EnumMember] T015Izm,
        [EnumMember] T015KpShift1,
        [EnumMember] T015KpShift2,
        [EnumMember] T015KpShift3,
        [EnumMember] T015KvShift1,
        [EnumMember] T015KvShift2,
        [EnumMember] T015KvShift3,
        [EnumMember] T015KzvShift1,
        [EnumMember] T015KzvShift2,
        [EnumMember] T015KzvShift3,
        [EnumMember] T015NpShift1,
        [EnumMember] T015NpShift2,
        [EnumMember] T015NpShift3,
        [EnumMember] T015NvShift1,
        [EnumMember] T015NvShift2,
        [EnumMember] T015NvShift3,
        [EnumMember] T015NzvShift1,
        [EnumMember] T015NzvShift2,
        [EnumMember] T015NzvShift3,
        [EnumMember] T015_,
        [EnumMember] T015p,
        [EnumMember] T015p_,
        [EnumMember] T01Einu,
        [EnumMember] T01EinuHard,
        [EnumMember] T01EinuHardIzm,
        [EnumMember] T01EinuIzm,
        [EnumMember] T01Izm,
        [EnumMember] T01KpShift1,
        [EnumMember] T01KpShift2,
        [EnumMember] T01KpShift3,
        [EnumMember] T01KvShift1,
        [EnumMember] T01KvShift2,
        [EnumMember] T01KvShift3,
        [EnumMember] T01KzvShift1,
        [EnumMember] T01KzvShift2,
        [EnumMember] T01KzvShift3,
        [EnumMember] T01NpShift1,
        [EnumMember] T01NpShift2,
        [EnumMember] T01NpShift3,
        [EnumMember] T01NvShift1,
        [EnumMember] T01NvShift2,
        [EnumMember] T01NvShift3,
        [EnumMember] T01NzvShift1,
        [EnumMember] T01NzvShift2,
        [EnumMember] T01NzvShift3,
        [EnumMember] T02,
        [EnumMember] T021,
        [EnumMember] T0210,
        [EnumMember] T0210_,
        [EnumMember] T0210p,
        [EnumMember] T0210p_,
        [EnumMember] T0211,
        [EnumMember] T0211_,
        [EnumMember] T0212,
        [EnumMember] T0212_,
        [EnumMember] T021Kp,
        [EnumMember] T021Kv,
        [EnumMember] T021Kzv,
        [EnumMember] T021N,
        [EnumMember] T021NV,
        [EnumMember] T021Np,
        [EnumMember] T021Nv,
        [EnumMember] T021Nzv,
        [EnumMember] T021V,
        [EnumMember] T021Zv,
        [EnumMember] T021_,
        [EnumMember] T021p,
        [EnumMember] T021p_,
        [EnumMember] T022Kp,
        [EnumMember] T022Kv,
        [EnumMember] T022Kzv,
        [EnumMember] T022Np,
        [EnumMember] T022Nv,
        [EnumMember] T022Nzv,
        [EnumMember] T023,
        [EnumMember] T023Kp,
        [EnumMember] T023Kv,
        [EnumMember] T023Kzv,
        [EnumMember] T023N,
        [EnumMember] T023NV,
        [EnumMember] T023Np,
        [EnumMember] T023Nv,
        [EnumMember] T023Nzv,
        [EnumMember] T023V,
        [EnumMember] T023Zv,
        [EnumMember] T02Einu,
        [EnumMember] T02EinuHard,
        [EnumMember] T02EinuHardIzm,
        [EnumMember] T02EinuIzm,
        [EnumMember] T02Izm,
        [EnumMember] T02KpShift1,
        [EnumMember] T02KpShift2,
        [EnumMember] T02KpShift3,
        [EnumMember] T02KvShift1,
        [EnumMember] T02KvShift2,
        [EnumMember] T02KvShift3,
        [EnumMember] T02KzvShift1,
        [EnumMember] T02KzvShift2,
        [EnumMember] T02KzvShift3,
        [EnumMember] T02NpShift1,
        [EnumMember] T02NpShift2,
        [EnumMember] T02NpShift3,
        [EnumMember] T02NvShift1,
        [EnumMember] T02NvShift2,
        [EnumMember] T02NvShift3,
        [EnumMember] T02NzvShift1,
        [EnumMember] T02NzvShift2,
        [EnumMember] T02NzvShift3,
        [EnumMember] T03,
        [EnumMember] T031,
        [EnumMember] T0310,
        [EnumMember] T0310_,
        [EnumMember] T0310p,
        [EnumMember] T0310p_,
        [EnumMember] T0311,
        [EnumMember] T0311_,
        [EnumMember] T0312,
        [EnumMember] T0312_,
        [EnumMember] T031Kp,
        [EnumMember] T031Kv,
        [EnumMember] T031Kzv,
        [EnumMember] T031N,
        [EnumMember] T031NV,
        [EnumMember] T031Np,
        [EnumMember] T031Nv,
        [EnumMember] T031Nzv,
        [EnumMember] T031V,
        [EnumMember] T031Zv,
        [EnumMember] T031_,
        [EnumMember] T031p,
        [EnumMember] T031p_,
        [EnumMember] T032,
        [EnumMember] T032Kp,
        [EnumMember] T032Kv,
        [EnumMember] T032Kzv,
        [EnumMember] T032N,
        [EnumMember] T032NV,
        [EnumMember] T032Np,
        [EnumMember] T032Nv,
        [EnumMember] T032Nzv,
        [EnumMember] T032V,
        [EnumMember] T032Zv,
        [EnumMember] T033,
        [EnumMember] T033Kp,
        [EnumMember] T033Kv,
        [EnumMember] T033Kzv,
        [EnumMember] T033N,
        [EnumMember] T033NV,
        [EnumMember] T033Np,
        [EnumMember] T033Nv,
        [EnumMember] T033Nzv,
        [EnumMember] T033V,
        [EnumMember] T033Zv,
        [EnumMember] T03Einu,
        [EnumMember] T03EinuHard,
        [EnumMember] T03EinuHardIzm,
        [EnumMember] T03EinuIzm,
        [EnumMember] T03Izm,
        [EnumMember] T03KpShift1,
        [EnumMember] T03KpShift2,
        [EnumMember] T03KpShift3,
        [EnumMember] T03KvShift1,
        [EnumMember] T03KvShift2,
        [EnumMember] T03KvShift3,
        [EnumMember] T03KzvShift1,
        [EnumMember] T03KzvShift2,
        [EnumMember] T03KzvShift3,
        [EnumMember] T03NpShift1,
        [EnumMember] T03NpShift2,
        [EnumMember] T03NpShift3,
        [EnumMember] T03NvShift1,
        [EnumMember] T03NvShift2,
        [EnumMember] T03NvShift3,
        [EnumMember] T03NzvShift1,
        [EnumMember] T03NzvShift2,
        [EnumMember] T03NzvShift3,
        [EnumMember] T05,
        [EnumMember] T050,
        [EnumMember] T050Einu,
        [EnumMember] T050EinuHard,
        [EnumMember] T050EinuHardIzm,
        [EnumMember] T050EinuIzm,
        [EnumMember] T050Izm,
        [EnumMember] T050_,
        [EnumMember] T050p,
        [EnumMember] T050p_,
        [EnumMember] T051,
        [EnumMember] T0512,
        [EnumMember] T0512_,
        [EnumMember] T051Kp,
        [EnumMember] T051Kv,
        [EnumMember] T051Kzv,
        [EnumMember] T051N,
        [EnumMember] T051NV,
        [EnumMember] T051Np,
        [EnumMember] T051Nv,
        [EnumMember] T051Nzv,
        [EnumMember] T051V,
        [EnumMember] T051Zv,
        [EnumMember] T051_,
        [EnumMember] T052,
        [EnumMember] T052Kp,
        [EnumMember] T052Kv,
        [EnumMember] T052Kzv,
        [EnumMember] T052N,
        [EnumMember] T052NV,
        [EnumMember] T052Np,
        [EnumMember] T052Nv,
        [EnumMember] T052Nzv,
        [EnumMember] T052V,
        [EnumMember] T052Zv,
        [EnumMember] T053,
        [EnumMember] T053Kp,
        [EnumMember] T053Kv,
        [EnumMember] T053Kzv,
        [EnumMember] T053N,
        [EnumMember] T053NV,
        [EnumMember] T053Np,
        [EnumMember] T053Nv,
        [EnumMember] T053Nzv,
        [EnumMember] T053V,
        [EnumMember] T053Zv,
        [EnumMember] T05Einu,
        [EnumMember] T05EinuHard,
        [EnumMember] T05EinuHardIzm,
        [EnumMember] T05EinuIzm,
        [EnumMember] T05Izm,
        [EnumMember] T05KpShift1,
        [EnumMember] T05KpShift2,
        [EnumMember] T05KpShift3,
        [EnumMember] T05KvShift1,
        [EnumMember] T05KvShift2,
        [EnumMember] T05KvShift3,
        [EnumMember] T05KzvShift1,
        [EnumMember] T05KzvShift2,
        [EnumMember] T05KzvShift3,
        [EnumMember] T05NpShift1,
        [EnumMember] T05NpShift2,
        [EnumMember] T05NpShift3,
        [EnumMember] T05NvShift1,
        [EnumMember] T05NvShift2,
        [EnumMember] T05NvShift3,
        [EnumMember] T05NzvShift1,
        [EnumMember] T05NzvShift2,
        [EnumMember] T05NzvShift3,
        [EnumMember] T05_,
        [EnumMember] T05p,
        [EnumMember] T05p_,
        [EnumMember] TAN_PHI1,
        [EnumMember] TAN_PHI1_KV,
        [EnumMember] TAN_PHI1_KZV,
        [EnumMember] TAN_PHI1_NP,
        [EnumMember] TAN_PHI1_NV,
        [EnumMember] TAN_PHI1_NZV,
        [EnumMember] TAN_PHI2,
        [EnumMember] TAN_PHI2_KV,
        [EnumMember] TAN_PHI2_KZV,
        [EnumMember] TAN_PHI2_NP,
        [EnumMember] TAN_PHI2_NV,
        [EnumMember] TAN_PHI2_NZV,
        [EnumMember] TAN_PHI3,
        [EnumMember] TAN_PHI3_KV,
        [EnumMember] TAN_PHI3_KZV,
        [EnumMember] TAN_PHI3_NP,
        [EnumMember] TAN_PHI3_NV,
        [EnumMember] TAN_PHI3_NZV,
        [EnumMember] TFrozen,
        [EnumMember] TO001to005,
        [EnumMember] TO005to01,
        [EnumMember] TO01to025,
        [EnumMember] TO025to05,
        [EnumMember] TO05to1,
        [EnumMember] TO1to2,
        [EnumMember] TO2to5,
        [EnumMember] TO5to10,
        [EnumMember] TO60to200,
        [EnumMember] T_002_5_1,
        [EnumMember] T_002_5_1_KV,
        [EnumMember] T_002_5_1_KZV,
        [EnumMember] T_002_5_1_NP,
        [EnumMember] T_002_5_1_NV,
        [EnumMember] T_002_5_1_NZV,
        [EnumMember] T_002_5_2,
        [EnumMember] T_002_5_2_KV,
        [EnumMember] T_002_5_2_KZV,
        [EnumMember] T_002_5_2_NP,
        [EnumMember] T_002_5_2_NV,
        [EnumMember] T_002_5_2_NZV,
        [EnumMember] T_002_5_3,
        [EnumMember] T_002_5_3_KV,
        [EnumMember] T_002_5_3_KZV,
        [EnumMember] T_002_5_3_NP,
        [EnumMember] T_002_5_3_NV,
        [EnumMember] T_002_5_3_NZV,
        [EnumMember] T_005_1,
        [EnumMember] T_005_1_KV,
        [EnumMember] T_005_1_KZV,
        [EnumMember] T_005_1_NP,
        [EnumMember] T_005_1_NV,
        [EnumMember] T_005_1_NZV,
        [EnumMember] T_005_2,
        [EnumMember] T_005_2_KV,
        [EnumMember] T_005_2_KZV,
        [EnumMember] T_005_2_NP,
        [EnumMember] T_005_2_NV,
        [EnumMember] T_005_2_NZV,
        [EnumMember] T_005_3,
        [EnumMember] T_005_3_KV,
        [EnumMember] T_005_3_KZV,
        [EnumMember] T_005_3_NP,
        [EnumMember] T_005_3_NV,
        [EnumMember] T_005_3_NZV,
        [EnumMember] T_007_5_1,
        [EnumMember] T_007_5_1_KV,
        [EnumMember] T_007_5_1_KZV,
        [EnumMember] T_007_5_1_NP,
        [EnumMember] T_007_5_1_NV,
        [EnumMember] T_007_5_1_NZV,
        [EnumMember] T_007_5_2,
        [EnumMember] T_007_5_2_KV,
        [EnumMember] T_007_5_2_KZV,
        [EnumMember] T_007_5_2_NP,
        [EnumMember] T_007_5_2_NV,
        [EnumMember] T_007_5_2_NZV,
        [EnumMember] T_007_5_3,
        [EnumMember] T_007_5_3_KV,
        [EnumMember] T_007_5_3_KZV,
        [EnumMember] T_007_5_3_NP,
        [EnumMember] T_007_5_3_NV,
        [EnumMember] T_007_5_3_NZV,
        [EnumMember] T_012_5_1,
        [EnumMember] T_012_5_1_KV,
        [EnumMember] T_012_5_1_KZV,
        [EnumMember] T_012_5_1_NP,
        [EnumMember] T_012_5_1_NV,
        [EnumMember] T_012_5_1_NZV,
        [EnumMember] T_012_5_2,
        [EnumMember] T_012_5_2_KV,
        [EnumMember] T_012_5_2_KZV,
        [EnumMember] T_012_5_2_NP,
        [EnumMember] T_012_5_2_NV,
        [EnumMember] T_012_5_2_NZV,
        [EnumMember] T_012_5_3,
        [EnumMember] T_012_5_3_KV,
        [EnumMember] T_012_5_3_KZV,
        [EnumMember] T_012_5_3_NP,
        [EnumMember] T_012_5_3_NV,
        [EnumMember] T_012_5_3_NZV,
        [EnumMember] T_01_1,
        [EnumMember] T_01_1_KV,
        [EnumMember] T_01_1_KZV,
        [EnumMember] T_01_1_NP,
        [EnumMember] T_01_1_NV,
        [EnumMember] T_01_1_NZV,
        [EnumMember] T_01_2,
        [EnumMember] T_01_2_KV,
        [EnumMember] T_01_2_KZV,
        [EnumMember] T_01_2_NP,
        [EnumMember] T_01_2_NV,
        [EnumMember] T_01_2_NZV,
        [EnumMember] T_01_3,
        [EnumMember] T_01_3_KV,
        [EnumMember] T_01_3_KZV,
        [EnumMember] T_01_3_NP,
        [EnumMember] T_01_3_NV,
        [EnumMember] T_01_3_NZV,
        [EnumMember] T_01_5_1,
        [EnumMember] T_01_5_1_KV,
        [EnumMember] T_01_5_1_KZV,
        [EnumMember] T_01_5_1_NP,
        [EnumMember] T_01_5_1_NV,
        [EnumMember] T_01_5_1_NZV,
        [EnumMember] T_01_5_2,
        [EnumMember] T_01_5_2_KV,
        [EnumMember] T_01_5_2_KZV,
        [EnumMember] T_01_5_2_NP,
        [EnumMember] T_01_5_2_NV,
        [EnumMember] T_01_5_2_NZV,
        [EnumMember] T_02_1,
        [EnumMember] T_02_1_KV,
        [EnumMember] T_02_1_KZV,
        [EnumMember] T_02_1_NP,
        [EnumMember] T_02_1_NV,
        [EnumMember] T_02_1_NZV,
        [EnumMember] T_02_2,
        [EnumMember] T_02_2_KV,
        [EnumMember] T_02_2_KZV,
        [EnumMember] T_02_2_NP,
        [EnumMember] T_02_2_NV,
        [EnumMember] T_02_2_NZV,
        [EnumMember] T_03_1,
        [EnumMember] T_03_1_KV,
        [EnumMember] T_03_1_KZV,
        [EnumMember] T_03_1_NP,
        [EnumMember] T_03_1_NV,
        [EnumMember] T_03_1_NZV,
        [EnumMember] T_03_2,
        [EnumMember] T_03_2_KV,
        [EnumMember] T_03_2_KZV,
        [EnumMember] T_03_2_NP,
        [EnumMember] T_03_2_NV,
        [EnumMember] T_03_2_NZV,
        [EnumMember] T_05_1,
        [EnumMember] T_05_1_KV,
        [EnumMember] T_05_1_KZV,
        [EnumMember] T_05_1_NP,
        [EnumMember] T_05_1_NV,
        [EnumMember] T_05_1_NZV,
        [EnumMember] T_05_2,
        [EnumMember] T_05_2_KV,
        [EnumMember] T_05_2_KZV,
        [EnumMember] T_05_2_NP,
        [EnumMember] T_05_2_NV,
        [EnumMember] T_05_2_NZV,
        [EnumMember] T_ces,
        [EnumMember] T_thprv,
        [EnumMember] T_thter,
        [EnumMember] TanFi,
        [EnumMember] TanFi1,
        [EnumMember] TanFi1Einu,
        [EnumMember] TanFi1EinuHard,
        [EnumMember] TanFi1EinuHardIzm,
        [EnumMember] TanFi1EinuIzm,
        [EnumMember] TanFi1Izm,
        [EnumMember] TanFi1Kp,
        [EnumMember] TanFi1Kv,
        [EnumMember] TanFi1Kzv,
        [EnumMember] TanFi1N,
        [EnumMember] TanFi1NV,
        [EnumMember] TanFi1Np,
        [EnumMember] TanFi1Nv,
        [EnumMember] TanFi1Nzv,
        [EnumMember] TanFi1Shift,
        [EnumMember] TanFi1V,
        [EnumMember] TanFi1Zv,
        [EnumMember] TanFi2,
        [EnumMember] TanFi2Einu,
        [EnumMember] TanFi2EinuHard,
        [EnumMember] TanFi2EinuHardIzm,
        [EnumMember] TanFi2EinuIzm,
        [EnumMember] TanFi2Izm,
        [EnumMember] TanFi2Kp,
        [EnumMember] TanFi2Kv,
        [EnumMember] TanFi2Kzv,
        [EnumMember] TanFi2N,
        [EnumMember] TanFi2NV,
        [EnumMember] TanFi2Np,
        [EnumMember] TanFi2Nv,
        [EnumMember] TanFi2Nzv,
        [EnumMember] TanFi2Shift,
        [EnumMember] TanFi2V,
        [EnumMember] TanFi2Zv,
        [EnumMember] TanFi3,
        [EnumMember] TanFi3Einu,
        [EnumMember] TanFi3EinuHard,
        [EnumMember] TanFi3EinuHardIzm,
        [EnumMember] TanFi3EinuIzm,
        [EnumMember] TanFi3Izm,
        [EnumMember] TanFi3Kp,
        [EnumMember] TanFi3Kv,
        [EnumMember] TanFi3Kzv,
        [EnumMember] TanFi3N,
        [EnumMember] TanFi3NV,
        [EnumMember] TanFi3Np,
        [EnumMember] TanFi3Nv,
        [EnumMember] TanFi3Nzv,
        [EnumMember] TanFi3Shift,
        [EnumMember] TanFi3V,
        [EnumMember] TanFi3Zv,
        [EnumMember] TanFiKn1,
        [EnumMember] TanFiKnv1,
        [EnumMember] TanFiKnzv1,
        [EnumMember] TanFiKp1,
        [EnumMember] TanFiKp2,
        [EnumMember] TanFiKp3,
        [EnumMember] TanFiKpShift1,
        [EnumMember] TanFiKpShift2,
        [EnumMember] TanFiKpShift3,
        [EnumMember] TanFiKv1,
        [EnumMember] TanFiKv2,
        [EnumMember] TanFiKv3,
        [EnumMember] TanFiKvShift1,
        [EnumMember] TanFiKvShift2,
        [EnumMember] TanFiKvShift3,
        [EnumMember] TanFiKzv1,
        [EnumMember] TanFiKzv2,
        [EnumMember] TanFiKzv3,
        [EnumMember] TanFiKzvShift1,
        [EnumMember] TanFiKzvShift2,
        [EnumMember] TanFiKzvShift3,
        [EnumMember] TanFiNZV2,
        [EnumMember] TanFiNZV3,
        [EnumMember] TanFiNp1,
        [EnumMember] TanFiNp1Shift,
        [EnumMember] TanFiNp2,
        [EnumMember] TanFiNp2Shift,
        [EnumMember] TanFiNp3,
        [EnumMember] TanFiNp3Shift,
        [EnumMember] TanFiNpShift1,
        [EnumMember] TanFiNpShift2,
        [EnumMember] TanFiNpShift3,
        [EnumMember] TanFiNv1,
        [EnumMember] TanFiNv2,
        [EnumMember] TanFiNv3,
        [EnumMember] TanFiNvShift1,
        [EnumMember] TanFiNvShift2,
        [EnumMember] TanFiNvShift3,
        [EnumMember] TanFiNzv1,
        [EnumMember] TanFiNzv2,
        [EnumMember] TanFiNzv3,
        [EnumMember] TanFiNzvShift1,
        [EnumMember] TanFiNzvShift2,
        [EnumMember] TanFiNzvShift3,
        [EnumMember] TanFi_1,
        [EnumMember] TanFi_1_KV,
        [EnumMember] TanFi_1_KZV,
        [EnumMember] TanFi_1_NP,
        [EnumMember] TanFi_1_NV,
        [EnumMember] TanFi_1_NZV,
        [EnumMember] TanFi_2,
        [EnumMember] TanFi_2_KV,
        [EnumMember] TanFi_2_KZV,
        [EnumMember] TanFi_2_NP,
        [EnumMember] TanFi_2_NV,
        [EnumMember] TanFi_2_NZV,
        [EnumMember] TanFi_3,
        [EnumMember] TanFi_3_KV,
        [EnumMember] TanFi_3_KZV,
        [EnumMember] TanFi_3_NP,
        [EnumMember] TanFi_3_NV,
        [EnumMember] TanFi_3_NZV,
        [EnumMember] TanFiknp3,
        [EnumMember] TanFisand,
        [EnumMember] TanSmoothKp,
        [EnumMember] TanSmoothKv,
        [EnumMember] TanSmoothKzv,
        [EnumMember] TanSmoothNp,
        [EnumMember] TanSmoothNv,
        [EnumMember] TanSmoothNzv,
        [EnumMember] TanStKp,
        [EnumMember] TanStKv,
        [EnumMember] TanStKzv,
        [EnumMember] TanStNp,
        [EnumMember] TanStNv,
        [EnumMember] TanStNzv,
        [EnumMember] TanVKp,
        [EnumMember] TanVKv,
        [EnumMember] TanVKzv,
        [EnumMember] TanVNp,
        [EnumMember] TanVNv,
        [EnumMember] TanVNzv,
        [EnumMember] Tau,
        [EnumMember] Tb,
        [EnumMember] Tbf,
        [EnumMember] TbvOtsKsihK,
        [EnumMember] TbvOtsKsihN,
        [EnumMember] TbzvOtsKsihK,
        [EnumMember] TbzvOtsKsihN,
        [EnumMember] TempBackFreezing,
        [EnumMember] TempSoil,
        [EnumMember] Temperature,
        [EnumMember] Temperature_ThTer,
        [EnumMember] Teplopr,
        [EnumMember] ThawCoefficient,
        [EnumMember] ThawDepth,
        [EnumMember] ThawedE,
        [EnumMember] ThawedP,
        [EnumMember] ThawedPd,
        [EnumMember] ThawedSr,
        [EnumMember] TotalSalt,
        [EnumMember] TrG,
        [EnumMember] TrK,
        [EnumMember] TrMK,
        [EnumMember] TrU,
        [EnumMember] TriaxCompressCnn,
        [EnumMember] TriaxCompressConvergenceRatio,
        [EnumMember] TriaxCompressCuNormative,
        [EnumMember] TriaxCompressFinn,
        [EnumMember] TriaxCompressFormationVriationRatio,
        [EnumMember] TriaxCompressModuleFormationNormative,
        [EnumMember] TriaxCompressRelativeDeformationModule,
        [EnumMember] TriaxCompressSigma1First,
        [EnumMember] TriaxCompressSigma1Last,
        [EnumMember] TriaxE,
        [EnumMember] TriaxEffectiveFiKd,
        [EnumMember] TriaxEffectiveFiKn,
        [EnumMember] TriaxEffectiveFiNn,
        [EnumMember] TriaxEffectiveKd,
        [EnumMember] TriaxEffectiveKn,
        [EnumMember] TriaxEffectiveNn,
        [EnumMember] TriaxKd,
        [EnumMember] TriaxKn,
        [EnumMember] TriaxNn,
        [EnumMember] TriaxStrainCnn,
        [EnumMember] TriaxStrainFinn,
        [EnumMember] Triax_C,
        [EnumMember] Triax_Fi,
        [EnumMember] Triax_Sigma,
        [EnumMember] Tt,
        [EnumMember] Type,
        [EnumMember] U,
        [EnumMember] Vodorastvg,
        [EnumMember] VoidRatioE,
        [EnumMember] VoidRatioFormat,
        [EnumMember] Vs,
        [EnumMember] Vydg,
        [EnumMember] W05,
        [EnumMember] W05Frozen,
        [EnumMember] W1,
        [EnumMember] W2,
        [EnumMember] W2Frozen,
        [EnumMember] W95,
        [EnumMember] WADM090,
        [EnumMember] WADM093,
        [EnumMember] WADM095,
        [EnumMember] WADM096,
        [EnumMember] WADM098,
        [EnumMember] WADM100,
        [EnumMember] WCbyCalciumCarbonate,
        [EnumMember] WFrozen,
        [EnumMember] WIt,
        [EnumMember] WL,
        [EnumMember] WOpt,
        [EnumMember] WP,
        [EnumMember] WSAT,
        [EnumMember] WSw,
        [EnumMember] WSw2,
        [EnumMember] W_LESS2,
        [EnumMember] W_Less2_Fluidity,
        [EnumMember] W_Limit_Fluidity,
        [EnumMember] W_MORE2,
        [EnumMember] W_More2_Fluidity,
        [EnumMember] W_Rolling_Fluidity,
        [EnumMember] W_Rolling_Plastic_Fluidity,
        [EnumMember] W_WL,
        [EnumMember] W_ces,
        [EnumMember] W_ces_CM,
        [EnumMember] W_ces_ST,
        [EnumMember] W_f,
        [EnumMember] WadmParam00,
        [EnumMember] WadmParam01,
        [EnumMember] WadmParam02,
        [EnumMember] WadmParam03,
        [EnumMember] WadmParam04,
        [EnumMember] WadmParam05,
        [EnumMember] WaterCut,
        [EnumMember] WaterSaturation,
        [EnumMember] WaterSaturationDegreeFormat,
        [EnumMember] WatercontentRatio,
        [EnumMember] Wca,
        [EnumMember] WellName,
        [EnumMember] Wexp,
        [EnumMember] Wg,
        [EnumMember] Wi,
        [EnumMember] Wic,
        [EnumMember] Wless2,
        [EnumMember] Wm,
        [EnumMember] Wm0,
        [EnumMember] WmParam,
        [EnumMember] Wmh,
        [EnumMember] Wmore2,
        [EnumMember] WorkingMagnesium,
        [EnumMember] Wot,
        [EnumMember] Ws,
        [EnumMember] WsLess2,
        [EnumMember] WsMore2,
        [EnumMember] Wsc,
        [EnumMember] WswId,
        [EnumMember] Wtot,
        [EnumMember] WtotParam,
        [EnumMember] Wts,
        [EnumMember] Wtt,
        [EnumMember] Ww,
        [EnumMember] Wwet,
        [EnumMember] X00251,
        [EnumMember] X00251K,
        [EnumMember] X00251KВ,
        [EnumMember] X00251KСР,
        [EnumMember] X00251В,
        [EnumMember] X00251СР,
        [EnumMember] X00252,
        [EnumMember] X00252K,
        [EnumMember] X00252KВ,
        [EnumMember] X00252KСР,
        [EnumMember] X00252В,
        [EnumMember] X00252СР,
        [EnumMember] X00253,
        [EnumMember] X00253K,
        [EnumMember] X00253KВ,
        [EnumMember] X00253KСР,
        [EnumMember] X00253В,
        [EnumMember] X00253СР,
        [EnumMember] X0051,
        [EnumMember] X0051K,
        [EnumMember] X0051KВ,
        [EnumMember] X0051KСР,
        [EnumMember] X0051В,
        [EnumMember] X0051СР,
        [EnumMember] X0052,
        [EnumMember] X0052K,
        [EnumMember] X0052KВ,
        [EnumMember] X0052KСР,
        [EnumMember] X0052В,
        [EnumMember] X0052СР,
        [EnumMember] X0053,
        [EnumMember] X0053K,
        [EnumMember] X0053KВ,
        [EnumMember] X0053KСР,
        [EnumMember] X0053В,
        [EnumMember] X0053СР,
        [EnumMember] X00751,
        [EnumMember] X00751K,
        [EnumMember] X00751KВ,
        [EnumMember] X00751KСР,
        [EnumMember] X00751В,
        [EnumMember] X00751СР,
        [EnumMember] X00752,
        [EnumMember] X00752K,
        [EnumMember] X00752KВ,
        [EnumMember] X00752KСР,
        [EnumMember] X00752В,
        [EnumMember] X00752СР,
        [EnumMember] X00753,
        [EnumMember] X00753K,
        [EnumMember] X00753KВ,
        [EnumMember] X00753KСР,
        [EnumMember] X00753В,
        [EnumMember] X00753СР,
        [EnumMember] X011,
        [EnumMember] X011K,
        [EnumMember] X011KВ,
        [EnumMember] X011KСР,
        [EnumMember] X011В,
        [EnumMember] X011СР,
        [EnumMember] X012,
        [EnumMember] X01251,
        [EnumMember] X01251K,
        [EnumMember] X01251KВ,
        [EnumMember] X01251KСР,
        [EnumMember] X01251В,
        [EnumMember] X01251СР,
        [EnumMember] X01252,
        [EnumMember] X01252K,
        [EnumMember] X01252KВ,
        [EnumMember] X01252KСР,
        [EnumMember] X01252В,
        [EnumMember] X01252СР,
        [EnumMember] X01253,
        [EnumMember] X01253K,
        [EnumMember] X01253KВ,
        [EnumMember] X01253KСР,
        [EnumMember] X01253В,
        [EnumMember] X01253СР,
        [EnumMember] X012K,
        [EnumMember] X012KВ,
        [EnumMember] X012KСР,
        [EnumMember] X012В,
        [EnumMember] X012СР,
        [EnumMember] X013,
        [EnumMember] X013K,
        [EnumMember] X013KВ,
        [EnumMember] X013KСР,
        [EnumMember] X013В,
        [EnumMember] X013СР,
        [EnumMember] X0151,
        [EnumMember] X0151K,
        [EnumMember] X0151KВ,
        [EnumMember] X0151KСР,
        [EnumMember] X0151В,
        [EnumMember] X0151СР,
        [EnumMember] X0152,
        [EnumMember] X0152K,
        [EnumMember] X0152KВ,
        [EnumMember] X0152KСР,
        [EnumMember] X0152В,
        [EnumMember] X0152СР,
        [EnumMember] X0153,
        [EnumMember] X0153K,
        [EnumMember] X0153KВ,
        [EnumMember] X0153KСР,
        [EnumMember] X0153В,
        [EnumMember] X0153СР,
        [EnumMember] X021,
        [EnumMember] X021K,
        [EnumMember] X021KВ,
        [EnumMember] X021KСР,
        [EnumMember] X021В,
        [EnumMember] X021СР,
        [EnumMember] X022,
        [EnumMember] X022K,
        [EnumMember] X022KВ,
        [EnumMember] X022KСР,
        [EnumMember] X022В,
        [EnumMember] X022СР,
        [EnumMember] X023,
        [EnumMember] X023K,
        [EnumMember] X023KВ,
        [EnumMember] X023KСР,
        [EnumMember] X023В,
        [EnumMember] X023СР,
        [EnumMember] X031,
        [EnumMember] X031K,
        [EnumMember] X031KВ,
        [EnumMember] X031KСР,
        [EnumMember] X031В,
        [EnumMember] X031СР,
        [EnumMember] X032,
        [EnumMember] X032K,
        [EnumMember] X032KВ,
        [EnumMember] X032KСР,
        [EnumMember] X032В,
        [EnumMember] X032СР,
        [EnumMember] X033,
        [EnumMember] X033K,
        [EnumMember] X033KВ,
        [EnumMember] X033KСР,
        [EnumMember] X033В,
        [EnumMember] X033СР,
        [EnumMember] X051,
        [EnumMember] X051K,
        [EnumMember] X051KВ,
        [EnumMember] X051KСР,
        [EnumMember] X051В,
        [EnumMember] X051СР,
        [EnumMember] X052,
        [EnumMember] X052K,
        [EnumMember] X052KВ,
        [EnumMember] X052KСР,
        [EnumMember] X052В,
        [EnumMember] X052СР,
        [EnumMember] X053,
        [EnumMember] X053K,
        [EnumMember] X053KВ,
        [EnumMember] X053KСР,
        [EnumMember] X053В,
        [EnumMember] X053СР,
        [EnumMember] Z,
        [EnumMember] Zp_cp,
        [EnumMember] Zp_cp_raw,
        [EnumMember] Zs,
        [EnumMember] Zs_1,
        [EnumMember] Zs_2,
        [EnumMember] Zs_cd,
        [EnumMember] Zs_cp,
        [EnumMember] Zs_cp_raw,
        [EnumMember] c,
        [EnumMember] c0,
        [EnumMember] c0p,
        [EnumMember] c1,
        [EnumMember] c1_kp,
        [EnumMember] c1_kv,
        [EnumMember] c1_kzv,
        [EnumMember] c1_np,
        [EnumMember] c1_nv,
        [EnumMember] c1_nzv,
        [EnumMember] c2,
        [EnumMember] c2_kp,
        [EnumMember] c2_kv,
        [EnumMember] c2_kzv,
        [EnumMember] c2_np,
        [EnumMember] c2_nv,
        [EnumMember] c2_nzv,
        [EnumMember] c3_kp,
        [EnumMember] c3_kv,
        [EnumMember] c3_kzv,
        [EnumMember] c3_np,
        [EnumMember] c3_nv,
        [EnumMember] c3_nzv,
        [EnumMember] cII_f1,
        [EnumMember] cII_f2,
        [EnumMember] cII_f3,
        [EnumMember] cII_f4,
        [EnumMember] cII_f5,
        [EnumMember] cII_f6,
        [EnumMember] c_f1,
        [EnumMember] c_f2,
        [EnumMember] c_f3,
        [EnumMember] c_f4,
        [EnumMember] c_f5,
        [EnumMember] c_f6,
        [EnumMember] cf_frozen,
        [EnumMember] chem_ion_an_sum,
        [EnumMember] chem_ion_ca2,
        [EnumMember] chem_ion_cl,
        [EnumMember] chem_ion_co3,
        [EnumMember] chem_ion_fe,
        [EnumMember] chem_ion_hco3,
        [EnumMember] chem_ion_ions_sum,
        [EnumMember] chem_ion_k,
        [EnumMember] chem_ion_k_na_sum,
        [EnumMember] chem_ion_kat_sum,
        [EnumMember] chem_ion_mg2,
        [EnumMember] chem_ion_na,
        [EnumMember] chem_ion_no3,
        [EnumMember] chem_ion_so4,
        [EnumMember] cn_f1,
        [EnumMember] cn_f1_0,
        [EnumMember] cn_f1_0_1,
        [EnumMember] cn_f1_0_2,
        [EnumMember] cn_f2,
        [EnumMember] cn_f2_0,
        [EnumMember] cn_f2_0_1,
        [EnumMember] cn_f2_0_2,
        [EnumMember] cn_f3,
        [EnumMember] cn_f3_0,
        [EnumMember] cn_f3_0_1,
        [EnumMember] cn_f3_0_2,
        [EnumMember] cn_f4,
        [EnumMember] cn_f4_0,
        [EnumMember] cn_f4_0_1,
        [EnumMember] cn_f4_0_2,
        [EnumMember] cn_f5,
        [EnumMember] cn_f5_0,
        [EnumMember] cn_f5_0_1,
        [EnumMember] cn_f5_0_2,
        [EnumMember] cn_f6,
        [EnumMember] cn_f6_0,
        [EnumMember] cn_f6_0_1,
        [EnumMember] cn_f6_0_2,
        [EnumMember] cp,
        [EnumMember] cps_soil_frozen,
        [EnumMember] cs,
        [EnumMember] cs1,
        [EnumMember] cs2,
        [EnumMember] csp,
        [EnumMember] cth_frozen,
        [EnumMember] dry_residue,
        [EnumMember] eK,
        [EnumMember] eKW,
        [EnumMember] e_thaw_frozen,
        [EnumMember] fi,
        [EnumMember] fi0,
        [EnumMember] fi0p,
        [EnumMember] fi1,
        [EnumMember] fi1_kp,
        [EnumMember] fi1_kv,
        [EnumMember] fi1_kzv,
        [EnumMember] fi1_np,
        [EnumMember] fi1_nv,
        [EnumMember] fi1_nzv,
        [EnumMember] fi2,
        [EnumMember] fi2_kp,
        [EnumMember] fi2_kv,
        [EnumMember] fi2_kzv,
        [EnumMember] fi2_np,
        [EnumMember] fi2_nv,
        [EnumMember] fi2_nzv,
        [EnumMember] fi3_kp,
        [EnumMember] fi3_kv,
        [EnumMember] fi3_kzv,
        [EnumMember] fi3_np,
        [EnumMember] fi3_nv,
        [EnumMember] fi3_nzv,
        [EnumMember] fiE_f1,
        [EnumMember] fiE_f2,
        [EnumMember] fiE_f3,
        [EnumMember] fiE_f4,
        [EnumMember] fiE_f5,
        [EnumMember] fiE_f6,
        [EnumMember] fiII_f1,
        [EnumMember] fiII_f2,
        [EnumMember] fiII_f3,
        [EnumMember] fiII_f4,
        [EnumMember] fiII_f5,
        [EnumMember] fiII_f6,
        [EnumMember] fiLt_f1,
        [EnumMember] fiLt_f2,
        [EnumMember] fiLt_f3,
        [EnumMember] fiLt_f4,
        [EnumMember] fiLt_f5,
        [EnumMember] fiLt_f6,
        [EnumMember] fiknp3,
        [EnumMember] fip,
        [EnumMember] fis,
        [EnumMember] fis1,
        [EnumMember] fis2,
        [EnumMember] fisand,
        [EnumMember] fisp,
        [EnumMember] ii_soil_frozen,
        [EnumMember] iic_soil_frozen,
        [EnumMember] il,
        [EnumMember] il_less2,
        [EnumMember] ilsat,
        [EnumMember] ip,
        [EnumMember] ir,
        [EnumMember] itot_soil_frozen,
        [EnumMember] lambdaF,
        [EnumMember] lambdaTh,
        [EnumMember] lambda_f_frozen,
        [EnumMember] lambda_th_frozen,
        [EnumMember] lnu,
        [EnumMember] lv_frozen,
        [EnumMember] n,
        [EnumMember] n_thaw_frozen,
        [EnumMember] p01,
        [EnumMember] p02,
        [EnumMember] p03,
        [EnumMember] p04,
        [EnumMember] p05,
        [EnumMember] p06,
        [EnumMember] p07,
        [EnumMember] p08,
        [EnumMember] p10,
        [EnumMember] p11,
        [EnumMember] p12,
        [EnumMember] p13,
        [EnumMember] p14,
        [EnumMember] p15,
        [EnumMember] p16,
        [EnumMember] p17,
        [EnumMember] p18,
        [EnumMember] p19,
        [EnumMember] p20,
        [EnumMember] p22,
        [EnumMember] p23,
        [EnumMember] p24,
        [EnumMember] p25,
        [EnumMember] p26,
        [EnumMember] p27,
        [EnumMember] p28,
        [EnumMember] p29,
        [EnumMember] p30,
        [EnumMember] p31,
        [EnumMember] pH,
        [EnumMember] p_thaw_frozen,
        [EnumMember] pd,
        [EnumMember] pd_soil_frozen,
        [EnumMember] pd_thaw_frozen,
        [EnumMember] pr,
        [EnumMember] pr_frozen,
        [EnumMember] ps,
        [EnumMember] psat,
        [EnumMember] qcp,
        [EnumMember] qс,
        [EnumMember] s01,
        [EnumMember] s02,
        [EnumMember] s03,
        [EnumMember] s04,
        [EnumMember] s05,
        [EnumMember] s06,
        [EnumMember] s07,
        [EnumMember] s08,
        [EnumMember] s10,
        [EnumMember] s11,
        [EnumMember] s12,
        [EnumMember] s13,
        [EnumMember] s14,
        [EnumMember] s15,
        [EnumMember] s16,
        [EnumMember] s17,
        [EnumMember] s18,
        [EnumMember] s19,
        [EnumMember] s20,
        [EnumMember] s22,
        [EnumMember] s23,
        [EnumMember] s24,
        [EnumMember] s25,
        [EnumMember] s26,
        [EnumMember] s27,
        [EnumMember] s28,
        [EnumMember] s29,
        [EnumMember] s30,
        [EnumMember] s31,
        [EnumMember] sr,
        [EnumMember] sr_soil_frozen,
        [EnumMember] sr_thaw_frozen,
        [EnumMember] t,
        [EnumMember] t002,
        [EnumMember] t00251_kp,
        [EnumMember] t00251_kv,
        [EnumMember] t00251_kzv,
        [EnumMember] t00251_np,
        [EnumMember] t00251_nv,
        [EnumMember] t00251_nzv,
        [EnumMember] t00252_kp,
        [EnumMember] t00252_kv,
        [EnumMember] t00252_kzv,
        [EnumMember] t00252_np,
        [EnumMember] t00252_nv,
        [EnumMember] t00252_nzv,
        [EnumMember] t00253_kp,
        [EnumMember] t00253_kv,
        [EnumMember] t00253_kzv,
        [EnumMember] t00253_np,
        [EnumMember] t00253_nv,
        [EnumMember] t00253_nzv,
        [EnumMember] t003,
        [EnumMember] t004,
        [EnumMember] t005,
        [EnumMember] t0051_kp,
        [EnumMember] t0051_kv,
        [EnumMember] t0051_kzv,
        [EnumMember] t0051_np,
        [EnumMember] t0051_nv,
        [EnumMember] t0051_nzv,
        [EnumMember] t0053_kp,
        [EnumMember] t0053_kv,
        [EnumMember] t0053_kzv,
        [EnumMember] t0053_np,
        [EnumMember] t0053_nv,
        [EnumMember] t0053_nzv,
        [EnumMember] t006,
        [EnumMember] t007,
        [EnumMember] t00751_kp,
        [EnumMember] t00751_kv,
        [EnumMember] t00751_kzv,
        [EnumMember] t00751_np,
        [EnumMember] t00751_nv,
        [EnumMember] t00751_nzv,
        [EnumMember] t00753_kp,
        [EnumMember] t00753_kv,
        [EnumMember] t00753_kzv,
        [EnumMember] t00753_np,
        [EnumMember] t00753_nv,
        [EnumMember] t00753_nzv,
        [EnumMember] t008,
        [EnumMember] t009,
        [EnumMember] t01,
        [EnumMember] t010,
        [EnumMember] t011,
        [EnumMember] t011_kp,
        [EnumMember] t011_kv,
        [EnumMember] t011_kzv,
        [EnumMember] t011_np,
        [EnumMember] t011_nv,
        [EnumMember] t011_nzv,
        [EnumMember] t01251_kp,
        [EnumMember] t01251_kv,
        [EnumMember] t01251_kzv,
        [EnumMember] t01251_np,
        [EnumMember] t01251_nv,
        [EnumMember] t01251_nzv,
        [EnumMember] t01253_kp,
        [EnumMember] t01253_kv,
        [EnumMember] t01253_kzv,
        [EnumMember] t01253_np,
        [EnumMember] t01253_nv,
        [EnumMember] t01253_nzv,
        [EnumMember] t013_kp,
        [EnumMember] t013_kv,
        [EnumMember] t013_kzv,
        [EnumMember] t013_np,
        [EnumMember] t013_nv,
        [EnumMember] t013_nzv,
        [EnumMember] t014,
        [EnumMember] t015,
        [EnumMember] t0151_kp,
        [EnumMember] t0151_kv,
        [EnumMember] t0151_kzv,
        [EnumMember] t0151_np,
        [EnumMember] t0151_nv,
        [EnumMember] t0151_nzv,
        [EnumMember] t0153_kp,
        [EnumMember] t0153_kv,
        [EnumMember] t0153_kzv,
        [EnumMember] t0153_np,
        [EnumMember] t0153_nv,
        [EnumMember] t0153_nzv,
        [EnumMember] t016,
        [EnumMember] t017,
        [EnumMember] t018,
        [EnumMember] t019,
        [EnumMember] t02,
        [EnumMember] t020,
        [EnumMember] t021,
        [EnumMember] t021_kp,
        [EnumMember] t021_kv,
        [EnumMember] t021_kzv,
        [EnumMember] t021_np,
        [EnumMember] t021_nv,
        [EnumMember] t021_nzv,
        [EnumMember] t022,
        [EnumMember] t023,
        [EnumMember] t023_kp,
        [EnumMember] t023_kv,
        [EnumMember] t023_kzv,
        [EnumMember] t023_np,
        [EnumMember] t023_nv,
        [EnumMember] t023_nzv,
        [EnumMember] t026,
        [EnumMember] t027,
        [EnumMember] t028,
        [EnumMember] t029,
        [EnumMember] t03,
        [EnumMember] t030,
        [EnumMember] t031,
        [EnumMember] t031_kp,
        [EnumMember] t031_kv,
        [EnumMember] t031_kzv,
        [EnumMember] t031_np,
        [EnumMember] t031_nv,
        [EnumMember] t031_nzv,
        [EnumMember] t032,
        [EnumMember] t033,
        [EnumMember] t033_kp,
        [EnumMember] t033_kv,
        [EnumMember] t033_kzv,
        [EnumMember] t033_np,
        [EnumMember] t033_nv,
        [EnumMember] t033_nzv,
        [EnumMember] t034,
        [EnumMember] t035,
        [EnumMember] t038,
        [EnumMember] t039,
        [EnumMember] t04,
        [EnumMember] t040,
        [EnumMember] t041,
        [EnumMember] t042,
        [EnumMember] t043,
        [EnumMember] t044,
        [EnumMember] t045,
        [EnumMember] t046,
        [EnumMember] t047,
        [EnumMember] t05,
        [EnumMember] t050,
        [EnumMember] t051,
        [EnumMember] t051_kp,
        [EnumMember] t051_kv,
        [EnumMember] t051_kzv,
        [EnumMember] t051_np,
        [EnumMember] t051_nv,
        [EnumMember] t051_nzv,
        [EnumMember] t052,
        [EnumMember] t052_kp,
        [EnumMember] t052_kv,
        [EnumMember] t052_kzv,
        [EnumMember] t052_np,
        [EnumMember] t052_nv,
        [EnumMember] t052_nzv,
        [EnumMember] t053,
        [EnumMember] t053_kp,
        [EnumMember] t053_kv,
        [EnumMember] t053_kzv,
        [EnumMember] t053_np,
        [EnumMember] t053_nv,
        [EnumMember] t053_nzv,
        [EnumMember] t054,
        [EnumMember] t055,
        [EnumMember] t056,
        [EnumMember] t057,
        [EnumMember] t058,
        [EnumMember] t059,
        [EnumMember] t06,
        [EnumMember] t062,
        [EnumMember] t063,
        [EnumMember] t064,
        [EnumMember] t065,
        [EnumMember] t066,
        [EnumMember] t067,
        [EnumMember] t068,
        [EnumMember] t069,
        [EnumMember] t07,
        [EnumMember] t070,
        [EnumMember] t071,
        [EnumMember] t074,
        [EnumMember] t075,
        [EnumMember] t076,
        [EnumMember] t077,
        [EnumMember] t078,
        [EnumMember] t079,
        [EnumMember] t08,
        [EnumMember] t080,
        [EnumMember] t081,
        [EnumMember] t082,
        [EnumMember] t083,
        [EnumMember] t086,
        [EnumMember] t087,
        [EnumMember] t088,
        [EnumMember] t089,
        [EnumMember] t090,
        [EnumMember] t091,
        [EnumMember] t092,
        [EnumMember] t093,
        [EnumMember] t094,
        [EnumMember] t095,
        [EnumMember] t098,
        [EnumMember] t099,
        [EnumMember] t10,
        [EnumMember] t100,
        [EnumMember] t101,
        [EnumMember] t102,
        [EnumMember] t103,
        [EnumMember] t104,
        [EnumMember] t105,
        [EnumMember] t106,
        [EnumMember] t107,
        [EnumMember] t11,
        [EnumMember] t110,
        [EnumMember] t111,
        [EnumMember] t112,
        [EnumMember] t113,
        [EnumMember] t114,
        [EnumMember] t115,
        [EnumMember] t116,
        [EnumMember] t117,
        [EnumMember] t118,
        [EnumMember] t119,
        [EnumMember] t12,
        [EnumMember] t122,
        [EnumMember] t123,
        [EnumMember] t124,
        [EnumMember] t125,
        [EnumMember] t126,
        [EnumMember] t127,
        [EnumMember] t128,
        [EnumMember] t129,
        [EnumMember] t13,
        [EnumMember] t130,
        [EnumMember] t131,
        [EnumMember] t134,
        [EnumMember] t135,
        [EnumMember] t136,
        [EnumMember] t137,
        [EnumMember] t138,
        [EnumMember] t139,
        [EnumMember] t14,
        [EnumMember] t140,
        [EnumMember] t141,
        [EnumMember] t142,
        [EnumMember] t143,
        [EnumMember] t146,
        [EnumMember] t147,
        [EnumMember] t148,
        [EnumMember] t149,
        [EnumMember] t15,
        [EnumMember] t150,
        [EnumMember] t151,
        [EnumMember] t152,
        [EnumMember] t153,
        [EnumMember] t154,
        [EnumMember] t155,
        [EnumMember] t158,
        [EnumMember] t159,
        [EnumMember] t16,
        [EnumMember] t160,
        [EnumMember] t161,
        [EnumMember] t162,
        [EnumMember] t163,
        [EnumMember] t164,
        [EnumMember] t165,
        [EnumMember] t166,
        [EnumMember] t167,
        [EnumMember] t17,
        [EnumMember] t170,
        [EnumMember] t171,
        [EnumMember] t172,
        [EnumMember] t173,
        [EnumMember] t174,
        [EnumMember] t175,
        [EnumMember] t176,
        [EnumMember] t177,
        [EnumMember] t178,
        [EnumMember] t179,
        [EnumMember] t18,
        [EnumMember] t182,
        [EnumMember] t183,
        [EnumMember] t184,
        [EnumMember] t185,
        [EnumMember] t186,
        [EnumMember] t187,
        [EnumMember] t188,
        [EnumMember] t189,
        [EnumMember] t19,
        [EnumMember] t190,
        [EnumMember] t191,
        [EnumMember] t194,
        [EnumMember] t195,
        [EnumMember] t196,
        [EnumMember] t197,
        [EnumMember] t198,
        [EnumMember] t199,
        [EnumMember] t20,
        [EnumMember] t200,
        [EnumMember] t201,
        [EnumMember] t202,
        [EnumMember] t203,
        [EnumMember] t206,
        [EnumMember] t207,
        [EnumMember] t208,
        [EnumMember] t209,
        [EnumMember] t210,
        [EnumMember] t211,
        [EnumMember] t212,
        [EnumMember] t213,
        [EnumMember] t214,
        [EnumMember] t215,
        [EnumMember] t22,
        [EnumMember] t23,
        [EnumMember] t24,
        [EnumMember] t25,
        [EnumMember] t26,
        [EnumMember] t27,
        [EnumMember] t28,
        [EnumMember] t29,
        [EnumMember] t30,
        [EnumMember] t31,
        [EnumMember] tFl,
        [EnumMember] t_f1_0,
        [EnumMember] t_f1_0_1,
        [EnumMember] t_f1_0_2,
        [EnumMember] t_f1_0_3,
        [EnumMember] t_f1_0_4,
        [EnumMember] t_f1_0_5,
        [EnumMember] t_f1_0_6,
        [EnumMember] t_f1_0_7,
        [EnumMember] t_f1_0_8,
        [EnumMember] t_f1_d1,
        [EnumMember] t_f1_d10,
        [EnumMember] t_f1_d15,
        [EnumMember] t_f1_d2,
        [EnumMember] t_f1_d3,
        [EnumMember] t_f1_d5,
        [EnumMember] t_f1_dt00,
        [EnumMember] t_f1_dt100,
        [EnumMember] t_f1_dt50,
        [EnumMember] t_f2_0,
        [EnumMember] t_f2_0_1,
        [EnumMember] t_f2_0_2,
        [EnumMember] t_f2_0_3,
        [EnumMember] t_f2_0_4,
        [EnumMember] t_f2_0_5,
        [EnumMember] t_f2_0_6,
        [EnumMember] t_f2_0_7,
        [EnumMember] t_f2_0_8,
        [EnumMember] t_f2_d1,
        [EnumMember] t_f2_d10,
        [EnumMember] t_f2_d15,
        [EnumMember] t_f2_d2,
        [EnumMember] t_f2_d3,
        [EnumMember] t_f2_d5,
        [EnumMember] t_f2_dt00,
        [EnumMember] t_f2_dt100,
        [EnumMember] t_f2_dt50,
        [EnumMember] t_f3_0,
        [EnumMember] t_f3_0_1,
        [EnumMember] t_f3_0_2,
        [EnumMember] t_f3_0_3,
        [EnumMember] t_f3_0_4,
        [EnumMember] t_f3_0_5,
        [EnumMember] t_f3_0_6,
        [EnumMember] t_f3_0_7,
        [EnumMember] t_f3_0_8,
        [EnumMember] t_f3_d1,
        [EnumMember] t_f3_d10,
        [EnumMember] t_f3_d15,
        [EnumMember] t_f3_d2,
        [EnumMember] t_f3_d3,
        [EnumMember] t_f3_d5,
        [EnumMember] t_f3_dt00,
        [EnumMember] t_f3_dt100,
        [EnumMember] t_f3_dt50,
        [EnumMember] t_f4_0,
        [EnumMember] t_f4_0_1,
        [EnumMember] t_f4_0_2,
        [EnumMember] t_f4_0_3,
        [EnumMember] t_f4_0_4,
        [EnumMember] t_f4_0_5,
        [EnumMember] t_f4_0_6,
        [EnumMember] t_f4_0_7,
        [EnumMember] t_f4_0_8,
        [EnumMember] t_f4_d1,
        [EnumMember] t_f4_d10,
        [EnumMember] t_f4_d15,
        [EnumMember] t_f4_d2,
        [EnumMember] t_f4_d3,
        [EnumMember] t_f4_d5,
        [EnumMember] t_f4_dt00,
        [EnumMember] t_f4_dt100,
        [EnumMember] t_f4_dt50,
        [EnumMember] t_f5_0,
        [EnumMember] t_f5_0_1,
        [EnumMember] t_f5_0_2,
        [EnumMember] t_f5_0_3,
        [EnumMember] t_f5_0_4,
        [EnumMember] t_f5_0_5,
        [EnumMember] t_f5_0_6,
        [EnumMember] t_f5_0_7,
        [EnumMember] t_f5_0_8,
        [EnumMember] t_f5_d1,
        [EnumMember] t_f5_d10,
        [EnumMember] t_f5_d15,
        [EnumMember] t_f5_d2,
        [EnumMember] t_f5_d3,
        [EnumMember] t_f5_d5,
        [EnumMember] t_f5_dt00,
        [EnumMember] t_f5_dt100,
        [EnumMember] t_f5_dt50,
        [EnumMember] t_f6_0,
        [EnumMember] t_f6_0_1,
        [EnumMember] t_f6_0_2,
        [EnumMember] t_f6_0_3,
        [EnumMember] t_f6_0_4,
        [EnumMember] t_f6_0_5,
        [EnumMember] t_f6_0_6,
        [EnumMember] t_f6_0_7,
        [EnumMember] t_f6_0_8,
        [EnumMember] t_f6_d1,
        [EnumMember] t_f6_d10,
        [EnumMember] t_f6_d15,
        [EnumMember] t_f6_d2,
        [EnumMember] t_f6_d3,
        [EnumMember] t_f6_d5,
        [EnumMember] t_f6_dt00,
        [EnumMember] t_f6_dt100,
        [EnumMember] t_f6_dt50,
        [EnumMember] tanFi,
        [EnumMember] tanFi0,
        [EnumMember] tanFi0p,
        [EnumMember] tanFi1,
        [EnumMember] tanFi2,
        [EnumMember] tanFip,
        [EnumMember] tan_fi1_kp,
        [EnumMember] tan_fi1_kv,
        [EnumMember] tan_fi1_kzv,
        [EnumMember] tan_fi1_np,
        [EnumMember] tan_fi1_nv,
        [EnumMember] tan_fi1_nzv,
        [EnumMember] tan_fi2_kp,
        [EnumMember] tan_fi2_kv,
        [EnumMember] tan_fi2_kzv,
        [EnumMember] tan_fi2_np,
        [EnumMember] tan_fi2_nv,
        [EnumMember] tan_fi2_nzv,
        [EnumMember] tan_fi3_kp,
        [EnumMember] tan_fi3_kv,
        [EnumMember] tan_fi3_kzv,
        [EnumMember] tan_fi3_np,
        [EnumMember] tan_fi3_nv,
        [EnumMember] tan_fi3_nzv,
        [EnumMember] tan_phi_II_f1,
        [EnumMember] tan_phi_II_f2,
        [EnumMember] tan_phi_II_f3,
        [EnumMember] tan_phi_II_f4,
        [EnumMember] tan_phi_II_f5,
        [EnumMember] tan_phi_II_f6,
        [EnumMember] tan_phi_e_f1,
        [EnumMember] tan_phi_e_f2,
        [EnumMember] tan_phi_e_f3,
        [EnumMember] tan_phi_e_f4,
        [EnumMember] tan_phi_e_f5,
        [EnumMember] tan_phi_e_f6,
        [EnumMember] tan_phi_lt_f1,
        [EnumMember] tan_phi_lt_f2,
        [EnumMember] tan_phi_lt_f3,
        [EnumMember] tan_phi_lt_f4,
        [EnumMember] tan_phi_lt_f5,
        [EnumMember] tan_phi_lt_f6,
        [EnumMember] tanfi,
        [EnumMember] tanfi0,
        [EnumMember] tanfi0p,
        [EnumMember] tanfi1,
        [EnumMember] tanfi2,
        [EnumMember] tanfip,
        [EnumMember] tanfis,
        [EnumMember] tanfis1,
        [EnumMember] tanfis2,
        [EnumMember] tanfisp,
        [EnumMember] tb_soil_frozen,
        [EnumMember] tgFis,
        [EnumMember] tgFisp,
        [EnumMember] u01,
        [EnumMember] u02,
        [EnumMember] u03,
        [EnumMember] u04,
        [EnumMember] u05,
        [EnumMember] u06,
        [EnumMember] u07,
        [EnumMember] u08,
        [EnumMember] u10,
        [EnumMember] u11,
        [EnumMember] u12,
        [EnumMember] u13,
        [EnumMember] u14,
        [EnumMember] u15,
        [EnumMember] u16,
        [EnumMember] u17,
        [EnumMember] u18,
        [EnumMember] u19,
        [EnumMember] u20,
        [EnumMember] u22,
        [EnumMember] u23,
        [EnumMember] u24,
        [EnumMember] u25,
        [EnumMember] u26,
        [EnumMember] u27,
        [EnumMember] u28,
        [EnumMember] u29,
        [EnumMember] u30,
        [EnumMember] u31,
        [EnumMember] v01,
        [EnumMember] v02,
        [EnumMember] v03,
        [EnumMember] v04,
        [EnumMember] v05,
        [EnumMember] v06,
        [EnumMember] v07,
        [EnumMember] v08,
        [EnumMember] v10,
        [EnumMember] v11,
        [EnumMember] v12,
        [EnumMember] v13,
        [EnumMember] v14,
        [EnumMember] v15,
        [EnumMember] v16,
        [EnumMember] v17,
        [EnumMember] v18,
        [EnumMember] v19,
        [EnumMember] v20,
        [EnumMember] v22,
        [EnumMember] v23,
        [EnumMember] v24,
        [EnumMember] v25,
        [EnumMember] v26,
        [EnumMember] v27,
        [EnumMember] v28,
        [EnumMember] v29,
        [EnumMember] v30,
        [EnumMember] v31,
        [EnumMember] w,
        [EnumMember] w01,
        [EnumMember] w02,
        [EnumMember] w03,
        [EnumMember] w04,
        [EnumMember] w05,
        [EnumMember] w06,
        [EnumMember] w07,
        [EnumMember] w08,
        [EnumMember] w10,
        [EnumMember] w11,
        [EnumMember] w12,
        [EnumMember] w13,
        [EnumMember] w14,
        [EnumMember] w15,
        [EnumMember] w16,
        [EnumMember] w17,
        [EnumMember] w18,
        [EnumMember] w19,
        [EnumMember] w20,
        [EnumMember] w22,
        [EnumMember] w23,
        [EnumMember] w24,
        [EnumMember] w25,
        [EnumMember] w26,
        [EnumMember] w27,
        [EnumMember] w28,
        [EnumMember] w29,
        [EnumMember] w30,
        [EnumMember] w31,
        [EnumMember] w_less2,
        [EnumMember] w_soil_frozen,
        [EnumMember] wi_soil_frozen,
        [EnumMember] wic_soil_frozen,
        [EnumMember] wl,
        [EnumMember] wm,
        [EnumMember] wp,
        [EnumMember] wsat,
        [EnumMember] wtot,
        [EnumMember] С3,
        [EnumMember] С3CР,
        [EnumMember] С3В,
        [EnumMember] С3К,
        [EnumMember] С3КCР,
        [EnumMember] С3КВ,
        [EnumMember] Сф1,
        [EnumMember] Сф2,
        [EnumMember] Сф3,
        [EnumMember] ТgФiзв1,
        [EnumMember] ТgФiзв2,
        [EnumMember] ТgФiзв3,
        [EnumMember] ТgФiзнв1,
        [EnumMember] ТgФiзнв2,
        [EnumMember] ТgФiзнв3,
        [EnumMember] ТgФiкзв1,
        [EnumMember] ТgФiкзв2,
        [EnumMember] ТgФiкзв3,
        [EnumMember] ТgФiф1,
        [EnumMember] ТgФiф2,
        [EnumMember] ТgФiф3,
        [EnumMember] Фiзв1Град,
        [EnumMember] Фiзв2Град,
        [EnumMember] Фiзв3Град,
        [EnumMember] Фiзнв1Град,
        [EnumMember] Фiзнв2Град,
        [EnumMember] Фiзнв3Град,
        [EnumMember] Фiкзв1Град,
        [EnumMember] Фiф1Град,
        [EnumMember] Фiф2Град,
        [EnumMember] Фiф3Град
    }
}
