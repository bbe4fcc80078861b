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
    }
}
