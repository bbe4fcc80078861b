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
        AD,
        ATH,
        AW,
        AdLo,
        Ah,
        AlkalineExtractMaterial,
        All,
        AnalysisMoisture,
        Angle1Kp,
        Angle1Kv,
        Angle1Kzv,
        Angle1Np,
        Angle1Nv,
        Angle1Nzv,
        AwLo,
        B,
        Bd,
        BetaHardnessIndicatorOfParticleContacts,
        BetaHardnessIndicatorOfParticleFrameContacts,
        Bp_cp,
        Bp_off,
        Bs_cp,
        Bs_off,
        C,
        C0,
        C0p,
        C1,
        C11,
        C12,
        C1Izm,
        C1IzmEinu,
        C1IzmEinuHard,
        C1K,
        C1Kp,
        C1Kv,
        C1Kzv,
        C1N,
        C1NV,
        C1Np,
        C1Nv,
        C1Nzv,
        C1V,
        C1Zv,
        C2,
        C2Einu,
        C2EinuHard,
        C2EinuHardIzm,
        C2EinuIzm,
        C2Izm,
        C2K,
        C2Kp,
        C2Kv,
        C2Kzv,
        C2N,
        C2NV,
        C2Np,
        C2Nv,
        C2Nzv,
        C2V,
        C2Zv,
        C3,
        C3Einu,
        C3EinuHard,
        C3EinuHardIzm,
        C3EinuIzm,
        C3Izm,
        C3Kp,
        C3Kv,
        C3Kzv,
        C3N,
        C3NV,
        C3Np,
        C3Nv,
        C3Nzv,
        C3V,
        C3Zv,
        CA2,
        CACO3,
        CEQ,
        CEswo,
        CFi,
        CFl,
        CKdDniis,
        CKp3,
        CKpShift1,
        CKpShift2,
        CKpShift3,
        CKv1,
        CKv2,
        CKv3,
        CKvShift1,
        CKvShift2,
        CKvShift3,
        CKzv1,
        CKzv2,
        CKzv3,
        CKzvShift1,
        CKzvShift2,
        CKzvShift3,
        CL,
        CN1,
        CNnDniis,
        CNp1,
        CNp2,
        CNp3,
        CNpShift1,
        CNpShift2,
        CNpShift3,
        CNv1,
        CNv2,
        CNv3,
        CNvShift1,
        CNvShift2,
        CNvShift3,
        CNzv1,
        CNzv2,
        CNzv3,
        CNzvShift1,
        CNzvShift2,
        CNzvShift3,
        CO2,
        CO32,
        COhE,
        CPlastThaw,
        CShiftKp1,
        CShiftKp2,
        CShiftKp3,
        CStrainTriaxKd,
        CStrainTriaxKn,
        CStrainTriaxNn,
        CTH,
        CTauNZV1,
        CTauNZV2,
        CTauNZV3,
        CThaw,
        CTriaxKd,
        CTriaxKn,
        CTriaxNn,
        CURR_DENSITY,
        Ca,
        CaCl2,
        CaCo3PercentRype,
        CaMgCO32,
        CaMgCo32Percent,
        Caco3,
        CalcedIgeAd,
        CalcedIgeAw,
        CalcedIgeDdp,
        CalcedIgeDiameterFrom005To0005,
        CalcedIgeDiameterFrom005To01,
        CalcedIgeDiameterFrom01To025,
        CalcedIgeDiameterFrom025To05,
        CalcedIgeDiameterFrom05To2,
        CalcedIgeDiameterFrom2To5,
        CalcedIgeDiameterFrom5To10,
        CalcedIgeDiameterLess0005,
        CalcedIgeDiameterMore10,
        CalcedIgeE,
        CalcedIgeEk,
        CalcedIgeEkMk,
        CalcedIgeGaCu,
        CalcedIgeHumus,
        CalcedIgeIl,
        CalcedIgeIlLess2,
        CalcedIgeIp,
        CalcedIgeIr,
        CalcedIgeKf,
        CalcedIgeKfMax,
        CalcedIgeKfMin,
        CalcedIgeKfr,
        CalcedIgeKwrt,
        CalcedIgeN,
        CalcedIgeP,
        CalcedIgePd,
        CalcedIgePdmax,
        CalcedIgePmax,
        CalcedIgePmin,
        CalcedIgePs,
        CalcedIgeShiftC,
        CalcedIgeShiftFi,
        CalcedIgeShiftKvC,
        CalcedIgeShiftKvFi,
        CalcedIgeShiftKzvC,
        CalcedIgeShiftKzvFi,
        CalcedIgeShiftNpC,
        CalcedIgeShiftNpFi,
        CalcedIgeShiftNvC,
        CalcedIgeShiftNvFi,
        CalcedIgeShiftNzvC,
        CalcedIgeShiftNzvFi,
        CalcedIgeSigPr,
        CalcedIgeSr,
        CalcedIgeW,
        CalcedIgeWl,
        CalcedIgeWopt,
        CalcedIgeWp,
        CalciumCarbonate,
        Cardinal,
        Cbr,
        Cby,
        Cbz,
        Cd1_Kp_Fn,
        Cd1_Kv_Fn,
        Cd1_Kzv_Fn,
        Cd1_Np_Fn,
        Cd1_Nv_Fn,
        Cd1_Nzv_Fn,
        Cd2_Kp_Fn,
        Cd_Kp_Fn,
        Cd_Kv_Fn,
        Cd_Kzv_Fn,
        Cd_Np_Fn,
        Cd_Nv_Fn,
        Cd_Nzv_Fn,
        Cgc,
        Ch,
        ChemDsalInner,
        ChlorideMgEqv,
        Ckd,
        CkdDNIIS,
        CknDNIIS,
        Cknp3,
        ClByPartialAnalyse,
        Cm,
        Cnn,
        Cnu,
        CnuIzm,
        Co3,
        Co3MgEqv,
        Coef1Kp,
        Coef1Kv,
        Coef1Kzv,
        Coef1Np,
        Coef1Nv,
        Coef1Nzv,
        CoeffPorosity,
        CoeffSaturation,
        Coh,
        CohesionBroken,
        CohesionFragments,
        Comp,
        CompMkSigZ,
        CompSigPr,
        CompressibilityCoefficient,
        Compression,
        CompressionFormat,
        CompressionFrozenEf,
        CompressionMkFormat,
        CompressionSigmaPFormat,
        CompressionW,
        ConsolAlpha,
        ConsolC,
        ConsolCnu,
        ConstantsOfCompressibilityGc,
        ConstantsOfCompressibilityGcNss,
        ConstantsOfCompressibilityNss,
        ConstantsOfCompressibilityPpbb,
        Cp,
        CpModuleCompr,
        CpoB2,
        CpoKn1,
        CpoKnv1,
        CpoKnzv1,
        CpoKp1,
        CpoKp2,
        CpoKp3,
        CpoKv1,
        CpoKv2,
        CpoKv3,
        CpoKzv1,
        Cps,
        CrT,
        Crf_L,
        Crf_R,
        Cs,
        Csand,
        Csp,
        Csw_L,
        Csw_R,
        Cu,
        CurrD,
        CurrDensity,
        CurrDensityParamete,
        CurveCoef,
        DAS,
        DCkd,
        DCn1,
        DCn2,
        DCnn,
        DDP,
        DEDal,
        DEGREE_GYPSUM,
        DFiKd,
        DFiN1,
        DFiN2,
        DFin,
        DIA0005,
        DIA001_005,
        DIA005_01,
        DIA01,
        DIA010,
        DIA01_025,
        DIA025_05,
        DIA05,
        DIA05_1,
        DIA05_2,
        DIA100_200,
        DIA10_20,
        DIA10_60,
        DIA1_2,
        DIA2,
        DIA20_40,
        DIA2_10,
        DIA2_5,
        DIA40_60,
        DIA5_10,
        DIA60_100,
        DIA_more200,
        DK1,
        DK2,
        DKe,
        DKfi,
        DKl,
        DKp,
        DSAL,
        DSal,
        DalniisD,
        DdP,
        DdpValue,
        DefCalciumCarbonate,
        DegreeDissolution,
        DegreeOfWaterSaturationSr,
        DeltaFrozen,
        DeltaH,
        DeltaT001,
        DeltaT001Einu,
        DeltaT001EinuHard,
        DeltaT001EinuHardIzm,
        DeltaT001EinuIzm,
        DeltaT001Izm,
        DeltaT005,
        DeltaT005Einu,
        DeltaT005EinuHard,
        DeltaT005EinuHardIzm,
        DeltaT005EinuIzm,
        DeltaT005Izm,
        DeltaT01,
        DeltaT01Einu,
        DeltaT01EinuHard,
        DeltaT01EinuHardIzm,
        DeltaT01EinuIzm,
        DeltaT01Izm,
        Density,
        DensityDevelopmentPileFormat,
        DensityDry,
        DensityDrySoilHi,
        DensityParticle,
        DensityParticles,
        DensityWetLoWopt,
        Depth,
        Diameter0001MOrLess,
        Diameter0001MTo0002M,
        Diameter0001MTo0005M,
        Diameter0002MTo0005M,
        Diameter0005MTo001M,
        Diameter001MOrLess,
        Diameter001MTo005M,
        Diameter01MOrLess,
        Diameter10MOrMore,
        Diameter2MTo10M,
        DiameterFrom0001To0002,
        DiameterFrom0001To0005,
        DiameterFrom0002To0005,
        DiameterFrom0002To001,
        DiameterFrom0005To001,
        DiameterFrom001To005,
        DiameterFrom005To001,
        DiameterFrom005To01,
        DiameterFrom005To2,
        DiameterFrom01To025,
        DiameterFrom025To05,
        DiameterFrom05To1,
        DiameterFrom05To2,
        DiameterFrom100To200,
        DiameterFrom10To20,
        DiameterFrom10To60,
        DiameterFrom1To2,
        DiameterFrom20To40,
        DiameterFrom2To10,
        DiameterFrom2To5,
        DiameterFrom40To60,
        DiameterFrom5To10,
        DiameterFrom60To100,
        DiameterLess0001,
        DiameterLess0002,
        DiameterLess0005,
        DiameterLess001,
        DiameterLess005,
        DiameterLess01,
        DiameterLess2,
        DiameterLess60,
        DiameterMore10,
        DiameterMore20,
        DiameterMore200,
        DiameterMore60,
        DiameterOfParticlesFrom0_05To2,
        DiameterOfParticlesFrom10To200,
        DiameterOfParticlesFrom2To10,
        DiameterOfParticlesLess0_01,
        DiameterOfParticlesLess2,
        DiameterOfParticlesMore0_1,
        DiameterOfParticlesMore0_25,
        DiameterOfParticlesMore0_5,
        DiameterOfParticlesMore10,
        DiameterOfParticlesMore2,
        DiameterOfParticlesMore200,
        DiametrFrom0001To0002,
        DiametrFrom0002To0005,
        DiametrFrom0005To001,
        DiametrFrom001To005,
        DiametrFrom005To01,
        DiametrFrom01To025,
        DiametrFrom025To05,
        DiametrFrom05To1,
        DiametrFrom100To200,
        DiametrFrom10To20,
        DiametrFrom10To60,
        DiametrFrom1To2,
        DiametrFrom20,
        DiametrFrom20To40,
        DiametrFrom20To60,
        DiametrFrom2To5,
        DiametrFrom40To60,
        DiametrFrom5To10,
        DiametrFrom60To100,
        DiametrLess0001,
        DiametrMore200,
        DinParam,
        DolParam,
        DolomiteTypeForIl,
        Downhole,
        Dpr,
        Dr,
        DryDensity,
        DryDensityFormat,
        DryDensityPd,
        Ds,
        Dsal,
        DsalCalced,
        Dsalc,
        E0,
        E1,
        EF_bTxtThwTmp,
        EFalling,
        EK,
        EKMK,
        EKMKW,
        EKW,
        EL_RESISTANCE,
        EMax,
        EMaxCalcRes,
        EMaxParam,
        EMin,
        EMinCalcRes,
        EMinParam,
        EMk,
        EMkW,
        ESW,
        EThaw,
        E_0_025_1,
        E_0_025_1_KV,
        E_0_025_1_KZV,
        E_0_025_1_NP,
        E_0_025_1_NV,
        E_0_025_1_NZV,
        E_0_025_2,
        E_0_025_2_KV,
        E_0_025_2_KZV,
        E_0_025_2_NP,
        E_0_025_2_NV,
        E_0_025_2_NZV,
        E_0_025_3,
        E_0_025_3_KV,
        E_0_025_3_KZV,
        E_0_025_3_NP,
        E_0_025_3_NV,
        E_0_025_3_NZV,
        E_0_05_1,
        E_0_05_1_KV,
        E_0_05_1_KZV,
        E_0_05_1_NP,
        E_0_05_1_NV,
        E_0_05_1_NZV,
        E_0_05_2,
        E_0_05_2_KV,
        E_0_05_2_KZV,
        E_0_05_2_NP,
        E_0_05_2_NV,
        E_0_05_2_NZV,
        E_0_05_3,
        E_0_05_3_KV,
        E_0_05_3_KZV,
        E_0_05_3_NP,
        E_0_05_3_NV,
        E_0_05_3_NZV,
        E_0_075_1,
        E_0_075_1_KV,
        E_0_075_1_KZV,
        E_0_075_1_NP,
        E_0_075_1_NV,
        E_0_075_1_NZV,
        E_0_075_2,
        E_0_075_2_KV,
        E_0_075_2_KZV,
        E_0_075_2_NP,
        E_0_075_2_NV,
        E_0_075_2_NZV,
        E_0_075_3,
        E_0_075_3_KV,
        E_0_075_3_KZV,
        E_0_075_3_NP,
        E_0_075_3_NV,
        E_0_075_3_NZV,
        E_0_125_1,
        E_0_125_1_KV,
        E_0_125_1_KZV,
        E_0_125_1_NP,
        E_0_125_1_NV,
        E_0_125_1_NZV,
        E_0_125_2,
        E_0_125_2_KV,
        E_0_125_2_KZV,
        E_0_125_2_NP,
        E_0_125_2_NV,
        E_0_125_2_NZV,
        E_0_125_3,
        E_0_125_3_KV,
        E_0_125_3_KZV,
        E_0_125_3_NP,
        E_0_125_3_NV,
        E_0_125_3_NZV,
        E_0_15_1,
        E_0_15_1_KV,
        E_0_15_1_KZV,
        E_0_15_1_NP,
        E_0_15_1_NV,
        E_0_15_1_NZV,
        E_0_15_2,
        E_0_15_2_KV,
        E_0_15_2_KZV,
        E_0_15_2_NP,
        E_0_15_2_NV,
        E_0_15_2_NZV,
        E_0_15_3,
        E_0_15_3_KV,
        E_0_15_3_KZV,
        E_0_15_3_NP,
        E_0_15_3_NV,
        E_0_15_3_NZV,
        E_0_1_1,
        E_0_1_1_KV,
        E_0_1_1_KZV,
        E_0_1_1_NP,
        E_0_1_1_NV,
        E_0_1_1_NZV,
        E_0_1_2,
        E_0_1_2_KV,
        E_0_1_2_KZV,
        E_0_1_2_NP,
        E_0_1_2_NV,
        E_0_1_2_NZV,
        E_0_1_3,
        E_0_1_3_KV,
        E_0_1_3_KZV,
        E_0_1_3_NP,
        E_0_1_3_NV,
        E_0_1_3_NZV,
        E_0_2_1,
        E_0_2_1_KV,
        E_0_2_1_KZV,
        E_0_2_1_NP,
        E_0_2_1_NV,
        E_0_2_1_NZV,
        E_0_2_2,
        E_0_2_2_KV,
        E_0_2_2_KZV,
        E_0_2_2_NP,
        E_0_2_2_NV,
        E_0_2_2_NZV,
        E_0_3_1,
        E_0_3_1_KV,
        E_0_3_1_KZV,
        E_0_3_1_NP,
        E_0_3_1_NV,
        E_0_3_1_NZV,
        E_0_3_2,
        E_0_3_2_KV,
        E_0_3_2_KZV,
        E_0_3_2_NP,
        E_0_3_2_NV,
        E_0_3_2_NZV,
        E_0_5_1,
        E_0_5_1_KV,
        E_0_5_1_KZV,
        E_0_5_1_NP,
        E_0_5_1_NV,
        E_0_5_1_NZV,
        E_0_5_2,
        E_0_5_2_KV,
        E_0_5_2_KZV,
        E_0_5_2_NP,
        E_0_5_2_NV,
        E_0_5_2_NZV,
        E_soil_frozen,
        Eba,
        EboProbe,
        EdAl,
        EdShrinkGr,
        Ee,
        Ef,
        EfH,
        EfhByPp,
        Eh,
        EhShrinkGr,
        Einu,
        EinuHard,
        EinuHardIzm,
        EinuIzm,
        Ek,
        EkColCom,
        EkCompr,
        EkMk,
        EkMkColCom,
        EkMkCompr,
        EkMkPr,
        EkMkPrW,
        EkMkW,
        EkMkWColCom,
        EkMkWCompr,
        EkMkw,
        EkW,
        EkWColCom,
        EkWCompr,
        EkWpovt,
        Ekpovt,
        Ekw,
        El,
        ElR,
        ElResist,
        EnergyOfSoilCompressionAccrossPressureChangingInterval,
        Eopt,
        EoptMk,
        EoptMkW,
        EoptW,
        EphemerisP1P2Format,
        Epovt,
        EpovtCompr,
        EpovtMkCompr,
        EpovtMkWCompr,
        EpovtW,
        EpovtWCompr,
        Eps_zp,
        Eps_zs,
        Esf,
        Esl,
        EswId,
        Esw_W,
        Eswo,
        Eupr,
        EuprCompr,
        EuprW,
        EuprWCompr,
        EvShrinkGr,
        FE,
        FIONS,
        FactorMemory8,
        Fe1,
        Fi,
        Fi0,
        Fi0p,
        Fi1,
        Fi1Einu,
        Fi1EinuHard,
        Fi1Izm,
        Fi1IzmEinu,
        Fi1IzmEinuHard,
        Fi1Kp,
        Fi1Kv,
        Fi1Kzv,
        Fi1N,
        Fi1NV,
        Fi1Np,
        Fi1Nv,
        Fi1Nzv,
        Fi1Shift,
        Fi1V,
        Fi1Zv,
        Fi1_Kp_Fn,
        Fi1_Kv_Fn,
        Fi1_Kzv_Fn,
        Fi1_Np_Fn,
        Fi1_Nv_Fn,
        Fi1_Nzv_Fn,
        Fi2,
        Fi2Einu,
        Fi2EinuHard,
        Fi2EinuHardIzm,
        Fi2EinuIzm,
        Fi2Izm,
        Fi2Kp,
        Fi2Kv,
        Fi2Kzv,
        Fi2N,
        Fi2NV,
        Fi2Np,
        Fi2Nv,
        Fi2Nzv,
        Fi2Shift,
        Fi2V,
        Fi2Zv,
        Fi3,
        Fi3Einu,
        Fi3EinuHard,
        Fi3EinuHardIzm,
        Fi3EinuIzm,
        Fi3Izm,
        Fi3Kp,
        Fi3Kv,
        Fi3Kzv,
        Fi3N,
        Fi3NV,
        Fi3Np,
        Fi3Nv,
        Fi3Nzv,
        Fi3Shift,
        Fi3V,
        Fi3Zv,
        FiC,
        FiKdDniis,
        FiKn1,
        FiKnv1,
        FiKnzv1,
        FiKp1,
        FiKp2,
        FiKp3,
        FiKpShift1,
        FiKpShift2,
        FiKpShift3,
        FiKv1,
        FiKv2,
        FiKv3,
        FiKvShift1,
        FiKvShift2,
        FiKvShift3,
        FiKzv1,
        FiKzv2,
        FiKzv3,
        FiKzvShift1,
        FiKzvShift2,
        FiKzvShift3,
        FiN1,
        FiN2,
        FiNNdDniis,
        FiNZV1,
        FiNZV2,
        FiNZV3,
        FiNp1,
        FiNp1Shift,
        FiNp2,
        FiNp2Shift,
        FiNp3,
        FiNp3Shift,
        FiNpShift1,
        FiNpShift2,
        FiNpShift3,
        FiNv1,
        FiNv2,
        FiNv3,
        FiNvShift1,
        FiNvShift2,
        FiNvShift3,
        FiNzv1,
        FiNzv2,
        FiNzv3,
        FiNzvShift1,
        FiNzvShift2,
        FiNzvShift3,
        FiShiftKp1,
        FiShiftKp1Tan,
        FiShiftKp2,
        FiShiftKp2Tan,
        FiShiftKp3,
        FiShiftKp3Tan,
        FiStrainTriaxKd,
        FiStrainTriaxKn,
        FiStrainTriaxNn,
        FiTriaxKd,
        FiTriaxKn,
        FiTriaxNn,
        Fi_1,
        Fi_1_KV,
        Fi_1_KZV,
        Fi_1_NP,
        Fi_1_NV,
        Fi_1_NZV,
        Fi_2,
        Fi_2_KV,
        Fi_2_KZV,
        Fi_2_NP,
        Fi_2_NV,
        Fi_2_NZV,
        Fi_3,
        Fi_3_KV,
        Fi_3_KZV,
        Fi_3_NP,
        Fi_3_NV,
        Fi_3_NZV,
        Fikd,
        FikdDNIIS,
        FiltrationCoef,
        FiltrationCoefFormat,
        FiltrationCoefMaxFormat,
        FiltrationCoefMinFormat,
        FiltrationCoefficientOfWaterpermeability,
        FinDNIIS,
        Finn,
        Fip,
        Fis,
        Fisp,
        FlowingDispersityFactor,
        FluidityIndexFormat,
        Fraction0001_0002,
        Fraction0002_0005,
        Fraction0005_001,
        Fraction001_005,
        Fraction005_01,
        Fraction01_025,
        Fraction025_05,
        Fraction05_1,
        Fraction100_200,
        Fraction10_20,
        Fraction1_2,
        Fraction200More,
        Fraction20_40,
        Fraction2_5,
        Fraction40_60,
        Fraction5_10,
        Fraction60_100,
        FractionLess0001,
        FrostHi,
        FrozenDryDensity,
        FrozenN,
        FrozenWaterSaturation,
        FullMoistureCapacity,
        G,
        GACU,
        Ga,
        Ga0001,
        Ga01,
        Ga10,
        Ga200,
        GaFrom0001To0002,
        GaFrom0002To0005,
        GaFrom0005To001,
        GaFrom001To005,
        GaFrom005To01,
        GaFrom01To025,
        GaFrom025To05,
        GaFrom05To1,
        GaFrom100To200,
        GaFrom10To20,
        GaFrom1To2,
        GaFrom20To40,
        GaFrom2To5,
        GaFrom40To60,
        GaFrom5To10,
        GaFrom60To100,
        GaLessTest2Mm1,
        GaLessTest2Mm10,
        GaLessTest2Mm2,
        GaLessTest2Mm3,
        GaLessTest2Mm4,
        GaLessTest2Mm5,
        GaLessTest2Mm6,
        GaLessTest2Mm7,
        GaLessTest2Mm8,
        GaLessTest2Mm9,
        GaMoreTest2Mm1,
        GaMoreTest2Mm2,
        GaMoreTest2Mm3,
        GaMoreTest2Mm4,
        GaMoreTest2Mm5,
        GaMoreTest2Mm6,
        GaMoreTest2Mm7,
        GaMoreTest2Mm8,
        Geoakust,
        Gg,
        Gh,
        GrIaId,
        GrLessId,
        Graf,
        Graf2,
        Gran,
        GranularCompositionFormat,
        GrunStone,
        Grunt,
        Gsoil,
        Gw0001N2,
        Gw0001N3,
        Gw0001N5,
        Gw0001N7,
        Gw0001N9,
        Gw00020002N,
        Gw0010N,
        Gw0010N2,
        Gw0010N3,
        Gw0050N,
        Gw0050N2,
        Gw0101N,
        Gw0101N2,
        Gw0251N,
        Gw050N,
        Gw0510N,
        Gw0510N2,
        Gw100N,
        Gw1020N,
        Gw1060N,
        Gw10N,
        Gw200N,
        Gw200N2,
        Gw200N3,
        Gw200N4,
        Gw200N5,
        Gw200N6,
        Gw2040N,
        Gw2060N,
        Gw21020N,
        Gw210N,
        Gw22N,
        Gw250N,
        Gw2520N,
        Gw4060N,
        Gw51020N,
        Gw510N,
        Gw60100N,
        Gw60N,
        GwLess0005N,
        GwMore60N,
        Gyps,
        GypsumMagnesium,
        H2o,
        HCO3,
        HRockForLiability,
        HUMUS,
        Hco3MgEqv,
        HumidityLimitFlowPlastic,
        HumusFormat,
        HydrocarbonateCarbonateAlkalinityMgEqv,
        I,
        IGE,
        IL,
        ILSAT,
        IL_LESS2,
        IP,
        IR,
        Ia,
        IdCalcRes,
        IdParam,
        Idensity,
        IgeIndexKAboveScalpShiftC1,
        IgeIndexKAboveScalpShiftC2,
        IgeIndexKAboveScalpShiftC3,
        IgeIndexKAboveScalpShiftFi1,
        IgeIndexKAboveScalpShiftFi2,
        IgeIndexKAboveScalpShiftFi3,
        IgeIndexKAboveScalpShiftTanFi1,
        IgeIndexKAboveScalpShiftTanFi2,
        IgeIndexKAboveScalpShiftTanFi3,
        IgeIndexKAboveScalpStressedState_plus_t0_002,
        IgeIndexKAboveScalpStressedState_t0_002,
        IgeIndexKAboveScalpStressedState_t0_005,
        IgeIndexKAboveScalpStressedState_t0_0075,
        IgeIndexKAboveScalpStressedState_t0_01,
        IgeIndexKAboveScalpStressedState_t0_012,
        IgeIndexKAboveScalpStressedState_t0_012_plus_t0_002,
        IgeIndexKAboveScalpStressedState_t0_015,
        IgeIndexKAboveScalpStressedState_t0_015_plus_t0_005,
        IgeIndexKAboveScalpStressedState_t0_01_plus_t0_005,
        IgeIndexKAboveScalpStressedState_t0_02,
        IgeIndexKAboveScalpStressedState_t0_02_plus_t0_005,
        IgeIndexKAboveScalpStressedState_t0_03,
        IgeIndexKAboveScalpStressedState_t0_03_plus_t0_005,
        IgeIndexKAboveScalpStressedState_t0_05,
        IgeIndexKAboveScalpStressedState_t0_05_plus_t0_005,
        IgeIndexKAboveScalpUnstressedState,
        IgeIndexKAboveScalpUnstressedState_plus_t0_002,
        IgeIndexKAboveScalpUnstressedState_plus_t0_005,
        IgeIndexKAboveScalpUnstressedState_t0_002,
        IgeIndexKAboveScalpUnstressedState_t0_005,
        IgeIndexKInShiftC1,
        IgeIndexKInShiftC2,
        IgeIndexKInShiftC3,
        IgeIndexKInShiftFi1,
        IgeIndexKInShiftFi2,
        IgeIndexKInShiftFi3,
        IgeIndexKInShiftTanFi1,
        IgeIndexKInShiftTanFi2,
        IgeIndexKInShiftTanFi3,
        IgeIndexKInStressedState_plus_t0_002,
        IgeIndexKInStressedState_t0_002,
        IgeIndexKInStressedState_t0_005,
        IgeIndexKInStressedState_t0_0075,
        IgeIndexKInStressedState_t0_01,
        IgeIndexKInStressedState_t0_012,
        IgeIndexKInStressedState_t0_012_plus_t0_002,
        IgeIndexKInStressedState_t0_015,
        IgeIndexKInStressedState_t0_015_plus_t0_005,
        IgeIndexKInStressedState_t0_01_plus_t0_005,
        IgeIndexKInStressedState_t0_02,
        IgeIndexKInStressedState_t0_02_plus_t0_005,
        IgeIndexKInStressedState_t0_03,
        IgeIndexKInStressedState_t0_03_plus_t0_005,
        IgeIndexKInStressedState_t0_05,
        IgeIndexKInStressedState_t0_05_plus_t0_005,
        IgeIndexKInUnstressedState,
        IgeIndexKInUnstressedState_plus_t0_002,
        IgeIndexKInUnstressedState_plus_t0_005,
        IgeIndexKInUnstressedState_t0_002,
        IgeIndexKInUnstressedState_t0_005,
        IgeIndexKZeroCycleShiftC1,
        IgeIndexKZeroCycleShiftC2,
        IgeIndexKZeroCycleShiftC3,
        IgeIndexKZeroCycleShiftFi1,
        IgeIndexKZeroCycleShiftFi2,
        IgeIndexKZeroCycleShiftFi3,
        IgeIndexKZeroCycleShiftTanFi1,
        IgeIndexKZeroCycleShiftTanFi2,
        IgeIndexKZeroCycleShiftTanFi3,
        IgeIndexKZeroCycleStressedState_plus_t0_002,
        IgeIndexKZeroCycleStressedState_t0_002,
        IgeIndexKZeroCycleStressedState_t0_005,
        IgeIndexKZeroCycleStressedState_t0_0075,
        IgeIndexKZeroCycleStressedState_t0_01,
        IgeIndexKZeroCycleStressedState_t0_012,
        IgeIndexKZeroCycleStressedState_t0_012_plus_t0_002,
        IgeIndexKZeroCycleStressedState_t0_015,
        IgeIndexKZeroCycleStressedState_t0_015_plus_t0_005,
        IgeIndexKZeroCycleStressedState_t0_01_plus_t0_005,
        IgeIndexKZeroCycleStressedState_t0_02,
        IgeIndexKZeroCycleStressedState_t0_02_plus_t0_005,
        IgeIndexKZeroCycleStressedState_t0_03,
        IgeIndexKZeroCycleStressedState_t0_03_plus_t0_005,
        IgeIndexKZeroCycleStressedState_t0_05,
        IgeIndexKZeroCycleStressedState_t0_05_plus_t0_005,
        IgeIndexKZeroCycleUnstressedState,
        IgeIndexKZeroCycleUnstressedState_plus_t0_002,
        IgeIndexKZeroCycleUnstressedState_plus_t0_005,
        IgeIndexKZeroCycleUnstressedState_t0_002,
        IgeIndexKZeroCycleUnstressedState_t0_005,
        IgeIndexNAboveScalpShiftC1,
        IgeIndexNAboveScalpShiftC2,
        IgeIndexNAboveScalpShiftC3,
        IgeIndexNAboveScalpShiftFi1,
        IgeIndexNAboveScalpShiftFi2,
        IgeIndexNAboveScalpShiftFi3,
        IgeIndexNAboveScalpShiftTanFi1,
        IgeIndexNAboveScalpShiftTanFi2,
        IgeIndexNAboveScalpShiftTanFi3,
        IgeIndexNAboveScalpStressedState_plus_t0_002,
        IgeIndexNAboveScalpStressedState_t0_002,
        IgeIndexNAboveScalpStressedState_t0_005,
        IgeIndexNAboveScalpStressedState_t0_0075,
        IgeIndexNAboveScalpStressedState_t0_01,
        IgeIndexNAboveScalpStressedState_t0_012,
        IgeIndexNAboveScalpStressedState_t0_012_plus_t0_002,
        IgeIndexNAboveScalpStressedState_t0_015,
        IgeIndexNAboveScalpStressedState_t0_015_plus_t0_005,
        IgeIndexNAboveScalpStressedState_t0_01_plus_t0_005,
        IgeIndexNAboveScalpStressedState_t0_02,
        IgeIndexNAboveScalpStressedState_t0_02_plus_t0_005,
        IgeIndexNAboveScalpStressedState_t0_03,
        IgeIndexNAboveScalpStressedState_t0_03_plus_t0_005,
        IgeIndexNAboveScalpStressedState_t0_05,
        IgeIndexNAboveScalpStressedState_t0_05_plus_t0_005,
        IgeIndexNAboveScalpUnstressedState,
        IgeIndexNAboveScalpUnstressedState_plus_t0_002,
        IgeIndexNAboveScalpUnstressedState_plus_t0_005,
        IgeIndexNAboveScalpUnstressedState_t0_002,
        IgeIndexNAboveScalpUnstressedState_t0_005,
        IgeIndexNShiftC1,
        IgeIndexNShiftC2,
        IgeIndexNShiftC3,
        IgeIndexNShiftFi1,
        IgeIndexNShiftFi2,
        IgeIndexNShiftFi3,
        IgeIndexNShiftTanFi1,
        IgeIndexNShiftTanFi2,
        IgeIndexNShiftTanFi3,
        IgeIndexNStressedState_plus_t0_002,
        IgeIndexNStressedState_t0_002,
        IgeIndexNStressedState_t0_005,
        IgeIndexNStressedState_t0_0075,
        IgeIndexNStressedState_t0_01,
        IgeIndexNStressedState_t0_012,
        IgeIndexNStressedState_t0_012_plus_t0_002,
        IgeIndexNStressedState_t0_015,
        IgeIndexNStressedState_t0_015_plus_t0_005,
        IgeIndexNStressedState_t0_01_plus_t0_005,
        IgeIndexNStressedState_t0_02,
        IgeIndexNStressedState_t0_02_plus_t0_005,
        IgeIndexNStressedState_t0_03,
        IgeIndexNStressedState_t0_03_plus_t0_005,
        IgeIndexNStressedState_t0_05,
        IgeIndexNStressedState_t0_05_plus_t0_005,
        IgeIndexNUnstressedState,
        IgeIndexNUnstressedState_plus_t0_002,
        IgeIndexNUnstressedState_plus_t0_005,
        IgeIndexNUnstressedState_t0_002,
        IgeIndexNUnstressedState_t0_005,
        IgeIndexNZeroCycleShiftC1,
        IgeIndexNZeroCycleShiftC2,
        IgeIndexNZeroCycleShiftC3,
        IgeIndexNZeroCycleShiftFi1,
        IgeIndexNZeroCycleShiftFi2,
        IgeIndexNZeroCycleShiftFi3,
        IgeIndexNZeroCycleShiftTanFi1,
        IgeIndexNZeroCycleShiftTanFi2,
        IgeIndexNZeroCycleShiftTanFi3,
        IgeIndexNZeroCycleStressedState_plus_t0_002,
        IgeIndexNZeroCycleStressedState_t0_002,
        IgeIndexNZeroCycleStressedState_t0_005,
        IgeIndexNZeroCycleStressedState_t0_0075,
        IgeIndexNZeroCycleStressedState_t0_01,
        IgeIndexNZeroCycleStressedState_t0_012,
        IgeIndexNZeroCycleStressedState_t0_012_plus_t0_002,
        IgeIndexNZeroCycleStressedState_t0_015,
        IgeIndexNZeroCycleStressedState_t0_015_plus_t0_005,
        IgeIndexNZeroCycleStressedState_t0_01_plus_t0_005,
        IgeIndexNZeroCycleStressedState_t0_02,
        IgeIndexNZeroCycleStressedState_t0_02_plus_t0_005,
        IgeIndexNZeroCycleStressedState_t0_03,
        IgeIndexNZeroCycleStressedState_t0_03_plus_t0_005,
        IgeIndexNZeroCycleStressedState_t0_05,
        IgeIndexNZeroCycleStressedState_t0_05_plus_t0_005,
        IgeIndexNZeroCycleUnstressedState,
        IgeIndexNZeroCycleUnstressedState_plus_t0_002,
        IgeIndexNZeroCycleUnstressedState_plus_t0_005,
        IgeIndexNZeroCycleUnstressedState_t0_002,
        IgeIndexNZeroCycleUnstressedState_t0_005,
        Ii,
        Iic,
        Ik,
        IlFrozen,
        IlShrinkGr,
        IndexLiquidityFormat,
        IndexLiquidityFormatLess2,
        IndexRock,
        InnerConditionVoidRatio,
        Iom,
        Ip_WH,
        IrEr,
        IrUnitFraction,
        Ir_f,
        IsPg,
        IsspytOtsKsihK,
        IsspytOtsKsihN,
        Itot,
        JParam,
        K1K1,
        K1K2,
        K1K3,
        K2K1,
        K2K2,
        K2K3,
        K3K1,
        K3K2,
        K3K3,
        K4,
        K5,
        K6,
        K7,
        K8,
        K9,
        KD,
        KF,
        KFR,
        KL,
        KN,
        KP,
        KSOF,
        KWR,
        KWRT,
        Kc1,
        Kc2,
        Kd,
        KdCNormResult,
        KdCStrainNormResult,
        KdFiNormResult,
        KdFiStrainNormResult,
        Kf0_Max,
        Kf0_Min,
        KfMaxParam,
        KfMinParam,
        KfParam,
        KfRParam,
        Kf_GrandnessOptimum,
        Kfmax,
        Kfmin,
        KfrFormat,
        KfrTestB,
        KnCNormResult,
        KnCStrainNormResult,
        KnFiNormResult,
        KnFiStrainNormResult,
        KoefWeath,
        KorroziaArm,
        KpAccum1,
        KpAccum2,
        KpAccum3,
        KpC1,
        KpC2,
        KpC3,
        KpC_1,
        KpC_2,
        KpC_3,
        KpDegDev1,
        KpDegDev2,
        KpDegDev3,
        KpEnergoC,
        KpEnergoFi,
        KpFi,
        KpFi1,
        KpFi2,
        KpFi3,
        KpFi_1,
        KpFi_2,
        KpFi_3,
        KpGruntovyC,
        KpGruntovyFi,
        KpIgu2014C,
        KpIgu2014Fi,
        KpLoad1,
        KpLoad2,
        KpLoad3,
        KpShiftC1,
        KpShiftC2,
        KpShiftC3,
        KpShiftFi1,
        KpShiftFi2,
        KpShiftFi3,
        KpShiftResistance1,
        KpShiftResistanceD1,
        KpShiftResistanceF1,
        KpShiftT00251,
        KpShiftT00252,
        KpShiftT00253,
        KpShiftT0025_1,
        KpShiftT0025_2,
        KpShiftT0025_3,
        KpShiftT0051,
        KpShiftT0052,
        KpShiftT0053,
        KpShiftT005_1,
        KpShiftT005_2,
        KpShiftT005_3,
        KpShiftT00751,
        KpShiftT00752,
        KpShiftT00753,
        KpShiftT0075_1,
        KpShiftT0075_3,
        KpShiftT011,
        KpShiftT012,
        KpShiftT01251,
        KpShiftT01252,
        KpShiftT01253,
        KpShiftT0125_1,
        KpShiftT0125_3,
        KpShiftT013,
        KpShiftT0151,
        KpShiftT0152,
        KpShiftT0153,
        KpShiftT015_1,
        KpShiftT015_3,
        KpShiftT01_1,
        KpShiftT01_3,
        KpShiftT021,
        KpShiftT022,
        KpShiftT023,
        KpShiftT02_1,
        KpShiftT02_3,
        KpShiftT031,
        KpShiftT032,
        KpShiftT033,
        KpShiftT03_1,
        KpShiftT03_3,
        KpShiftT051,
        KpShiftT052,
        KpShiftT053,
        KpShiftT05_1,
        KpShiftT05_3,
        KpShiftTanFi1,
        KpShiftTanFi2,
        KpShiftTanFi3,
        KpT00251,
        KpT00252,
        KpT00253,
        KpT0051,
        KpT0052,
        KpT0053,
        KpT00751,
        KpT00752,
        KpT00753,
        KpT011,
        KpT012,
        KpT01251,
        KpT01252,
        KpT01253,
        KpT013,
        KpT0151,
        KpT0152,
        KpT0153,
        KpT021,
        KpT022,
        KpT023,
        KpT031,
        KpT032,
        KpT033,
        KpT051,
        KpT052,
        KpT053,
        KpTanFi1,
        KpTanFi2,
        KpTanFi3,
        KpTanFi_1,
        KpTanFi_2,
        KpTanFi_3,
        KpTau001Result,
        KpTau005Result,
        KpTau009Result,
        KpkRk,
        Ks,
        KugK,
        Kv,
        KvAccum1,
        KvAccum2,
        KvAccum3,
        KvC1,
        KvC2,
        KvC3,
        KvC_1,
        KvC_2,
        KvC_3,
        KvDegDev1,
        KvDegDev2,
        KvDegDev3,
        KvEnergoC,
        KvEnergoFi,
        KvFi1,
        KvFi2,
        KvFi3,
        KvFi_1,
        KvFi_2,
        KvFi_3,
        KvGruntovyC,
        KvGruntovyFi,
        KvIgu2014C,
        KvIgu2014Fi,
        KvLoad1,
        KvLoad2,
        KvLoad3,
        KvShiftC1,
        KvShiftC2,
        KvShiftC3,
        KvShiftFi1,
        KvShiftFi2,
        KvShiftFi3,
        KvShiftResistance1,
        KvShiftResistanceD1,
        KvShiftResistanceF1,
        KvShiftT00251,
        KvShiftT00252,
        KvShiftT00253,
        KvShiftT0025_1,
        KvShiftT0025_2,
        KvShiftT0025_3,
        KvShiftT0051,
        KvShiftT0052,
        KvShiftT0053,
        KvShiftT005_1,
        KvShiftT005_2,
        KvShiftT005_3,
        KvShiftT00751,
        KvShiftT00752,
        KvShiftT00753,
        KvShiftT0075_1,
        KvShiftT0075_3,
        KvShiftT011,
        KvShiftT012,
        KvShiftT01251,
        KvShiftT01252,
        KvShiftT01253,
        KvShiftT0125_1,
        KvShiftT0125_3,
        KvShiftT013,
        KvShiftT0151,
        KvShiftT0152,
        KvShiftT0153,
        KvShiftT015_1,
        KvShiftT015_3,
        KvShiftT01_1,
        KvShiftT01_3,
        KvShiftT021,
        KvShiftT022,
        KvShiftT023,
        KvShiftT02_1,
        KvShiftT02_3,
        KvShiftT031,
        KvShiftT032,
        KvShiftT033,
        KvShiftT03_1,
        KvShiftT03_3,
        KvShiftT051,
        KvShiftT052,
        KvShiftT053,
        KvShiftT05_1,
        KvShiftT05_3,
        KvShiftTanFi1,
        KvShiftTanFi2,
        KvShiftTanFi3,
        KvT00251,
        KvT00252,
        KvT00253,
        KvT0051,
        KvT0052,
        KvT0053,
        KvT00751,
        KvT00752,
        KvT00753,
        KvT011,
        KvT012,
        KvT01251,
        KvT01252,
        KvT01253,
        KvT013,
        KvT0151,
        KvT0152,
        KvT0153,
        KvT021,
        KvT022,
        KvT023,
        KvT031,
        KvT032,
        KvT033,
        KvT051,
        KvT052,
        KvT053,
        KvTanFi1,
        KvTanFi2,
        KvTanFi3,
        KvTanFi_1,
        KvTanFi_2,
        KvTanFi_3,
        KvTau0025Result,
        KvTau005Result,
        KvTau009Result,
        KwR,
        KwRtParam,
        KwrtFormat,
        Kzv,
        KzvAccum1,
        KzvAccum2,
        KzvAccum3,
        KzvC1,
        KzvC2,
        KzvC3,
        KzvC_1,
        KzvC_2,
        KzvC_3,
        KzvDegDev1,
        KzvDegDev2,
        KzvDegDev3,
        KzvEnergoC,
        KzvEnergoFi,
        KzvFi1,
        KzvFi2,
        KzvFi3,
        KzvFi_1,
        KzvFi_2,
        KzvFi_3,
        KzvGruntovyC,
        KzvGruntovyFi,
        KzvIgu2014C,
        KzvIgu2014Fi,
        KzvLoad1,
        KzvLoad2,
        KzvLoad3,
        KzvShiftC1,
        KzvShiftC2,
        KzvShiftC3,
        KzvShiftFi1,
        KzvShiftFi2,
        KzvShiftFi3,
        KzvShiftResistance1,
        KzvShiftResistanceD1,
        KzvShiftResistanceF1,
        KzvShiftT00251,
        KzvShiftT00252,
        KzvShiftT00253,
        KzvShiftT0025_1,
        KzvShiftT0025_2,
        KzvShiftT0025_3,
        KzvShiftT0051,
        KzvShiftT0052,
        KzvShiftT0053,
        KzvShiftT005_1,
        KzvShiftT005_2,
        KzvShiftT005_3,
        KzvShiftT00751,
        KzvShiftT00752,
        KzvShiftT00753,
        KzvShiftT0075_1,
        KzvShiftT0075_3,
        KzvShiftT011,
        KzvShiftT012,
        KzvShiftT01251,
        KzvShiftT01252,
        KzvShiftT01253,
        KzvShiftT0125_1,
        KzvShiftT0125_3,
        KzvShiftT013,
        KzvShiftT0151,
        KzvShiftT0152,
        KzvShiftT0153,
        KzvShiftT015_1,
        KzvShiftT015_3,
        KzvShiftT01_1,
        KzvShiftT01_3,
        KzvShiftT021,
        KzvShiftT022,
        KzvShiftT023,
        KzvShiftT02_1,
        KzvShiftT02_3,
        KzvShiftT031,
        KzvShiftT032,
        KzvShiftT033,
        KzvShiftT03_1,
        KzvShiftT03_3,
        KzvShiftT051,
        KzvShiftT052,
        KzvShiftT053,
        KzvShiftT05_1,
        KzvShiftT05_3,
        KzvShiftTanFi1,
        KzvShiftTanFi2,
        KzvShiftTanFi3,
        KzvT00251,
        KzvT00252,
        KzvT00253,
        KzvT0051,
        KzvT0052,
        KzvT0053,
        KzvT00751,
        KzvT00752,
        KzvT00753,
        KzvT011,
        KzvT012,
        KzvT01251,
        KzvT01252,
        KzvT01253,
        KzvT013,
        KzvT0151,
        KzvT0152,
        KzvT0153,
        KzvT021,
        KzvT022,
        KzvT023,
        KzvT031,
        KzvT032,
        KzvT033,
        KzvT051,
        KzvT052,
        KzvT053,
        KzvTanFi1,
        KzvTanFi2,
        KzvTanFi3,
        KzvTanFi_1,
        KzvTanFi_2,
        KzvTanFi_3,
        KzvTau0025Result,
        KzvTau005Result,
        KzvTau009Result,
        LAMBDAF,
        LAMBDATH,
        Lambda_F,
        Lambda_Th,
        LiquidLimit,
        LiquidLimitWlPercent,
        LiquidityIndex,
        LiquidityIndexIlAndRelativeConsistency,
        LiquidityIndexL2,
        LiquidityIndexLess2,
        MAX_DENSITY_DRY_SOIL,
        MFrozen,
        MG2,
        MT,
        M_k,
        MacroPorosity,
        Magnesium,
        MaxDensity,
        MaxDryDensity,
        MaxDrySoilPd,
        MdA,
        Mg,
        MgEqvSum,
        MgSO4,
        Mgcl2,
        Mi,
        MinPolySeries_2,
        Miner,
        ModD,
        ModDeltaT001,
        ModDeltaT001Einu,
        ModDeltaT001EinuHard,
        ModDeltaT001EinuHardIzm,
        ModDeltaT001EinuIzm,
        ModDeltaT001Izm,
        ModDeltaT005,
        ModDeltaT005Einu,
        ModDeltaT005EinuHard,
        ModDeltaT005EinuHardIzm,
        ModDeltaT005EinuIzm,
        ModDeltaT005Izm,
        ModT001,
        ModT001Einu,
        ModT001EinuHard,
        ModT001EinuHardIzm,
        ModT001EinuIzm,
        ModT001Izm,
        ModT005,
        ModT005Einu,
        ModT005EinuHard,
        ModT005EinuHardIzm,
        ModT005EinuIzm,
        ModT005Izm,
        ModT0075,
        ModT0075Einu,
        ModT0075EinuHard,
        ModT0075EinuHardIzm,
        ModT0075EinuIzm,
        ModT0075Izm,
        ModT015,
        ModT015Einu,
        ModT015EinuHard,
        ModT015EinuHardIzm,
        ModT015EinuIzm,
        ModT015Izm,
        ModulusDeformationFormat,
        ModulusDeformationSaturatedFormat,
        Moist,
        MollicLimitFormat,
        Mu,
        Mu_k,
        N9,
        NA,
        NN,
        NO2,
        NO3,
        NO3ByPartialAnalyse,
        NaCl,
        NaturalDensityP,
        NaturalMoisture,
        NaturalMoistureFormat,
        NaturalMoistureWPercent,
        Nc,
        Nmax,
        Nomber,
        Np,
        Np1Shift,
        Np2Shift,
        Np3Shift,
        NpAccum1,
        NpAccum2,
        NpAccum3,
        NpC1,
        NpC2,
        NpC3,
        NpC_1,
        NpC_2,
        NpC_3,
        NpDegDev1,
        NpDegDev2,
        NpDegDev3,
        NpEnergoC,
        NpEnergoFi,
        NpFi,
        NpFi1,
        NpFi2,
        NpFi3,
        NpFi_1,
        NpFi_2,
        NpFi_3,
        NpGruntovyC,
        NpGruntovyFi,
        NpIgu2014C,
        NpIgu2014Fi,
        NpLoad1,
        NpLoad2,
        NpLoad3,
        NpShiftC1,
        NpShiftC2,
        NpShiftC3,
        NpShiftFi1,
        NpShiftFi2,
        NpShiftFi3,
        NpShiftResistance1,
        NpShiftResistanceD1,
        NpShiftResistanceF1,
        NpShiftT00251,
        NpShiftT00252,
        NpShiftT00253,
        NpShiftT0025_1,
        NpShiftT0025_2,
        NpShiftT0025_3,
        NpShiftT0051,
        NpShiftT0052,
        NpShiftT0053,
        NpShiftT005_1,
        NpShiftT005_2,
        NpShiftT005_3,
        NpShiftT00751,
        NpShiftT00752,
        NpShiftT00753,
        NpShiftT0075_1,
        NpShiftT0075_3,
        NpShiftT011,
        NpShiftT012,
        NpShiftT01251,
        NpShiftT01252,
        NpShiftT01253,
        NpShiftT0125_1,
        NpShiftT0125_3,
        NpShiftT013,
        NpShiftT0151,
        NpShiftT0152,
        NpShiftT0153,
        NpShiftT015_1,
        NpShiftT015_3,
        NpShiftT01_1,
        NpShiftT01_3,
        NpShiftT021,
        NpShiftT022,
        NpShiftT023,
        NpShiftT02_1,
        NpShiftT02_3,
        NpShiftT031,
        NpShiftT032,
        NpShiftT033,
        NpShiftT03_1,
        NpShiftT03_3,
        NpShiftT051,
        NpShiftT052,
        NpShiftT053,
        NpShiftT05_1,
        NpShiftT05_3,
        NpShiftTanFi1,
        NpShiftTanFi2,
        NpShiftTanFi3,
        NpT00251,
        NpT00252,
        NpT00253,
        NpT0051,
        NpT0052,
        NpT0053,
        NpT00751,
        NpT00752,
        NpT00753,
        NpT011,
        NpT012,
        NpT01251,
        NpT01252,
        NpT01253,
        NpT013,
        NpT0151,
        NpT0152,
        NpT0153,
        NpT021,
        NpT022,
        NpT023,
        NpT031,
        NpT032,
        NpT033,
        NpT051,
        NpT052,
        NpT053,
        NpTanFi1,
        NpTanFi2,
        NpTanFi3,
        NpTanFi_1,
        NpTanFi_2,
        NpTanFi_3,
        NpTau0025Result,
        NpTau005Result,
        NpTau009Result,
        Nv,
        NvAccum1,
        NvAccum2,
        NvAccum3,
        NvC1,
        NvC2,
        NvC3,
        NvC_1,
        NvC_2,
        NvC_3,
        NvDegDev1,
        NvDegDev2,
        NvDegDev3,
        NvEnergoC,
        NvEnergoFi,
        NvFi1,
        NvFi2,
        NvFi3,
        NvFi_1,
        NvFi_2,
        NvFi_3,
        NvGruntovyC,
        NvGruntovyFi,
        NvIgu2014C,
        NvIgu2014Fi,
        NvLoad1,
        NvLoad2,
        NvLoad3,
        NvShiftC1,
        NvShiftC2,
        NvShiftC3,
        NvShiftFi1,
        NvShiftFi2,
        NvShiftFi3,
        NvShiftResistance1,
        NvShiftResistanceD1,
        NvShiftResistanceF1,
        NvShiftT00251,
        NvShiftT00252,
        NvShiftT00253,
        NvShiftT0025_1,
        NvShiftT0025_2,
        NvShiftT0025_3,
        NvShiftT0051,
        NvShiftT0052,
        NvShiftT0053,
        NvShiftT005_1,
        NvShiftT005_2,
        NvShiftT005_3,
        NvShiftT00751,
        NvShiftT00752,
        NvShiftT00753,
        NvShiftT0075_1,
        NvShiftT0075_3,
        NvShiftT011,
        NvShiftT012,
        NvShiftT01251,
        NvShiftT01252,
        NvShiftT01253,
        NvShiftT0125_1,
        NvShiftT0125_3,
        NvShiftT013,
        NvShiftT0151,
        NvShiftT0152,
        NvShiftT0153,
        NvShiftT015_1,
        NvShiftT015_3,
        NvShiftT01_1,
        NvShiftT01_3,
        NvShiftT021,
        NvShiftT022,
        NvShiftT023,
        NvShiftT02_1,
        NvShiftT02_3,
        NvShiftT031,
        NvShiftT032,
        NvShiftT033,
        NvShiftT03_1,
        NvShiftT03_3,
        NvShiftT051,
        NvShiftT052,
        NvShiftT053,
        NvShiftT05_1,
        NvShiftT05_3,
        NvShiftTanFi1,
        NvShiftTanFi2,
        NvShiftTanFi3,
        NvT00251,
        NvT00252,
        NvT00253,
        NvT0051,
        NvT0052,
        NvT0053,
        NvT00751,
        NvT00752,
        NvT00753,
        NvT011,
        NvT012,
        NvT01251,
        NvT01252,
        NvT01253,
        NvT013,
        NvT0151,
        NvT0152,
        NvT0153,
        NvT021,
        NvT022,
        NvT023,
        NvT031,
        NvT032,
        NvT033,
        NvT051,
        NvT052,
        NvT053,
        NvTanFi1,
        NvTanFi2,
        NvTanFi3,
        NvTanFi_1,
        NvTanFi_2,
        NvTanFi_3,
        NvTau0025Result,
        NvTau005Result,
        NvTau009Result,
        Nzv,
        NzvAccum1,
        NzvAccum2,
        NzvAccum3,
        NzvC1,
        NzvC2,
        NzvC3,
        NzvC_1,
        NzvC_2,
        NzvC_3,
        NzvDegDev1,
        NzvDegDev2,
        NzvDegDev3,
        NzvEnergoC,
        NzvEnergoFi,
        NzvFi1,
        NzvFi2,
        NzvFi3,
        NzvFi_1,
        NzvFi_2,
        NzvFi_3,
        NzvGruntovyC,
        NzvGruntovyFi,
        NzvIgu2014C,
        NzvIgu2014Fi,
        NzvLoad1,
        NzvLoad2,
        NzvLoad3,
        NzvShiftC1,
        NzvShiftC2,
        NzvShiftC3,
        NzvShiftFi1,
        NzvShiftFi2,
        NzvShiftFi3,
        NzvShiftResistance1,
        NzvShiftResistanceD1,
        NzvShiftResistanceF1,
        NzvShiftT00251,
        NzvShiftT00252,
        NzvShiftT00253,
        NzvShiftT0025_1,
        NzvShiftT0025_2,
        NzvShiftT0025_3,
        NzvShiftT0051,
        NzvShiftT0052,
        NzvShiftT0053,
        NzvShiftT005_1,
        NzvShiftT005_2,
        NzvShiftT005_3,
        NzvShiftT00751,
        NzvShiftT00752,
        NzvShiftT00753,
        NzvShiftT0075_1,
        NzvShiftT0075_3,
        NzvShiftT011,
        NzvShiftT012,
        NzvShiftT01251,
        NzvShiftT01252,
        NzvShiftT01253,
        NzvShiftT0125_1,
        NzvShiftT0125_3,
        NzvShiftT013,
        NzvShiftT0151,
        NzvShiftT0152,
        NzvShiftT0153,
        NzvShiftT015_1,
        NzvShiftT015_3,
        NzvShiftT01_1,
        NzvShiftT01_3,
        NzvShiftT021,
        NzvShiftT022,
        NzvShiftT023,
        NzvShiftT02_1,
        NzvShiftT02_3,
        NzvShiftT031,
        NzvShiftT032,
        NzvShiftT033,
        NzvShiftT03_1,
        NzvShiftT03_3,
        NzvShiftT051,
        NzvShiftT052,
        NzvShiftT053,
        NzvShiftT05_1,
        NzvShiftT05_3,
        NzvShiftTanFi1,
        NzvShiftTanFi2,
        NzvShiftTanFi3,
        NzvT00251,
        NzvT00252,
        NzvT00253,
        NzvT0051,
        NzvT0052,
        NzvT0053,
        NzvT00751,
        NzvT00752,
        NzvT00753,
        NzvT011,
        NzvT012,
        NzvT01251,
        NzvT01252,
        NzvT01253,
        NzvT013,
        NzvT0151,
        NzvT0152,
        NzvT0153,
        NzvT021,
        NzvT022,
        NzvT023,
        NzvT031,
        NzvT032,
        NzvT033,
        NzvT051,
        NzvT052,
        NzvT053,
        NzvTanFi1,
        NzvTanFi2,
        NzvTanFi3,
        NzvTanFi_1,
        NzvTanFi_2,
        NzvTanFi_3,
        NzvTau0025Result,
        NzvTau005Result,
        NzvTau009Result,
        OPTIMAL_WET,
        OptWp,
        OptimalHumidity,
        OptimalMoisture,
        OrganicMatter,
        OverConsolidationCoefficient,
        P1_Snd_Exp_Vl,
        P2_Vr,
        P3,
        PCu,
        PD,
        PH,
        PHI2,
        PHI2_KV,
        PHI2_KZV,
        PHI2_NP,
        PHI2_NV,
        PHI2_NZV,
        PHI3,
        PHI3_KV,
        PHI3_KZV,
        PHI3_NP,
        PHI3_NV,
        PHI3_NZV,
        PMAX,
        PMIN,
        PMaxPrecise,
        PMinPrecise,
        PO,
        POrPCa,
        PParam,
        PS,
        PSAT,
        PSIG_PR,
        PSL,
        PSigPr,
        PThaw,
        ParticleDensityPs,
        Pd0,
        PdMaxCalcRes,
        PdMaxParam,
        PdMinCalcRes,
        PdMinParam,
        PdSigma101,
        PdSigma102,
        PdSigma103,
        PdSigma104,
        PdSigma105,
        PdSigma201,
        PdSigma202,
        PdSigma203,
        PdSigma204,
        PdSigma205,
        PdSigma301,
        PdSigma302,
        PdSigma303,
        PdSigma304,
        PdSigma305,
        PdThaw,
        Pdf,
        Pdmin,
        Pesl,
        Pf,
        Phi,
        PiFrozen,
        PlasticLimit,
        Plasticity,
        PlasticityIndex,
        PlasticityIndexFormat,
        PlasticityIndexIp,
        PlasticityLimitWpPercent,
        Pm,
        PmParam,
        PmaxParam,
        PminParam,
        Pn1Shift,
        Pn2Shift,
        Pn3Shift,
        Por,
        PoreRatio,
        PoreRatio_f,
        PoresRatio,
        Porosity,
        Porosity1,
        PorosityCoeffFrozen,
        PorosityFormat,
        PorosityFrozen,
        Pr,
        PrFrozen,
        PressMod,
        PressReserveHi,
        PressReserveLo,
        PressureMaxFormat,
        PressureMinFormat,
        PropWadm090,
        PropWadm093,
        PropWadm095,
        PropWadm096,
        PropWadm098,
        PropWadm100,
        PsOrPsCa,
        PsSigNy,
        PsSigNyExp,
        PsSigNyH,
        PsSigNyL,
        PsSigNyLess2,
        PsSigNyMore2,
        PsSigNyP,
        Ps_WH,
        Psb,
        PsigPr,
        PsigPrCompr,
        Psigma,
        PsigmaPr,
        Psk,
        Psl,
        PswId,
        PtotFrozen,
        Q,
        Q0,
        Q0p,
        Qc0,
        Qc0p,
        Qp,
        RC,
        RCW,
        RParam,
        Raf2,
        Raf3,
        Raf4,
        Raf_FiScD_T,
        Raf_FiSmD_T,
        Raf_FiSsD_T,
        RapidLivingThreshold,
        RcParam,
        RcS,
        Rcf,
        Rcsw,
        Rcw,
        RcwParam,
        Rd,
        Rd_ng,
        RelativeCompactibilityFrozen,
        RelativeDeformOfThaw,
        RelativeDeformationCompression,
        RelativeDeformationSwellingCoefNss,
        RelativeDeformationSwellingCoefPpbb,
        RelativeDeformationUnderload,
        RelativeSamplingDeformation,
        RelativeSubsidence,
        RequiredDryDensity,
        RequiredMaxDryDensity,
        RequiredMinDryDensity,
        Rf,
        Rg,
        Ro,
        RoS,
        Ro_zd,
        RolllingLimitFormat,
        Rosk,
        Rs,
        RsbParam,
        Rsoil,
        RwParam,
        S,
        SALINITY_CONDUCT,
        SALINIZATION,
        SFrozen,
        SIG_PR,
        SO4,
        SO42,
        SR,
        Sald,
        SalinityOfSoilOnCloseDepth,
        SaltFrostRc,
        SaltFrostRf,
        SaltFrostRs,
        SaltFrozenEph,
        Salts,
        SampleSaturatedCohesionFormat,
        SampleSaturatedShiftFormat,
        SamplingDate,
        ShearCoheasion,
        ShearingResistanceIntegrity1,
        ShearingResistanceIntegrity2,
        ShellAndCoarseGravelParticlesAmmount,
        ShellCount,
        Shift0C,
        Shift0Fi,
        ShiftC,
        ShiftC1Kp,
        ShiftC1Kv,
        ShiftC1Kzv,
        ShiftC1Np,
        ShiftC1Nv,
        ShiftC1Nzv,
        ShiftC2Kp,
        ShiftC2Kv,
        ShiftC2Kzv,
        ShiftC2Np,
        ShiftC2Nv,
        ShiftC2Nzv,
        ShiftC3Kp,
        ShiftC3Kv,
        ShiftC3Kzv,
        ShiftC3Np,
        ShiftC3Nv,
        ShiftC3Nzv,
        ShiftC_NZv1,
        ShiftC_NZv2,
        ShiftC_NZv3,
        ShiftF1Kp,
        ShiftF1Kv,
        ShiftF1Kzv,
        ShiftF1Np,
        ShiftF1Nv,
        ShiftF1Nzv,
        ShiftF2Kp,
        ShiftF2Kv,
        ShiftF2Kzv,
        ShiftF2Np,
        ShiftF2Nv,
        ShiftF2Nzv,
        ShiftF3Kp,
        ShiftF3Kv,
        ShiftF3Kzv,
        ShiftF3Np,
        ShiftF3Nv,
        ShiftF3Nzv,
        ShiftFi,
        ShiftFi_NZv1,
        ShiftFi_NZv2,
        ShiftFi_NZv3,
        ShiftMaxCKp,
        ShiftMaxCKv,
        ShiftMaxCKzv,
        ShiftMaxCNp,
        ShiftMaxCNv,
        ShiftMaxCNzv,
        ShiftMaxFiKp,
        ShiftMaxFiKv,
        ShiftMaxFiKzv,
        ShiftMaxFiNp,
        ShiftMaxFiNv,
        ShiftMaxFiNzv,
        ShiftMaxTanFiKP,
        ShiftMaxTanFiKV,
        ShiftMaxTanFiKZV,
        ShiftMaxTanFiNP,
        ShiftMaxTanFiNV,
        ShiftMaxTanFiNZV,
        ShiftParam1Result,
        ShiftParam2Result,
        ShiftParamsDependency,
        ShiftPeekCKp,
        ShiftPeekCKv,
        ShiftPeekCKzv,
        ShiftPeekCNp,
        ShiftPeekCNv,
        ShiftPeekCNzv,
        ShiftPeekFiKp,
        ShiftPeekFiKv,
        ShiftPeekFiKzv,
        ShiftPeekFiNp,
        ShiftPeekFiNv,
        ShiftPeekFiNzv,
        ShiftPeekTanFiKP,
        ShiftPeekTanFiKV,
        ShiftPeekTanFiKZV,
        ShiftPeekTanFiNP,
        ShiftPeekTanFiNV,
        ShiftPeekTanFiNZV,
        ShiftResidualCKp,
        ShiftResidualCKv,
        ShiftResidualCKzv,
        ShiftResidualCNp,
        ShiftResidualCNv,
        ShiftResidualCNzv,
        ShiftResidualFiKp,
        ShiftResidualFiKv,
        ShiftResidualFiKzv,
        ShiftResidualFiNp,
        ShiftResidualFiNv,
        ShiftResidualFiNzv,
        ShiftResidualTanFiKP,
        ShiftResidualTanFiKV,
        ShiftResidualTanFiKZV,
        ShiftResidualTanFiNP,
        ShiftResidualTanFiNV,
        ShiftResidualTanFiNZV,
        ShiftTanF1Kp,
        ShiftTanF1Kv,
        ShiftTanF1Kzv,
        ShiftTanF1Np,
        ShiftTanF1Nv,
        ShiftTanF1Nzv,
        ShiftTanF2Kp,
        ShiftTanF2Kv,
        ShiftTanF2Kzv,
        ShiftTanF2Np,
        ShiftTanF2Nv,
        ShiftTanF2Nzv,
        ShiftTanF3Kp,
        ShiftTanF3Kv,
        ShiftTanF3Kzv,
        ShiftTanF3Np,
        ShiftTanF3Nv,
        ShiftTanF3Nzv,
        ShiftTanFi,
        ShiftTanFi_NZv1,
        ShiftTanFi_NZv2,
        ShiftTanFi_NZv3,
        ShiftTau,
        Shift_C,
        Shift_Fi,
        Shift_H_MinPolySeries,
        Shift_T,
        Shift_V_MinPolySeries,
        Shift_tan_Fi,
        Shrink_Dd,
        Shrink_Dh,
        Shrink_Dv,
        Shrink_Wp,
        SigPr,
        SigPrCompr,
        Sigma,
        SigmaKdFirst,
        SigmaKdLast,
        SigmaKnFirst,
        SigmaKnLast,
        SigmaNStart,
        SigmaPr,
        Sigma_ThTer,
        Sigma_f,
        Sm,
        Smoothkp,
        Smoothkv,
        Smoothkzv,
        Smoothnp,
        Smoothnv,
        Smoothnzv,
        SnipC,
        SnipFi,
        So4,
        So4ByPartialAnalyse,
        So4MgEqv,
        SoilA,
        SoilC1hn,
        SoilC1hn_2,
        SoilC1hn_3,
        SoilC1hn_4,
        SoilC1hn_6,
        SoilC1hne,
        SoilC1hnp,
        SoilC1hnp_2,
        SoilC1hnp_3,
        SoilC1hnp_4,
        SoilC1hnw,
        SoilC1hnw_2,
        SoilC1hnw_3,
        SoilC1hnw_5,
        SoilC2hn,
        SoilC2hn_2,
        SoilC2hne,
        SoilC2hnp,
        SoilC2hnw,
        SoilC3hn,
        SoilC3hn_2,
        SoilC3hne,
        SoilC3hnp,
        SoilC3hnw,
        SoilCP,
        SoilCa,
        SoilCaCO3,
        SoilCb,
        SoilCbn,
        SoilCf,
        SoilCf1hn,
        SoilCfs,
        SoilChemAni,
        SoilChemCa,
        SoilChemCl,
        SoilChemCo3,
        SoilChemFe,
        SoilChemHCO3,
        SoilChemInon,
        SoilChemK,
        SoilChemKat,
        SoilChemMg,
        SoilChemNO3,
        SoilChemNa,
        SoilChemNak,
        SoilChemPH,
        SoilChemSO4,
        SoilCos,
        SoilCosf,
        SoilCps,
        SoilCrs,
        SoilCrw,
        SoilCth,
        SoilCu,
        SoilCve,
        SoilCvt,
        SoilDC,
        SoilDCkd,
        SoilDCn1,
        SoilDCn2,
        SoilDCnn,
        SoilDE,
        SoilDFkd,
        SoilDFn1,
        SoilDFn2,
        SoilDFnn,
        SoilDK1,
        SoilDK2,
        SoilDKe,
        SoilDKf,
        SoilDKl,
        SoilDKro,
        SoilDMt,
        SoilDP1,
        SoilDP2,
        SoilDas,
        SoilDdelta,
        SoilDp,
        SoilDsal,
        SoilE,
        SoilEf,
        SoilEfrozen,
        SoilEk,
        SoilEkw,
        SoilEp1p2,
        SoilEr,
        SoilEth,
        SoilEy,
        SoilEyw,
        SoilF1hn,
        SoilF1hn_2,
        SoilF1hn_3,
        SoilF1hn_4,
        SoilF1hn_6,
        SoilF1hne,
        SoilF1hnp,
        SoilF1hnp_2,
        SoilF1hnp_3,
        SoilF1hnp_4,
        SoilF1hnw,
        SoilF1hnw_2,
        SoilF1hnw_3,
        SoilF1hnw_5,
        SoilF2hn,
        SoilF2hn_2,
        SoilF2hne,
        SoilF2hnp,
        SoilF2hnw,
        SoilF3hn,
        SoilF3hn_2,
        SoilF3hne,
        SoilF3hnp,
        SoilF3hnw,
        SoilFc,
        SoilFhimk,
        SoilG,
        SoilGS2,
        SoilGa0,
        SoilGa1,
        SoilGa10,
        SoilGa11,
        SoilGa12,
        SoilGa13,
        SoilGa14,
        SoilGa15,
        SoilGa16,
        SoilGa17,
        SoilGa18,
        SoilGa19,
        SoilGa2,
        SoilGa20,
        SoilGa21,
        SoilGa22,
        SoilGa23,
        SoilGa24,
        SoilGa25,
        SoilGa26,
        SoilGa27,
        SoilGa28,
        SoilGa29,
        SoilGa3,
        SoilGa30,
        SoilGa31,
        SoilGa32,
        SoilGa33,
        SoilGa34,
        SoilGa4,
        SoilGa5,
        SoilGa6,
        SoilGa7,
        SoilGa8,
        SoilGa9,
        SoilGumus,
        SoilGyps,
        SoilHdelta,
        SoilIGEAge,
        SoilIGEFL,
        SoilIGEGenesis,
        SoilIGEocr,
        SoilIGEst,
        SoilIGEstop,
        SoilIi,
        SoilIic,
        SoilIl,
        SoilIlsat,
        SoilImk,
        SoilIr,
        SoilItot,
        SoilJ,
        SoilK,
        SoilKwr,
        SoilLf,
        SoilLth,
        SoilLv,
        SoilM,
        SoilMk,
        SoilMkw,
        SoilNaturalIl2,
        SoilNaturalW,
        SoilNaturalWl,
        SoilNaturalWw,
        SoilNth,
        SoilOek,
        SoilOekw,
        SoilOmk,
        SoilOmkw,
        SoilPhysIp,
        SoilPhysRo,
        SoilPhysW,
        SoilPorosity,
        SoilPsl,
        SoilPsl05,
        SoilPsw,
        SoilQsr,
        SoilRafb,
        SoilRafm,
        SoilRafs,
        SoilRafw,
        SoilReo,
        SoilRod,
        SoilRodf,
        SoilRodmax,
        SoilRodmax10,
        SoilRodth,
        SoilRof,
        SoilRom,
        SoilRos,
        SoilRosat,
        SoilRoth,
        SoilRsh,
        SoilSettlingDeformation,
        SoilSiAlOtherThanFree,
        SoilSig1,
        SoilSig11,
        SoilSig12,
        SoilSig13,
        SoilSig14,
        SoilSig15,
        SoilSig21,
        SoilSig22,
        SoilSig23,
        SoilSig24,
        SoilSig25,
        SoilSig31,
        SoilSig32,
        SoilSig33,
        SoilSig34,
        SoilSig35,
        SoilSof,
        SoilSofcaco3,
        SoilSofcamgco3,
        SoilSr,
        SoilSrf,
        SoilSrth,
        SoilT,
        SoilTab1,
        SoilTau,
        SoilTau025hn,
        SoilTau025hnp,
        SoilTau025hnw,
        SoilTau025kn,
        SoilTau025knp,
        SoilTau025knw,
        SoilTau025nn,
        SoilTau025nnw,
        SoilTau025np,
        SoilTau025nv,
        SoilTau025nvp,
        SoilTau025nvw,
        SoilTau025nz,
        SoilTau025nzp,
        SoilTau025nzw,
        SoilTau025z,
        SoilTau025zp,
        SoilTau025zw,
        SoilTau05hn,
        SoilTau05hnp,
        SoilTau05hnw,
        SoilTau05kn,
        SoilTau05knp,
        SoilTau05knw,
        SoilTau05nn,
        SoilTau05nnw,
        SoilTau05np,
        SoilTau05nv,
        SoilTau05nvp,
        SoilTau05nvw,
        SoilTau05nz,
        SoilTau05nzp,
        SoilTau05nzw,
        SoilTau05z,
        SoilTau05zp,
        SoilTau05zw,
        SoilTau075hn,
        SoilTau075hnp,
        SoilTau075hnw,
        SoilTau075kn,
        SoilTau075knp,
        SoilTau075knw,
        SoilTau075nn,
        SoilTau075nnw,
        SoilTau075np,
        SoilTau075nv,
        SoilTau075nvp,
        SoilTau075nvw,
        SoilTau075nz,
        SoilTau075nzp,
        SoilTau075nzw,
        SoilTau075z,
        SoilTau075zp,
        SoilTau075zw,
        SoilTau125hn,
        SoilTau125hnp,
        SoilTau125hnw,
        SoilTau125kn,
        SoilTau125knp,
        SoilTau125knw,
        SoilTau125nn,
        SoilTau125nnw,
        SoilTau125np,
        SoilTau125nv,
        SoilTau125nvp,
        SoilTau125nvw,
        SoilTau125nz,
        SoilTau125nzp,
        SoilTau125nzw,
        SoilTau125z,
        SoilTau125zp,
        SoilTau125zw,
        SoilTau15hn,
        SoilTau15hnp,
        SoilTau15hnw,
        SoilTau15kn,
        SoilTau15knp,
        SoilTau15knw,
        SoilTau15nn,
        SoilTau15nnw,
        SoilTau15np,
        SoilTau15nv,
        SoilTau15nvp,
        SoilTau15nvw,
        SoilTau15nz,
        SoilTau15nzp,
        SoilTau15nzw,
        SoilTau15z,
        SoilTau15zp,
        SoilTau15zw,
        SoilTau1hn,
        SoilTau1hnp,
        SoilTau1hnw,
        SoilTau1kn,
        SoilTau1knp,
        SoilTau1knw,
        SoilTau1nn,
        SoilTau1nnw,
        SoilTau1np,
        SoilTau1nv,
        SoilTau1nvp,
        SoilTau1nvw,
        SoilTau1nz,
        SoilTau1nzp,
        SoilTau1nzw,
        SoilTau1z,
        SoilTau1zp,
        SoilTau1zw,
        SoilTau2hn,
        SoilTau2hnp,
        SoilTau2hnw,
        SoilTau2kn,
        SoilTau2knp,
        SoilTau2knw,
        SoilTau2nn,
        SoilTau2nnw,
        SoilTau2np,
        SoilTau2nv,
        SoilTau2nvp,
        SoilTau2nvw,
        SoilTau2nz,
        SoilTau2nzp,
        SoilTau2nzw,
        SoilTau2z,
        SoilTau2zp,
        SoilTau2zw,
        SoilTau3hn,
        SoilTau3hnp,
        SoilTau3hnw,
        SoilTau3kn,
        SoilTau3knp,
        SoilTau3knw,
        SoilTau3nn,
        SoilTau3nnw,
        SoilTau3np,
        SoilTau3nv,
        SoilTau3nvp,
        SoilTau3nvw,
        SoilTau3nz,
        SoilTau3nzp,
        SoilTau3nzw,
        SoilTau3z,
        SoilTau3zp,
        SoilTau3zw,
        SoilTau5hn,
        SoilTau5hnp,
        SoilTau5hnw,
        SoilTau5kn,
        SoilTau5knp,
        SoilTau5knw,
        SoilTau5nn,
        SoilTau5nnw,
        SoilTau5np,
        SoilTau5nv,
        SoilTau5nvp,
        SoilTau5nvw,
        SoilTau5nz,
        SoilTau5nzp,
        SoilTau5nzw,
        SoilTau5z,
        SoilTau5zp,
        SoilTau5zw,
        SoilTbf,
        SoilTgf1hn,
        SoilTgf1hn_2,
        SoilTgf1hn_3,
        SoilTgf1hn_5,
        SoilTgf1hnp,
        SoilTgf1hnp_2,
        SoilTgf1hnp_4,
        SoilTgf1hnp_6,
        SoilTgf1hnw,
        SoilTgf1hnw_2,
        SoilTgf1hnw_4,
        SoilTgf1hnw_6,
        SoilTgf2hn,
        SoilTgf2hnp,
        SoilTgf2hnw,
        SoilTgf3hn,
        SoilTgf3hnp,
        SoilTgf3hnw,
        SoilVdelta,
        SoilViu,
        SoilViv,
        SoilWadm0,
        SoilWadm1,
        SoilWadm2,
        SoilWadm3,
        SoilWadm4,
        SoilWadm5,
        SoilWh,
        SoilWi,
        SoilWic,
        SoilWightMassFraction,
        SoilWightSpecificWight0001To0002,
        SoilWightSpecificWight0002To0005,
        SoilWightSpecificWight0005To001,
        SoilWightSpecificWight001To005,
        SoilWightSpecificWight005To01,
        SoilWightSpecificWight01To025,
        SoilWightSpecificWight025To05,
        SoilWightSpecificWight05To1,
        SoilWightSpecificWight100To200,
        SoilWightSpecificWight10To20,
        SoilWightSpecificWight1To2,
        SoilWightSpecificWight20To40,
        SoilWightSpecificWight2To5,
        SoilWightSpecificWight40To60,
        SoilWightSpecificWight5To10,
        SoilWightSpecificWight60To100,
        SoilWightSpecificWightLess0001,
        SoilWightSpecificWightMore200,
        SoilWightSpecificWightPured,
        SoilWl,
        SoilWm,
        SoilWopt,
        SoilWopt10,
        SoilWp,
        SoilWpu,
        SoilWsat,
        SoilWsw,
        SoilWtot,
        SoilWw,
        Soildgyp,
        Soilmu,
        SolidDensityFormat,
        SpecificAdhesionFrozen,
        Sr1,
        Sr2,
        Sr2f,
        SrThaw,
        Sr_f,
        Srf,
        Ss,
        Stb,
        Stkp,
        Stkv,
        Stkzv,
        Stnp,
        Stnv,
        Stnzv,
        StringUzl,
        StrippingType,
        SumAnion,
        SumCation,
        SumSulfates,
        SupportCoefficientStructDiscturbed,
        Svkp,
        Svkv,
        Svkzv,
        Svnp,
        Svnv,
        Svnzv,
        SwellingDegree,
        SwellingTestRelativeSwellingWithoutLoading,
        T001,
        T001Einu,
        T001EinuHard,
        T001EinuHardIzm,
        T001EinuIzm,
        T001Izm,
        T002,
        T0025,
        T00250,
        T00250_,
        T00250p,
        T00250p_,
        T00251,
        T00251Kp,
        T00251Kv,
        T00251Kzv,
        T00251N,
        T00251NV,
        T00251Np,
        T00251Nv,
        T00251Nzv,
        T00251V,
        T00251Zv,
        T00251_,
        T00252,
        T00252Kp,
        T00252Kv,
        T00252Kzv,
        T00252Np,
        T00252Nv,
        T00252Nzv,
        T00252_,
        T00253,
        T00253Kp,
        T00253Kv,
        T00253Kzv,
        T00253N,
        T00253NV,
        T00253Np,
        T00253Nv,
        T00253Nzv,
        T00253V,
        T00253Zv,
        T0025KpShift1,
        T0025KpShift2,
        T0025KpShift3,
        T0025KvShift1,
        T0025KvShift2,
        T0025KvShift3,
        T0025KzvShift1,
        T0025KzvShift2,
        T0025KzvShift3,
        T0025NpShift1,
        T0025NpShift2,
        T0025NpShift3,
        T0025NvShift1,
        T0025NvShift2,
        T0025NvShift3,
        T0025NzvShift1,
        T0025NzvShift2,
        T0025NzvShift3,
        T0025_,
        T0025p,
        T0025p_,
        T002Einu,
        T002EinuHard,
        T002EinuHardIzm,
        T002EinuIzm,
        T002Izm,
        T003,
        T003Einu,
        T003EinuHard,
        T003EinuHardIzm,
        T003EinuIzm,
        T003Izm,
        T005,
        T0050,
        T0050_,
        T0050p,
        T0050p_,
        T0051,
        T0051Kp,
        T0051Kv,
        T0051Kzv,
        T0051N,
        T0051NV,
        T0051Np,
        T0051Nv,
        T0051Nzv,
        T0051V,
        T0051Zv,
        T0051_,
        T0052,
        T0052Kp,
        T0052Kv,
        T0052Kzv,
        T0052Np,
        T0052Nv,
        T0052Nzv,
        T0052_,
        T0053,
        T0053Kp,
        T0053Kv,
        T0053Kzv,
        T0053N,
        T0053NV,
        T0053Np,
        T0053Nv,
        T0053Nzv,
        T0053V,
        T0053Zv,
        T005Einu,
        T005EinuHard,
        T005EinuHardIzm,
        T005EinuIzm,
        T005Izm,
        T005KpShift1,
        T005KpShift2,
        T005KpShift3,
        T005KvShift1,
        T005KvShift2,
        T005KvShift3,
        T005KzvShift1,
        T005KzvShift2,
        T005KzvShift3,
        T005NpShift1,
        T005NpShift2,
        T005NpShift3,
        T005NvShift1,
        T005NvShift2,
        T005NvShift3,
        T005NzvShift1,
        T005NzvShift2,
        T005NzvShift3,
        T005_,
        T005p,
        T005p_,
        T0075,
        T00750,
        T00750_,
        T00750p,
        T00750p_,
        T00751,
        T00751Kp,
        T00751Kv,
        T00751Kzv,
        T00751N,
        T00751NV,
        T00751Np,
        T00751Nv,
        T00751Nzv,
        T00751V,
        T00751Zv,
        T00751_,
        T00752,
        T00752Kp,
        T00752Kv,
        T00752Kzv,
        T00752Np,
        T00752Nv,
        T00752Nzv,
        T00752_,
        T00753,
        T00753Kp,
        T00753Kv,
        T00753Kzv,
        T00753N,
        T00753NV,
        T00753Np,
        T00753Nv,
        T00753Nzv,
        T00753V,
        T00753Zv,
        T0075Einu,
        T0075EinuHard,
        T0075EinuHardIzm,
        T0075EinuIzm,
        T0075Izm,
        T0075KpShift1,
        T0075KpShift2,
        T0075KpShift3,
        T0075KvShift1,
        T0075KvShift2,
        T0075KvShift3,
        T0075KzvShift1,
        T0075KzvShift2,
        T0075KzvShift3,
        T0075NpShift1,
        T0075NpShift2,
        T0075NpShift3,
        T0075NvShift1,
        T0075NvShift2,
        T0075NvShift3,
        T0075NzvShift1,
        T0075NzvShift2,
        T0075NzvShift3,
        T0075_,
        T0075p,
        T0075p_,
        T01,
        T011,
        T0110,
        T0110_,
        T0110p,
        T0110p_,
        T0111,
        T0111_,
        T0112,
        T0112_,
        T011Kp,
        T011Kv,
        T011Kzv,
        T011N,
        T011NV,
        T011Np,
        T011Nv,
        T011Nzv,
        T011V,
        T011Zv,
        T011_,
        T011p,
        T011p_,
        T0125,
        T01250,
        T01250_,
        T01250p,
        T01250p_,
        T01251,
        T01251Kp,
        T01251Kv,
        T01251Kzv,
        T01251N,
        T01251NV,
        T01251Np,
        T01251Nv,
        T01251Nzv,
        T01251V,
        T01251Zv,
        T01251_,
        T01252,
        T01252Kp,
        T01252Kv,
        T01252Kzv,
        T01252Np,
        T01252Nv,
        T01252Nzv,
        T01252_,
        T01253,
        T01253Kp,
        T01253Kv,
        T01253Kzv,
        T01253N,
        T01253NV,
        T01253Np,
        T01253Nv,
        T01253Nzv,
        T01253V,
        T01253Zv,
        T0125KpShift1,
        T0125KpShift2,
        T0125KpShift3,
        T0125KvShift1,
        T0125KvShift2,
        T0125KvShift3,
        T0125KzvShift1,
        T0125KzvShift2,
        T0125KzvShift3,
        T0125NpShift1,
        T0125NpShift2,
        T0125NpShift3,
        T0125NvShift1,
        T0125NvShift2,
        T0125NvShift3,
        T0125NzvShift1,
        T0125NzvShift2,
        T0125NzvShift3,
        T0125_,
        T0125p,
        T0125p_,
        T012Kp,
        T012Kv,
        T012Kzv,
        T012Np,
        T012Nv,
        T012Nzv,
        T013,
        T013Kp,
        T013Kv,
        T013Kzv,
        T013N,
        T013NV,
        T013Np,
        T013Nv,
        T013Nzv,
        T013V,
        T013Zv,
        T015,
        T0150,
        T0150_,
        T0150p,
        T0150p_,
        T0151,
        T0151Kp,
        T0151Kv,
        T0151Kzv,
        T0151N,
        T0151NV,
        T0151Np,
        T0151Nv,
        T0151Nzv,
        T0151V,
        T0151Zv,
        T0151_,
        T0152,
        T0152Kp,
        T0152Kv,
        T0152Kzv,
        T0152Np,
        T0152Nv,
        T0152Nzv,
        T0152_,
        T0153,
        T0153Kp,
        T0153Kv,
        T0153Kzv,
        T0153N,
        T0153NV,
        T0153Np,
        T0153Nv,
        T0153Nzv,
        T0153V,
        T0153Zv,
        T015Einu,
        T015EinuHard,
        T015EinuHardIzm,
        T015EinuIzm,
        T015Izm,
        T015KpShift1,
        T015KpShift2,
        T015KpShift3,
        T015KvShift1,
        T015KvShift2,
        T015KvShift3,
        T015KzvShift1,
        T015KzvShift2,
        T015KzvShift3,
        T015NpShift1,
        T015NpShift2,
        T015NpShift3,
        T015NvShift1,
        T015NvShift2,
        T015NvShift3,
        T015NzvShift1,
        T015NzvShift2,
        T015NzvShift3,
        T015_,
        T015p,
        T015p_,
        T01Einu,
        T01EinuHard,
        T01EinuHardIzm,
        T01EinuIzm,
        T01Izm,
        T01KpShift1,
        T01KpShift2,
        T01KpShift3,
        T01KvShift1,
        T01KvShift2,
        T01KvShift3,
        T01KzvShift1,
        T01KzvShift2,
        T01KzvShift3,
        T01NpShift1,
        T01NpShift2,
        T01NpShift3,
        T01NvShift1,
        T01NvShift2,
        T01NvShift3,
        T01NzvShift1,
        T01NzvShift2,
        T01NzvShift3,
        T02,
        T021,
        T0210,
        T0210_,
        T0210p,
        T0210p_,
        T0211,
        T0211_,
        T0212,
        T0212_,
        T021Kp,
        T021Kv,
        T021Kzv,
        T021N,
        T021NV,
        T021Np,
        T021Nv,
        T021Nzv,
        T021V,
        T021Zv,
        T021_,
        T021p,
        T021p_,
        T022Kp,
        T022Kv,
        T022Kzv,
        T022Np,
        T022Nv,
        T022Nzv,
        T023,
        T023Kp,
        T023Kv,
        T023Kzv,
        T023N,
        T023NV,
        T023Np,
        T023Nv,
        T023Nzv,
        T023V,
        T023Zv,
        T02Einu,
        T02EinuHard,
        T02EinuHardIzm,
        T02EinuIzm,
        T02Izm,
        T02KpShift1,
        T02KpShift2,
        T02KpShift3,
        T02KvShift1,
        T02KvShift2,
        T02KvShift3,
        T02KzvShift1,
        T02KzvShift2,
        T02KzvShift3,
        T02NpShift1,
        T02NpShift2,
        T02NpShift3,
        T02NvShift1,
        T02NvShift2,
        T02NvShift3,
        T02NzvShift1,
        T02NzvShift2,
        T02NzvShift3,
        T03,
        T031,
        T0310,
        T0310_,
        T0310p,
        T0310p_,
        T0311,
        T0311_,
        T0312,
        T0312_,
        T031Kp,
        T031Kv,
        T031Kzv,
        T031N,
        T031NV,
        T031Np,
        T031Nv,
        T031Nzv,
        T031V,
        T031Zv,
        T031_,
        T031p,
        T031p_,
        T032,
        T032Kp,
        T032Kv,
        T032Kzv,
        T032N,
        T032NV,
        T032Np,
        T032Nv,
        T032Nzv,
        T032V,
        T032Zv,
        T033,
        T033Kp,
        T033Kv,
        T033Kzv,
        T033N,
        T033NV,
        T033Np,
        T033Nv,
        T033Nzv,
        T033V,
        T033Zv,
        T03Einu,
        T03EinuHard,
        T03EinuHardIzm,
        T03EinuIzm,
        T03Izm,
        T03KpShift1,
        T03KpShift2,
        T03KpShift3,
        T03KvShift1,
        T03KvShift2,
        T03KvShift3,
        T03KzvShift1,
        T03KzvShift2,
        T03KzvShift3,
        T03NpShift1,
        T03NpShift2,
        T03NpShift3,
        T03NvShift1,
        T03NvShift2,
        T03NvShift3,
        T03NzvShift1,
        T03NzvShift2,
        T03NzvShift3,
        T05,
        T050,
        T050Einu,
        T050EinuHard,
        T050EinuHardIzm,
        T050EinuIzm,
        T050Izm,
        T050_,
        T050p,
        T050p_,
        T051,
        T0512,
        T0512_,
        T051Kp,
        T051Kv,
        T051Kzv,
        T051N,
        T051NV,
        T051Np,
        T051Nv,
        T051Nzv,
        T051V,
        T051Zv,
        T051_,
        T052,
        T052Kp,
        T052Kv,
        T052Kzv,
        T052N,
        T052NV,
        T052Np,
        T052Nv,
        T052Nzv,
        T052V,
        T052Zv,
        T053,
        T053Kp,
        T053Kv,
        T053Kzv,
        T053N,
        T053NV,
        T053Np,
        T053Nv,
        T053Nzv,
        T053V,
        T053Zv,
        T05Einu,
        T05EinuHard,
        T05EinuHardIzm,
        T05EinuIzm,
        T05Izm,
        T05KpShift1,
        T05KpShift2,
        T05KpShift3,
        T05KvShift1,
        T05KvShift2,
        T05KvShift3,
        T05KzvShift1,
        T05KzvShift2,
        T05KzvShift3,
        T05NpShift1,
        T05NpShift2,
        T05NpShift3,
        T05NvShift1,
        T05NvShift2,
        T05NvShift3,
        T05NzvShift1,
        T05NzvShift2,
        T05NzvShift3,
        T05_,
        T05p,
        T05p_,
        TAN_PHI1,
        TAN_PHI1_KV,
        TAN_PHI1_KZV,
        TAN_PHI1_NP,
        TAN_PHI1_NV,
        TAN_PHI1_NZV,
        TAN_PHI2,
        TAN_PHI2_KV,
        TAN_PHI2_KZV,
        TAN_PHI2_NP,
        TAN_PHI2_NV,
        TAN_PHI2_NZV,
        TAN_PHI3,
        TAN_PHI3_KV,
        TAN_PHI3_KZV,
        TAN_PHI3_NP,
        TAN_PHI3_NV,
        TAN_PHI3_NZV,
        TFrozen,
        TO001to005,
        TO005to01,
        TO01to025,
        TO025to05,
        TO05to1,
        TO1to2,
        TO2to5,
        TO5to10,
        TO60to200,
        T_002_5_1,
        T_002_5_1_KV,
        T_002_5_1_KZV,
        T_002_5_1_NP,
        T_002_5_1_NV,
        T_002_5_1_NZV,
        T_002_5_2,
        T_002_5_2_KV,
        T_002_5_2_KZV,
        T_002_5_2_NP,
        T_002_5_2_NV,
        T_002_5_2_NZV,
        T_002_5_3,
        T_002_5_3_KV,
        T_002_5_3_KZV,
        T_002_5_3_NP,
        T_002_5_3_NV,
        T_002_5_3_NZV,
        T_005_1,
        T_005_1_KV,
        T_005_1_KZV,
        T_005_1_NP,
        T_005_1_NV,
        T_005_1_NZV,
        T_005_2,
        T_005_2_KV,
        T_005_2_KZV,
        T_005_2_NP,
        T_005_2_NV,
        T_005_2_NZV,
        T_005_3,
        T_005_3_KV,
        T_005_3_KZV,
        T_005_3_NP,
        T_005_3_NV,
        T_005_3_NZV,
        T_007_5_1,
        T_007_5_1_KV,
        T_007_5_1_KZV,
        T_007_5_1_NP,
        T_007_5_1_NV,
        T_007_5_1_NZV,
        T_007_5_2,
        T_007_5_2_KV,
        T_007_5_2_KZV,
        T_007_5_2_NP,
        T_007_5_2_NV,
        T_007_5_2_NZV,
        T_007_5_3,
        T_007_5_3_KV,
        T_007_5_3_KZV,
        T_007_5_3_NP,
        T_007_5_3_NV,
        T_007_5_3_NZV,
        T_012_5_1,
        T_012_5_1_KV,
        T_012_5_1_KZV,
        T_012_5_1_NP,
        T_012_5_1_NV,
        T_012_5_1_NZV,
        T_012_5_2,
        T_012_5_2_KV,
        T_012_5_2_KZV,
        T_012_5_2_NP,
        T_012_5_2_NV,
        T_012_5_2_NZV,
        T_012_5_3,
        T_012_5_3_KV,
        T_012_5_3_KZV,
        T_012_5_3_NP,
        T_012_5_3_NV,
        T_012_5_3_NZV,
        T_01_1,
        T_01_1_KV,
        T_01_1_KZV,
        T_01_1_NP,
        T_01_1_NV,
        T_01_1_NZV,
        T_01_2,
        T_01_2_KV,
        T_01_2_KZV,
        T_01_2_NP,
        T_01_2_NV,
        T_01_2_NZV,
        T_01_3,
        T_01_3_KV,
        T_01_3_KZV,
        T_01_3_NP,
        T_01_3_NV,
        T_01_3_NZV,
        T_01_5_1,
        T_01_5_1_KV,
        T_01_5_1_KZV,
        T_01_5_1_NP,
        T_01_5_1_NV,
        T_01_5_1_NZV,
        T_01_5_2,
        T_01_5_2_KV,
        T_01_5_2_KZV,
        T_01_5_2_NP,
        T_01_5_2_NV,
        T_01_5_2_NZV,
        T_02_1,
        T_02_1_KV,
        T_02_1_KZV,
        T_02_1_NP,
        T_02_1_NV,
        T_02_1_NZV,
        T_02_2,
        T_02_2_KV,
        T_02_2_KZV,
        T_02_2_NP,
        T_02_2_NV,
        T_02_2_NZV,
        T_03_1,
        T_03_1_KV,
        T_03_1_KZV,
        T_03_1_NP,
        T_03_1_NV,
        T_03_1_NZV,
        T_03_2,
        T_03_2_KV,
        T_03_2_KZV,
        T_03_2_NP,
        T_03_2_NV,
        T_03_2_NZV,
        T_05_1,
        T_05_1_KV,
        T_05_1_KZV,
        T_05_1_NP,
        T_05_1_NV,
        T_05_1_NZV,
        T_05_2,
        T_05_2_KV,
        T_05_2_KZV,
        T_05_2_NP,
        T_05_2_NV,
        T_05_2_NZV,
        T_ces,
        T_thprv,
        T_thter,
        TanFi,
        TanFi1,
        TanFi1Einu,
        TanFi1EinuHard,
        TanFi1EinuHardIzm,
        TanFi1EinuIzm,
        TanFi1Izm,
        TanFi1Kp,
        TanFi1Kv,
        TanFi1Kzv,
        TanFi1N,
        TanFi1NV,
        TanFi1Np,
        TanFi1Nv,
        TanFi1Nzv,
        TanFi1Shift,
        TanFi1V,
        TanFi1Zv,
        TanFi2,
        TanFi2Einu,
        TanFi2EinuHard,
        TanFi2EinuHardIzm,
        TanFi2EinuIzm,
        TanFi2Izm,
        TanFi2Kp,
        TanFi2Kv,
        TanFi2Kzv,
        TanFi2N,
        TanFi2NV,
        TanFi2Np,
        TanFi2Nv,
        TanFi2Nzv,
        TanFi2Shift,
        TanFi2V,
        TanFi2Zv,
        TanFi3,
        TanFi3Einu,
        TanFi3EinuHard,
        TanFi3EinuHardIzm,
        TanFi3EinuIzm,
        TanFi3Izm,
        TanFi3Kp,
        TanFi3Kv,
        TanFi3Kzv,
        TanFi3N,
        TanFi3NV,
        TanFi3Np,
        TanFi3Nv,
        TanFi3Nzv,
        TanFi3Shift,
        TanFi3V,
        TanFi3Zv,
        TanFiKn1,
        TanFiKnv1,
        TanFiKnzv1,
        TanFiKp1,
        TanFiKp2,
        TanFiKp3,
        TanFiKpShift1,
        TanFiKpShift2,
        TanFiKpShift3,
        TanFiKv1,
        TanFiKv2,
        TanFiKv3,
        TanFiKvShift1,
        TanFiKvShift2,
        TanFiKvShift3,
        TanFiKzv1,
        TanFiKzv2,
        TanFiKzv3,
        TanFiKzvShift1,
        TanFiKzvShift2,
        TanFiKzvShift3,
        TanFiNZV2,
        TanFiNZV3,
        TanFiNp1,
        TanFiNp1Shift,
        TanFiNp2,
        TanFiNp2Shift,
        TanFiNp3,
        TanFiNp3Shift,
        TanFiNpShift1,
        TanFiNpShift2,
        TanFiNpShift3,
        TanFiNv1,
        TanFiNv2,
        TanFiNv3,
        TanFiNvShift1,
        TanFiNvShift2,
        TanFiNvShift3,
        TanFiNzv1,
        TanFiNzv2,
        TanFiNzv3,
        TanFiNzvShift1,
        TanFiNzvShift2,
        TanFiNzvShift3,
        TanFi_1,
        TanFi_1_KV,
        TanFi_1_KZV,
        TanFi_1_NP,
        TanFi_1_NV,
        TanFi_1_NZV,
        TanFi_2,
        TanFi_2_KV,
        TanFi_2_KZV,
        TanFi_2_NP,
        TanFi_2_NV,
        TanFi_2_NZV,
        TanFi_3,
        TanFi_3_KV,
        TanFi_3_KZV,
        TanFi_3_NP,
        TanFi_3_NV,
        TanFi_3_NZV,
        TanFiknp3,
        TanFisand,
        TanSmoothKp,
        TanSmoothKv,
        TanSmoothKzv,
        TanSmoothNp,
        TanSmoothNv,
        TanSmoothNzv,
        TanStKp,
        TanStKv,
        TanStKzv,
        TanStNp,
        TanStNv,
        TanStNzv,
        TanVKp,
        TanVKv,
        TanVKzv,
        TanVNp,
        TanVNv,
        TanVNzv,
        Tau,
        Tb,
        Tbf,
        TbvOtsKsihK,
        TbvOtsKsihN,
        TbzvOtsKsihK,
        TbzvOtsKsihN,
        TempBackFreezing,
        TempSoil,
        Temperature,
        Temperature_ThTer,
        Teplopr,
        ThawCoefficient,
        ThawDepth,
        ThawedE,
        ThawedP,
        ThawedPd,
        ThawedSr,
        TotalAnalysisMoisture,
        TotalMoisture,
        TotalSalt,
        TrG,
        TrK,
        TrMK,
        TrU,
        TriaxCoheasion,
        TriaxCompressCnn,
        TriaxCompressConvergenceRatio,
        TriaxCompressCuNormative,
        TriaxCompressFinn,
        TriaxCompressFormationVriationRatio,
        TriaxCompressModuleFormationNormative,
        TriaxCompressRelativeDeformationModule,
        TriaxCompressSigma1First,
        TriaxCompressSigma1Last,
        TriaxE,
        TriaxEffectiveFiKd,
        TriaxEffectiveFiKn,
        TriaxEffectiveFiNn,
        TriaxEffectiveKd,
        TriaxEffectiveKn,
        TriaxEffectiveNn,
        TriaxKd,
        TriaxKn,
        TriaxNn,
        TriaxStrainCnn,
        TriaxStrainFinn,
        Triax_C,
        Triax_Fi,
        Triax_Sigma,
        Tt,
        Type,
        U,
        Vodorastvg,
        VoidRatioE,
        VoidRatioFormat,
        Vs,
        Vydg,
        W05,
        W05Frozen,
        W1,
        W2,
        W2Frozen,
        W95,
        WADM090,
        WADM093,
        WADM095,
        WADM096,
        WADM098,
        WADM100,
        WCbyCalciumCarbonate,
        WFrozen,
        WIt,
        WL,
        WOpt,
        WP,
        WSAT,
        WSw,
        WSw2,
        W_LESS2,
        W_Less2_Fluidity,
        W_Limit_Fluidity,
        W_MORE2,
        W_More2_Fluidity,
        W_Rolling_Fluidity,
        W_Rolling_Plastic_Fluidity,
        W_WL,
        W_ces,
        W_ces_CM,
        W_ces_ST,
        W_f,
        WadmParam00,
        WadmParam01,
        WadmParam02,
        WadmParam03,
        WadmParam04,
        WadmParam05,
        WaterContentOfDrying105CConditionalyOnlyInclusion,
        WaterCut,
        WaterSaturation,
        WaterSaturationDegreeFormat,
        WatercontentRatio,
        Wca,
        WellName,
        Wexp,
        Wg,
        Wi,
        Wic,
        Wless2,
        Wm,
        Wm0,
        WmParam,
        Wmh,
        Wmore2,
        WorkingMagnesium,
        Wot,
        Ws,
        WsLess2,
        WsMore2,
        Wsc,
        WswId,
        Wtot,
        WtotParam,
        Wts,
        Wtt,
        Ww,
        Wwet,
        X00251,
        X00251K,
        X00252,
        X00252K,
        X00253,
        X00253K,
        X0051,
        X0051K,
        X0052,
        X0052K,
        X0053,
        X0053K,
        X00751,
        X00751K,
        X00752,
        X00752K,
        X00753,
        X00753K,
        X011,
        X011K,
        X012,
        X01251,
        X01251K,
        X01252,
        X01252K,
        X01253,
        X01253K,
        X012K,
        X013,
        X013K,
        X0151,
        X0151K,
        X0152,
        X0152K,
        X0153,
        X0153K,
        X021,
        X021K,
        X022,
        X022K,
        X023,
        X023K,
        X031,
        X031K,
        X032,
        X032K,
        X033,
        X033K,
        X051,
        X051K,
        X052,
        X052K,
        X053,
        X053K,
        Z,
        Zp_cp,
        Zp_cp_raw,
        Zs,
        Zs_1,
        Zs_2,
        Zs_cd,
        Zs_cp,
        Zs_cp_raw,
        c,
        c0,
        c0p,
        c1,
        c1_kp,
        c1_kv,
        c1_kzv,
        c1_np,
        c1_nv,
        c1_nzv,
        c2,
        c2_kp,
        c2_kv,
        c2_kzv,
        c2_np,
        c2_nv,
        c2_nzv,
        c3_kp,
        c3_kv,
        c3_kzv,
        c3_np,
        c3_nv,
        c3_nzv,
        cII_f1,
        cII_f2,
        cII_f3,
        cII_f4,
        cII_f5,
        cII_f6,
        c_f1,
        c_f2,
        c_f3,
        c_f4,
        c_f5,
        c_f6,
        cf_frozen,
        chem_ion_an_sum,
        chem_ion_ca2,
        chem_ion_cl,
        chem_ion_co3,
        chem_ion_fe,
        chem_ion_hco3,
        chem_ion_ions_sum,
        chem_ion_k,
        chem_ion_k_na_sum,
        chem_ion_kat_sum,
        chem_ion_mg2,
        chem_ion_na,
        chem_ion_no3,
        chem_ion_so4,
        cn_f1,
        cn_f1_0,
        cn_f1_0_1,
        cn_f1_0_2,
        cn_f2,
        cn_f2_0,
        cn_f2_0_1,
        cn_f2_0_2,
        cn_f3,
        cn_f3_0,
        cn_f3_0_1,
        cn_f3_0_2,
        cn_f4,
        cn_f4_0,
        cn_f4_0_1,
        cn_f4_0_2,
        cn_f5,
        cn_f5_0,
        cn_f5_0_1,
        cn_f5_0_2,
        cn_f6,
        cn_f6_0,
        cn_f6_0_1,
        cn_f6_0_2,
        cp,
        cps_soil_frozen,
        cs,
        cs1,
        cs2,
        csp,
        cth_frozen,
        dry_residue,
        eK,
        eKW,
        e_thaw_frozen,
        fi,
        fi0,
        fi0p,
        fi1,
        fi1_kp,
        fi1_kv,
        fi1_kzv,
        fi1_np,
        fi1_nv,
        fi1_nzv,
        fi2,
        fi2_kp,
        fi2_kv,
        fi2_kzv,
        fi2_np,
        fi2_nv,
        fi2_nzv,
        fi3_kp,
        fi3_kv,
        fi3_kzv,
        fi3_np,
        fi3_nv,
        fi3_nzv,
        fiE_f1,
        fiE_f2,
        fiE_f3,
        fiE_f4,
        fiE_f5,
        fiE_f6,
        fiII_f1,
        fiII_f2,
        fiII_f3,
        fiII_f4,
        fiII_f5,
        fiII_f6,
        fiLt_f1,
        fiLt_f2,
        fiLt_f3,
        fiLt_f4,
        fiLt_f5,
        fiLt_f6,
        fiknp3,
        fip,
        fis,
        fis1,
        fis2,
        fisand,
        fisp,
        ii_soil_frozen,
        iic_soil_frozen,
        il,
        il_less2,
        ilsat,
        ip,
        ir,
        itot_soil_frozen,
        lambdaF,
        lambdaTh,
        lambda_f_frozen,
        lambda_th_frozen,
        lnu,
        lv_frozen,
        n,
        n_thaw_frozen,
        p01,
        p02,
        p03,
        p04,
        p05,
        p06,
        p07,
        p08,
        p10,
        p11,
        p12,
        p13,
        p14,
        p15,
        p16,
        p17,
        p18,
        p19,
        p20,
        p22,
        p23,
        p24,
        p25,
        p26,
        p27,
        p28,
        p29,
        p30,
        p31,
        pH,
        p_thaw_frozen,
        pd,
        pd_soil_frozen,
        pd_thaw_frozen,
        pr,
        pr_frozen,
        ps,
        psat,
        q,
        qcp,
        s01,
        s02,
        s03,
        s04,
        s05,
        s06,
        s07,
        s08,
        s10,
        s11,
        s12,
        s13,
        s14,
        s15,
        s16,
        s17,
        s18,
        s19,
        s20,
        s22,
        s23,
        s24,
        s25,
        s26,
        s27,
        s28,
        s29,
        s30,
        s31,
        sr,
        sr_soil_frozen,
        sr_thaw_frozen,
        t,
        t002,
        t00251_kp,
        t00251_kv,
        t00251_kzv,
        t00251_np,
        t00251_nv,
        t00251_nzv,
        t00252_kp,
        t00252_kv,
        t00252_kzv,
        t00252_np,
        t00252_nv,
        t00252_nzv,
        t00253_kp,
        t00253_kv,
        t00253_kzv,
        t00253_np,
        t00253_nv,
        t00253_nzv,
        t003,
        t004,
        t005,
        t0051_kp,
        t0051_kv,
        t0051_kzv,
        t0051_np,
        t0051_nv,
        t0051_nzv,
        t0053_kp,
        t0053_kv,
        t0053_kzv,
        t0053_np,
        t0053_nv,
        t0053_nzv,
        t006,
        t007,
        t00751_kp,
        t00751_kv,
        t00751_kzv,
        t00751_np,
        t00751_nv,
        t00751_nzv,
        t00753_kp,
        t00753_kv,
        t00753_kzv,
        t00753_np,
        t00753_nv,
        t00753_nzv,
        t008,
        t009,
        t01,
        t010,
        t011,
        t011_kp,
        t011_kv,
        t011_kzv,
        t011_np,
        t011_nv,
        t011_nzv,
        t01251_kp,
        t01251_kv,
        t01251_kzv,
        t01251_np,
        t01251_nv,
        t01251_nzv,
        t01253_kp,
        t01253_kv,
        t01253_kzv,
        t01253_np,
        t01253_nv,
        t01253_nzv,
        t013_kp,
        t013_kv,
        t013_kzv,
        t013_np,
        t013_nv,
        t013_nzv,
        t014,
        t015,
        t0151_kp,
        t0151_kv,
        t0151_kzv,
        t0151_np,
        t0151_nv,
        t0151_nzv,
        t0153_kp,
        t0153_kv,
        t0153_kzv,
        t0153_np,
        t0153_nv,
        t0153_nzv,
        t016,
        t017,
        t018,
        t019,
        t02,
        t020,
        t021,
        t021_kp,
        t021_kv,
        t021_kzv,
        t021_np,
        t021_nv,
        t021_nzv,
        t022,
        t023,
        t023_kp,
        t023_kv,
        t023_kzv,
        t023_np,
        t023_nv,
        t023_nzv,
        t026,
        t027,
        t028,
        t029,
        t03,
        t030,
        t031,
        t031_kp,
        t031_kv,
        t031_kzv,
        t031_np,
        t031_nv,
        t031_nzv,
        t032,
        t033,
        t033_kp,
        t033_kv,
        t033_kzv,
        t033_np,
        t033_nv,
        t033_nzv,
        t034,
        t035,
        t038,
        t039,
        t04,
        t040,
        t041,
        t042,
        t043,
        t044,
        t045,
        t046,
        t047,
        t05,
        t050,
        t051,
        t051_kp,
        t051_kv,
        t051_kzv,
        t051_np,
        t051_nv,
        t051_nzv,
        t052,
        t052_kp,
        t052_kv,
        t052_kzv,
        t052_np,
        t052_nv,
        t052_nzv,
        t053,
        t053_kp,
        t053_kv,
        t053_kzv,
        t053_np,
        t053_nv,
        t053_nzv,
        t054,
        t055,
        t056,
        t057,
        t058,
        t059,
        t06,
        t062,
        t063,
        t064,
        t065,
        t066,
        t067,
        t068,
        t069,
        t07,
        t070,
        t071,
        t074,
        t075,
        t076,
        t077,
        t078,
        t079,
        t08,
        t080,
        t081,
        t082,
        t083,
        t086,
        t087,
        t088,
        t089,
        t090,
        t091,
        t092,
        t093,
        t094,
        t095,
        t098,
        t099,
        t10,
        t100,
        t101,
        t102,
        t103,
        t104,
        t105,
        t106,
        t107,
        t11,
        t110,
        t111,
        t112,
        t113,
        t114,
        t115,
        t116,
        t117,
        t118,
        t119,
        t12,
        t122,
        t123,
        t124,
        t125,
        t126,
        t127,
        t128,
        t129,
        t13,
        t130,
        t131,
        t134,
        t135,
        t136,
        t137,
        t138,
        t139,
        t14,
        t140,
        t141,
        t142,
        t143,
        t146,
        t147,
        t148,
        t149,
        t15,
        t150,
        t151,
        t152,
        t153,
        t154,
        t155,
        t158,
        t159,
        t16,
        t160,
        t161,
        t162,
        t163,
        t164,
        t165,
        t166,
        t167,
        t17,
        t170,
        t171,
        t172,
        t173,
        t174,
        t175,
        t176,
        t177,
        t178,
        t179,
        t18,
        t182,
        t183,
        t184,
        t185,
        t186,
        t187,
        t188,
        t189,
        t19,
        t190,
        t191,
        t194,
        t195,
        t196,
        t197,
        t198,
        t199,
        t20,
        t200,
        t201,
        t202,
        t203,
        t206,
        t207,
        t208,
        t209,
        t210,
        t211,
        t212,
        t213,
        t214,
        t215,
        t22,
        t23,
        t24,
        t25,
        t26,
        t27,
        t28,
        t29,
        t30,
        t31,
        tFl,
        t_f1_0,
        t_f1_0_1,
        t_f1_0_2,
        t_f1_0_3,
        t_f1_0_4,
        t_f1_0_5,
        t_f1_0_6,
        t_f1_0_7,
        t_f1_0_8,
        t_f1_d1,
        t_f1_d10,
        t_f1_d15,
        t_f1_d2,
        t_f1_d3,
        t_f1_d5,
        t_f1_dt00,
        t_f1_dt100,
        t_f1_dt50,
        t_f2_0,
        t_f2_0_1,
        t_f2_0_2,
        t_f2_0_3,
        t_f2_0_4,
        t_f2_0_5,
        t_f2_0_6,
        t_f2_0_7,
        t_f2_0_8,
        t_f2_d1,
        t_f2_d10,
        t_f2_d15,
        t_f2_d2,
        t_f2_d3,
        t_f2_d5,
        t_f2_dt00,
        t_f2_dt100,
        t_f2_dt50,
        t_f3_0,
        t_f3_0_1,
        t_f3_0_2,
        t_f3_0_3,
        t_f3_0_4,
        t_f3_0_5,
        t_f3_0_6,
        t_f3_0_7,
        t_f3_0_8,
        t_f3_d1,
        t_f3_d10,
        t_f3_d15,
        t_f3_d2,
        t_f3_d3,
        t_f3_d5,
        t_f3_dt00,
        t_f3_dt100,
        t_f3_dt50,
        t_f4_0,
        t_f4_0_1,
        t_f4_0_2,
        t_f4_0_3,
        t_f4_0_4,
        t_f4_0_5,
        t_f4_0_6,
        t_f4_0_7,
        t_f4_0_8,
        t_f4_d1,
        t_f4_d10,
        t_f4_d15,
        t_f4_d2,
        t_f4_d3,
        t_f4_d5,
        t_f4_dt00,
        t_f4_dt100,
        t_f4_dt50,
        t_f5_0,
        t_f5_0_1,
        t_f5_0_2,
        t_f5_0_3,
        t_f5_0_4,
        t_f5_0_5,
        t_f5_0_6,
        t_f5_0_7,
        t_f5_0_8,
        t_f5_d1,
        t_f5_d10,
        t_f5_d15,
        t_f5_d2,
        t_f5_d3,
        t_f5_d5,
        t_f5_dt00,
        t_f5_dt100,
        t_f5_dt50,
        t_f6_0,
        t_f6_0_1,
        t_f6_0_2,
        t_f6_0_3,
        t_f6_0_4,
        t_f6_0_5,
        t_f6_0_6,
        t_f6_0_7,
        t_f6_0_8,
        t_f6_d1,
        t_f6_d10,
        t_f6_d15,
        t_f6_d2,
        t_f6_d3,
        t_f6_d5,
        t_f6_dt00,
        t_f6_dt100,
        t_f6_dt50,
        tanFi,
        tanFi0,
        tanFi0p,
        tanFi1,
        tanFi2,
        tanFip,
        tan_fi1_kp,
        tan_fi1_kv,
        tan_fi1_kzv,
        tan_fi1_np,
        tan_fi1_nv,
        tan_fi1_nzv,
        tan_fi2_kp,
        tan_fi2_kv,
        tan_fi2_kzv,
        tan_fi2_np,
        tan_fi2_nv,
        tan_fi2_nzv,
        tan_fi3_kp,
        tan_fi3_kv,
        tan_fi3_kzv,
        tan_fi3_np,
        tan_fi3_nv,
        tan_fi3_nzv,
        tan_phi_II_f1,
        tan_phi_II_f2,
        tan_phi_II_f3,
        tan_phi_II_f4,
        tan_phi_II_f5,
        tan_phi_II_f6,
        tan_phi_e_f1,
        tan_phi_e_f2,
        tan_phi_e_f3,
        tan_phi_e_f4,
        tan_phi_e_f5,
        tan_phi_e_f6,
        tan_phi_lt_f1,
        tan_phi_lt_f2,
        tan_phi_lt_f3,
        tan_phi_lt_f4,
        tan_phi_lt_f5,
        tan_phi_lt_f6,
        tanfi,
        tanfi0,
        tanfi0p,
        tanfi1,
        tanfi2,
        tanfip,
        tanfis,
        tanfis1,
        tanfis2,
        tanfisp,
        tb_soil_frozen,
        tgFis,
        tgFisp,
        u01,
        u02,
        u03,
        u04,
        u05,
        u06,
        u07,
        u08,
        u10,
        u11,
        u12,
        u13,
        u14,
        u15,
        u16,
        u17,
        u18,
        u19,
        u20,
        u22,
        u23,
        u24,
        u25,
        u26,
        u27,
        u28,
        u29,
        u30,
        u31,
        v01,
        v02,
        v03,
        v04,
        v05,
        v06,
        v07,
        v08,
        v10,
        v11,
        v12,
        v13,
        v14,
        v15,
        v16,
        v17,
        v18,
        v19,
        v20,
        v22,
        v23,
        v24,
        v25,
        v26,
        v27,
        v28,
        v29,
        v30,
        v31,
        w,
        w01,
        w02,
        w03,
        w04,
        w05,
        w06,
        w07,
        w08,
        w10,
        w11,
        w12,
        w13,
        w14,
        w15,
        w16,
        w17,
        w18,
        w19,
        w20,
        w22,
        w23,
        w24,
        w25,
        w26,
        w27,
        w28,
        w29,
        w30,
        w31,
        w_less2,
        w_soil_frozen,
        wi_soil_frozen,
        wic_soil_frozen,
        wl,
        wm,
        wp,
        wsat,
        wtot
    }
}
