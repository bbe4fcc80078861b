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
        Ps_WH = Ps,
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
        SO42 = So42,
        So4 = So42,
        /// <summary>
        /// Анион (Cl-)	Хлорид-ион
        /// </summary>
        [EnumMember()]
        Cl,
        CL = Cl,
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
        [EnumMember] Ah,
        [EnumMember] AlkalineExtractMaterial,
        [EnumMember] All,
        [EnumMember] Bd,
        [EnumMember] CA2,
        [EnumMember] CEswo,
        [EnumMember] CFi,
        [EnumMember] CO2,
        [EnumMember] CO32,
        [EnumMember] COhE,
        [EnumMember] CURR_DENSITY,
        [EnumMember] Ca,
        [EnumMember] CaCl2,
        [EnumMember] CalciumCarbonate,
        [EnumMember] ChlorideMgEqv,
        [EnumMember] ClByPartialAnalyse,
        [EnumMember] Cm,
        [EnumMember] Co3,
        [EnumMember] Co3MgEqv,
        [EnumMember] CoeffPorosity,
        [EnumMember] CompressionFormat,
        [EnumMember] CompressionFrozenEf,
        [EnumMember] CompressionMkFormat,
        [EnumMember] CompressionSigmaPFormat,
        [EnumMember] CpoKn1,
        [EnumMember] CpoKnv1,
        [EnumMember] CpoKnzv1,
        [EnumMember] CpoKp1,
        [EnumMember] CpoKp2,
        [EnumMember] CpoKp3,
        [EnumMember] CrT,
        [EnumMember] Crf_L,
        [EnumMember] Crf_R,
        [EnumMember] Csw_L,
        [EnumMember] Csw_R,
        [EnumMember] CurrDensity,
        [EnumMember] CurveCoef,
        [EnumMember] DEGREE_GYPSUM,
        [EnumMember] DSal,
        [EnumMember] DdP,
        [EnumMember] DdpValue,
        [EnumMember] DefCalciumCarbonate,
        [EnumMember] DegreeDissolution,
        [EnumMember] DegreeOfWaterSaturationSr,
        [EnumMember] DeltaFrozen,
        [EnumMember] DensityDevelopmentPileFormat,
        [EnumMember] DensityParticle,
        [EnumMember] DiameterFrom005To001,
        [EnumMember] DiameterMore20,
        [EnumMember] DiametrFrom0001To0002,
        [EnumMember] DiametrFrom0002To0005,
        [EnumMember] DiametrFrom0005To001,
        [EnumMember] DiametrFrom001To005,
        [EnumMember] DiametrFrom005To01,
        [EnumMember] DiametrFrom01To025,
        [EnumMember] DiametrFrom025To05,
        [EnumMember] DiametrFrom05To1,
        [EnumMember] DiametrFrom1To2,
        [EnumMember] DiametrFrom20To40,
        [EnumMember] DiametrFrom2To5,
        [EnumMember] DiametrFrom5To10,
        [EnumMember] DiametrLess0001,
        [EnumMember] DryDensity,
        [EnumMember] DryDensityFormat,
        [EnumMember] DryDensityPd,
        [EnumMember] DsalCalced,
        [EnumMember] E0,
        [EnumMember] E1,
        [EnumMember] EL_RESISTANCE,
        [EnumMember] EMaxCalcRes,
        [EnumMember] EMinCalcRes,
        [EnumMember] EkColCom,
        [EnumMember] EkMkColCom,
        [EnumMember] EkMkWColCom,
        [EnumMember] EkMkw,
        [EnumMember] EkWColCom,
        [EnumMember] EkWpovt,
        [EnumMember] Ekpovt,
        [EnumMember] Ekw,
        [EnumMember] ElResist,
        [EnumMember] EphemerisP1P2Format,
        [EnumMember] Epovt,
        [EnumMember] EpovtW,
        [EnumMember] Esw_W,
        [EnumMember] Eupr,
        [EnumMember] EuprW,
        [EnumMember] FE,
        [EnumMember] FIONS,
        [EnumMember] FactorMemory8,
        [EnumMember] Fe1,
        [EnumMember] FiC,
        [EnumMember] FiKn1,
        [EnumMember] FiKnv1,
        [EnumMember] FiKnzv1,
        [EnumMember] FiltrationCoefFormat,
        [EnumMember] FiltrationCoefMaxFormat,
        [EnumMember] FiltrationCoefMinFormat,
        [EnumMember] FluidityIndexFormat,
        [EnumMember] Ga,
        [EnumMember] Gh,
        [EnumMember] GrIaId,
        [EnumMember] GrLessId,
        [EnumMember] Gran,
        [EnumMember] GranularCompositionFormat,
        [EnumMember] Gsoil,
        [EnumMember] GypsumMagnesium,
        [EnumMember] HCO3,
        [EnumMember] Hco3MgEqv,
        [EnumMember] HumusFormat,
        [EnumMember] HydrocarbonateCarbonateAlkalinityMgEqv,
        [EnumMember] IdCalcRes,
        [EnumMember] Idensity,
        [EnumMember] IndexLiquidityFormat,
        [EnumMember] IndexLiquidityFormatLess2,
        [EnumMember] Iom,
        [EnumMember] IrUnitFraction,
        [EnumMember] IsPg,
        [EnumMember] KfrFormat,
        [EnumMember] KoefWeath,
        [EnumMember] KpkRk,
        [EnumMember] Ks,
        [EnumMember] KwrtFormat,
        [EnumMember] LiquidLimitWlPercent,
        [EnumMember] LiquidityIndexIlAndRelativeConsistency,
        [EnumMember] LiquidityIndexLess2,
        [EnumMember] MG2,
        [EnumMember] M_k,
        [EnumMember] Magnesium,
        [EnumMember] MaxDensity,
        [EnumMember] MaxDryDensity,
        [EnumMember] MaxDrySoilPd,
        [EnumMember] MdA,
        [EnumMember] Mg,
        [EnumMember] MgEqvSum,
        [EnumMember] MgSO4,
        [EnumMember] Mgcl2,
        [EnumMember] MinPolySeries_2,
        [EnumMember] ModulusDeformationFormat,
        [EnumMember] ModulusDeformationSaturatedFormat,
        [EnumMember] MollicLimitFormat,
        [EnumMember] Mu_k,
        [EnumMember] N9,
        [EnumMember] NA,
        [EnumMember] NO2,
        [EnumMember] NO3,
        [EnumMember] NO3ByPartialAnalyse,
        [EnumMember] NaCl,
        [EnumMember] NaturalDensityP,
        [EnumMember] NaturalMoisture,
        [EnumMember] NaturalMoistureFormat,
        [EnumMember] NaturalMoistureWPercent,
        [EnumMember] Nc,
        [EnumMember] OptWp,
        [EnumMember] OptimalMoisture,
        [EnumMember] OrganicMatter,
        [EnumMember] P3,
        [EnumMember] PCu,
        [EnumMember] PH,
        [EnumMember] PMaxPrecise,
        [EnumMember] PMinPrecise,
        [EnumMember] POrPCa,
        [EnumMember] ParticleDensityPs,
        [EnumMember] PdMaxCalcRes,
        [EnumMember] PdMinCalcRes,
        [EnumMember] Phi,
        [EnumMember] PiFrozen,
        [EnumMember] PlasticityIndexFormat,
        [EnumMember] PlasticityIndexIp,
        [EnumMember] PlasticityLimitWpPercent,
        [EnumMember] PoresRatio,
        [EnumMember] Porosity,
        [EnumMember] Porosity1,
        [EnumMember] PorosityFormat,
        [EnumMember] Pr,
        [EnumMember] PrFrozen,
        [EnumMember] PressMod,
        [EnumMember] PressureMaxFormat,
        [EnumMember] PressureMinFormat,
        [EnumMember] PropWadm090,
        [EnumMember] PropWadm093,
        [EnumMember] PropWadm095,
        [EnumMember] PropWadm096,
        [EnumMember] PropWadm098,
        [EnumMember] PropWadm100,
        [EnumMember] PsOrPsCa,
        [EnumMember] PtotFrozen,
        [EnumMember] Rcf,
        [EnumMember] Rcsw,
        [EnumMember] Rd_ng,
        [EnumMember] RelativeDeformOfThaw,
        [EnumMember] RequiredDryDensity,
        [EnumMember] Rf,
        [EnumMember] Rg,
        [EnumMember] RoS,
        [EnumMember] RolllingLimitFormat,
        [EnumMember] Rs,
        [EnumMember] SALINITY_CONDUCT,
        [EnumMember] SALINIZATION,
        [EnumMember] SO4,
        [EnumMember] Salts,
        [EnumMember] SampleSaturatedCohesionFormat,
        [EnumMember] SampleSaturatedShiftFormat,
        [EnumMember] Shift0C,
        [EnumMember] Shift0Fi,
        [EnumMember] ShiftC,
        [EnumMember] ShiftFi,
        [EnumMember] ShiftTanFi,
        [EnumMember] ShiftTau,
        [EnumMember] Shift_C,
        [EnumMember] Shift_Fi,
        [EnumMember] Shift_H_MinPolySeries,
        [EnumMember] Shift_T,
        [EnumMember] Shift_V_MinPolySeries,
        [EnumMember] Shift_tan_Fi,
        [EnumMember] Sm,
        [EnumMember] SnipC,
        [EnumMember] SnipFi,
        [EnumMember] So4ByPartialAnalyse,
        [EnumMember] So4MgEqv,
        [EnumMember] SolidDensityFormat,
        [EnumMember] StringUzl,
        [EnumMember] SumAnion,
        [EnumMember] SumCation,
        [EnumMember] SumSulfates,
        [EnumMember] TanFiKn1,
        [EnumMember] TanFiKnv1,
        [EnumMember] TanFiKnzv1,
        [EnumMember] TanFiKp1,
        [EnumMember] Tau,
        [EnumMember] ThawDepth,
        [EnumMember] TotalSalt,
        [EnumMember] Triax_C,
        [EnumMember] Triax_Fi,
        [EnumMember] Triax_Sigma,
        [EnumMember] VoidRatioE,
        [EnumMember] VoidRatioFormat,
        [EnumMember] W05,
        [EnumMember] W1,
        [EnumMember] W2,
        [EnumMember] W2Frozen,
        [EnumMember] WCbyCalciumCarbonate,
        [EnumMember] WOpt,
        [EnumMember] W_ces_CM,
        [EnumMember] W_ces_ST,
        [EnumMember] WaterCut,
        [EnumMember] WaterSaturation,
        [EnumMember] WaterSaturationDegreeFormat,
        [EnumMember] WorkingMagnesium,
        [EnumMember] WsLess2,
        [EnumMember] WsMore2,
        [EnumMember] Wtt,
        [EnumMember] w,
        // Other names of the quantities above: one quantity, one value.
        C = ShiftCNp1,
        C0 = ShiftCNv1,
        C0p = ShiftCNzv1,
        C1 = ShiftCKzv1,
        C11 = ShiftCKv1,
        C12 = ShiftCKzv1,
        C1Izm = ShiftCNp1,
        C1IzmEinu = ShiftCNv1,
        C1IzmEinuHard = ShiftCNzv1,
        C1K = ShiftCKp1,
        C1Kp = ShiftCKp1,
        C1Kv = ShiftCKv1,
        C1Kzv = ShiftCKzv1,
        C1KВ = ShiftCKv1,
        C1KСР = ShiftCKzv1,
        C1N = ShiftCNp1,
        C1NV = ShiftCNv1,
        C1Np = ShiftCNp1,
        C1Nv = ShiftCNv1,
        C1Nzv = ShiftCNzv1,
        C1V = ShiftCKv1,
        C1Zv = ShiftCKzv1,
        C1В = ShiftCNv1,
        C1СР = ShiftCNzv1,
        C2 = ShiftCKzv2,
        C2Einu = ShiftCKv2,
        C2EinuHard = ShiftCKzv2,
        C2EinuHardIzm = ShiftCNzv2,
        C2EinuIzm = ShiftCNv2,
        C2Izm = ShiftCNp2,
        C2K = ShiftCKp2,
        C2Kp = ShiftCKp2,
        C2Kv = ShiftCKv2,
        C2Kzv = ShiftCKzv2,
        C2KВ = ShiftCKv2,
        C2KСР = ShiftCKzv2,
        C2N = ShiftCNp2,
        C2NV = ShiftCNv2,
        C2Np = ShiftCNp2,
        C2Nv = ShiftCNv2,
        C2Nzv = ShiftCNzv2,
        C2V = ShiftCKv2,
        C2Zv = ShiftCKzv2,
        C2В = ShiftCNv2,
        C2СР = ShiftCNzv2,
        C3 = ShiftCKzv3,
        C3Einu = ShiftCKv3,
        C3EinuHard = ShiftCKzv3,
        C3EinuHardIzm = ShiftCNzv3,
        C3EinuIzm = ShiftCNv3,
        C3Izm = ShiftCNp3,
        C3Kp = ShiftCKp3,
        C3Kv = ShiftCKv3,
        C3Kzv = ShiftCKzv3,
        C3N = ShiftCNp3,
        C3NV = ShiftCNv3,
        C3Np = ShiftCNp3,
        C3Nv = ShiftCNv3,
        C3Nzv = ShiftCNzv3,
        C3V = ShiftCKv3,
        C3Zv = ShiftCKzv3,
        CKpShift1 = ShiftCKp1,
        CKpShift2 = ShiftCKp2,
        CKpShift3 = ShiftCKp3,
        CKv1 = ShiftCKv1,
        CKv2 = ShiftCKv2,
        CKv3 = ShiftCKv3,
        CKvShift1 = ShiftCKv1,
        CKvShift2 = ShiftCKv2,
        CKvShift3 = ShiftCKv3,
        CKzvShift1 = ShiftCKzv1,
        CKzvShift2 = ShiftCKzv2,
        CKzvShift3 = ShiftCKzv3,
        CNp1 = ShiftCNp1,
        CNp2 = ShiftCNp2,
        CNp3 = ShiftCNp3,
        CNpShift1 = ShiftCNp1,
        CNpShift2 = ShiftCNp2,
        CNpShift3 = ShiftCNp3,
        CNvShift1 = ShiftCNv1,
        CNvShift2 = ShiftCNv2,
        CNvShift3 = ShiftCNv3,
        CNzvShift1 = ShiftCNzv1,
        CNzvShift2 = ShiftCNzv2,
        CNzvShift3 = ShiftCNzv3,
        CPlastThaw = SrThawFrozen,
        CShiftKp1 = ShiftCKp1,
        CShiftKp2 = ShiftCKp2,
        CShiftKp3 = ShiftCKp3,
        CTauNZV1 = ShiftCNzv1,
        CTauNZV2 = ShiftCNzv2,
        CTauNZV3 = ShiftCNzv3,
        CaCo3PercentRype = CaCo3,
        CaMgCo32Percent = CaMgCo32,
        Caco3 = CaCo3,
        CaСо3 = CaCo3,
        CalcedIgeAd = Ad,
        CalcedIgeAw = Aw,
        CalcedIgeDdp = Ddp,
        CalcedIgeDiameterFrom005To0005 = Ga0005To005,
        CalcedIgeDiameterFrom005To01 = Ga005To01,
        CalcedIgeDiameterFrom01To025 = Ga01To025,
        CalcedIgeDiameterFrom025To05 = Ga025To05,
        CalcedIgeDiameterFrom05To2 = Ga05To2,
        CalcedIgeDiameterFrom2To5 = Ga2To5,
        CalcedIgeDiameterFrom5To10 = Ga5To10,
        CalcedIgeDiameterLess0005 = GaLess0005,
        CalcedIgeDiameterMore10 = GaMore10,
        CalcedIgeE = E,
        CalcedIgeEk = CompressEk,
        CalcedIgeEkMk = CompressEkMk,
        CalcedIgeGaCu = GaCu,
        CalcedIgeHumus = Humus,
        CalcedIgeIl = Il,
        CalcedIgeIlLess2 = IlLess2,
        CalcedIgeIp = Ip,
        CalcedIgeIr = Ir,
        CalcedIgeKf = Kf,
        CalcedIgeKfMax = KfMax,
        CalcedIgeKfMin = KfMin,
        CalcedIgeKfr = Kfr,
        CalcedIgeKwrt = Kwrt,
        CalcedIgeN = N,
        CalcedIgeP = P,
        CalcedIgePd = Pd,
        CalcedIgePdmax = MaxDensityDrySoil,
        CalcedIgePmax = Pmax,
        CalcedIgePmin = Pmin,
        CalcedIgePs = Ps,
        CalcedIgeShiftC = ShiftCKp1,
        CalcedIgeShiftFi = ShiftFiKp1,
        CalcedIgeShiftKvC = ShiftCKv1,
        CalcedIgeShiftKvFi = ShiftFiKv1,
        CalcedIgeShiftKzvC = ShiftCKzv1,
        CalcedIgeShiftKzvFi = ShiftFiKzv1,
        CalcedIgeShiftNpC = ShiftCNp1,
        CalcedIgeShiftNpFi = ShiftFiNp1,
        CalcedIgeShiftNvC = ShiftCNv1,
        CalcedIgeShiftNvFi = ShiftFiNv1,
        CalcedIgeShiftNzvC = ShiftCNzv1,
        CalcedIgeShiftNzvFi = ShiftFiNzv1,
        CalcedIgeSigPr = CompressSigPr,
        CalcedIgeSr = Sr,
        CalcedIgeW = W,
        CalcedIgeWl = Wl,
        CalcedIgeWopt = OptimalWet,
        CalcedIgeWp = Wp,
        Cardinal = Cf,
        Cbr = CbBroken,
        Cby = Ps,
        Cbz = P,
        Cknp3 = ShiftCNp3,
        Cnu = ShiftT01Kp2,
        CnuIzm = ShiftT01Np2,
        Coh = Ceq,
        CohesionBroken = CbBroken,
        CohesionFragments = Cb,
        CompressibilityCoefficient = M,
        ConsolAlpha = ConsolLgCalpha,
        ConsolC = ConsolLgCnu,
        ConsolCnu = ConsolSqrtTimeCnu,
        Cp = ShiftCNp1,
        CpModuleCompr = CompressCpModule,
        Cps = CpsFrozen,
        Cs = ShiftCNv3,
        Csand = ShiftCNp2,
        Csp = ShiftCNzv3,
        Cu = GaCu,
        CurrD = CurrDesity,
        CurrDensityParamete = CurrDesity,
        DalniisD = Ip,
        DCkd = CkdDniis,
        DCn1 = Cn1,
        DCn2 = Cn2,
        DCnn = CnnDniis,
        DEDal = Edal,
        DFiKd = FikdDniis,
        DFiN1 = Fin1,
        DFiN2 = Fin2,
        DFin = FinnDniis,
        DK1 = K1,
        DK2 = K2,
        DKe = Ke,
        DKfi = Kfi,
        DKl = Kl,
        DKp = Kp,
        DeltaH = Cb,
        DeltaT001 = ShiftT0125Kp3,
        DeltaT001Einu = ShiftT0125Kv3,
        DeltaT001EinuHard = ShiftT0125Kzv3,
        DeltaT001EinuHardIzm = ShiftT0125Nzv3,
        DeltaT001EinuIzm = ShiftT0125Nv3,
        DeltaT001Izm = ShiftT0125Np3,
        DeltaT005 = ShiftT0025Kp3,
        DeltaT005Einu = ShiftT0025Kv3,
        DeltaT005EinuHard = ShiftT0025Kzv3,
        DeltaT005EinuHardIzm = ShiftT0025Nzv3,
        DeltaT005EinuIzm = ShiftT0025Nv3,
        DeltaT005Izm = ShiftT0025Np3,
        DeltaT01 = ShiftT0125Kp2,
        DeltaT01Einu = ShiftT0125Kv2,
        DeltaT01EinuHard = ShiftT0125Kzv2,
        DeltaT01EinuHardIzm = ShiftT0125Nzv2,
        DeltaT01EinuIzm = ShiftT0125Nv2,
        DeltaT01Izm = ShiftT0125Np2,
        Diameter0001MOrLess = GaLess0001,
        Diameter0001MTo0002M = Ga0001To0002,
        Diameter0001MTo0005M = Ga0001To0005,
        Diameter0002MTo0005M = Ga0002To0005,
        Diameter0005MTo001M = Ga0005To001,
        Diameter001MOrLess = GaLess001,
        Diameter001MTo005M = Ga001To005,
        Diameter01MOrLess = GaLess01,
        Diameter10MOrMore = GaMore10,
        Diameter2MTo10M = Ga2To10,
        DiameterFrom0002To001 = Ga0002To001,
        DiameterFrom005To2 = Ga005To2,
        DiameterFrom05To2 = Ga05To2,
        DiameterLess0002 = GaLess0002,
        DiameterLess0005 = GaLess0005,
        DiameterLess005 = GaLess005,
        DiameterLess2 = GaLess2,
        DiameterLess60 = GaMore60,
        DiameterMore10 = GaMore10,
        DiametrFrom100To200 = Ga100To200,
        DiametrFrom10To20 = Ga10To20,
        DiametrFrom10To60 = Ga10To60,
        DiametrFrom20To60 = Ga20To60,
        DiametrFrom20То40 = Ga20To40,
        DiametrFrom40To60 = Ga40To60,
        DiametrFrom60To100 = Ga60To100,
        DiametrMore200 = GaMore200,
        DinParam = CaCo3,
        DolParam = CaMgCo32,
        DolomiteTypeForIl = LimeDolomiteType,
        Dpr = Ddp,
        Dr = DryResidue,
        Ds = DryResidueCalced,
        Dsal = DryResidue,
        Dsalc = DryResidueCalced,
        EFalling = Efh,
        EMax = Emax,
        EMaxParam = Emax,
        EMin = Emin,
        EMinParam = Emin,
        EMk = CompressEkMk,
        EMkW = CompressEkMkW,
        E_0_025_1 = ShiftT0025Kp1,
        E_0_025_1_KV = ShiftT0025Kv1,
        E_0_025_1_KZV = ShiftT0025Kzv1,
        E_0_025_1_NP = ShiftT0025Np1,
        E_0_025_1_NV = ShiftT0025Nv1,
        E_0_025_1_NZV = ShiftT0025Nzv1,
        E_0_025_2 = ShiftT0025Kp2,
        E_0_025_2_KV = ShiftT0025Kv2,
        E_0_025_2_KZV = ShiftT0025Kzv2,
        E_0_025_2_NP = ShiftT0025Np2,
        E_0_025_2_NV = ShiftT0025Nv2,
        E_0_025_2_NZV = ShiftT0025Nzv2,
        E_0_025_3 = ShiftT0025Kp3,
        E_0_025_3_KV = ShiftT0025Kv3,
        E_0_025_3_KZV = ShiftT0025Kzv3,
        E_0_025_3_NP = ShiftT0025Np3,
        E_0_025_3_NV = ShiftT0025Nv3,
        E_0_025_3_NZV = ShiftT0025Nzv3,
        E_0_05_1 = ShiftT005Kp1,
        E_0_05_1_KV = ShiftT005Kv1,
        E_0_05_1_KZV = ShiftT005Kzv1,
        E_0_05_1_NP = ShiftT005Np1,
        E_0_05_1_NV = ShiftT005Nv1,
        E_0_05_1_NZV = ShiftT005Nzv1,
        E_0_05_2 = ShiftT005Kp2,
        E_0_05_2_KV = ShiftT005Kv2,
        E_0_05_2_KZV = ShiftT005Kzv2,
        E_0_05_2_NP = ShiftT005Np2,
        E_0_05_2_NV = ShiftT005Nv2,
        E_0_05_2_NZV = ShiftT005Nzv2,
        E_0_05_3 = ShiftT005Kp3,
        E_0_05_3_KV = ShiftT005Kv3,
        E_0_05_3_KZV = ShiftT005Kzv3,
        E_0_05_3_NP = ShiftT005Np3,
        E_0_05_3_NV = ShiftT005Nv3,
        E_0_05_3_NZV = ShiftT005Nzv3,
        E_0_075_1 = ShiftT0075Kp1,
        E_0_075_1_KV = ShiftT0075Kv1,
        E_0_075_1_KZV = ShiftT0075Kzv1,
        E_0_075_1_NP = ShiftT0075Np1,
        E_0_075_1_NV = ShiftT0075Nv1,
        E_0_075_1_NZV = ShiftT0075Nzv1,
        E_0_075_2 = ShiftT0075Kp2,
        E_0_075_2_KV = ShiftT0075Kv2,
        E_0_075_2_KZV = ShiftT0075Kzv2,
        E_0_075_2_NP = ShiftT0075Np2,
        E_0_075_2_NV = ShiftT0075Nv2,
        E_0_075_2_NZV = ShiftT0075Nzv2,
        E_0_075_3 = ShiftT0075Kp3,
        E_0_075_3_KV = ShiftT0075Kv3,
        E_0_075_3_KZV = ShiftT0075Kzv3,
        E_0_075_3_NP = ShiftT0075Np3,
        E_0_075_3_NV = ShiftT0075Nv3,
        E_0_075_3_NZV = ShiftT0075Nzv3,
        E_0_125_1 = ShiftT0125Kp1,
        E_0_125_1_KV = ShiftT0125Kv1,
        E_0_125_1_KZV = ShiftT0125Kzv1,
        E_0_125_1_NP = ShiftT0125Np1,
        E_0_125_1_NV = ShiftT0125Nv1,
        E_0_125_1_NZV = ShiftT0125Nzv1,
        E_0_125_2 = ShiftT0125Kp2,
        E_0_125_2_KV = ShiftT0125Kv2,
        E_0_125_2_KZV = ShiftT0125Kzv2,
        E_0_125_2_NP = ShiftT0125Np2,
        E_0_125_2_NV = ShiftT0125Nv2,
        E_0_125_2_NZV = ShiftT0125Nzv2,
        E_0_125_3 = ShiftT0125Kp3,
        E_0_125_3_KV = ShiftT0125Kv3,
        E_0_125_3_KZV = ShiftT0125Kzv3,
        E_0_125_3_NP = ShiftT0125Np3,
        E_0_125_3_NV = ShiftT0125Nv3,
        E_0_125_3_NZV = ShiftT0125Nzv3,
        E_0_15_1 = ShiftT015Kp1,
        E_0_15_1_KV = ShiftT015Kv1,
        E_0_15_1_KZV = ShiftT015Kzv1,
        E_0_15_1_NP = ShiftT015Np1,
        E_0_15_1_NV = ShiftT015Nv1,
        E_0_15_1_NZV = ShiftT015Nzv1,
        E_0_15_2 = ShiftT015Kp2,
        E_0_15_2_KV = ShiftT015Kv2,
        E_0_15_2_KZV = ShiftT015Kzv2,
        E_0_15_2_NP = ShiftT015Np2,
        E_0_15_2_NV = ShiftT015Nv2,
        E_0_15_2_NZV = ShiftT015Nzv2,
        E_0_15_3 = ShiftT015Kp3,
        E_0_15_3_KV = ShiftT015Kv3,
        E_0_15_3_KZV = ShiftT015Kzv3,
        E_0_15_3_NP = ShiftT015Np3,
        E_0_15_3_NV = ShiftT015Nv3,
        E_0_15_3_NZV = ShiftT015Nzv3,
        E_0_1_1 = ShiftT01Kp1,
        E_0_1_1_KV = ShiftT01Kv1,
        E_0_1_1_KZV = ShiftT01Kzv1,
        E_0_1_1_NP = ShiftT01Np1,
        E_0_1_1_NV = ShiftT01Nv1,
        E_0_1_1_NZV = ShiftT01Nzv1,
        E_0_1_2 = ShiftT01Kp2,
        E_0_1_2_KV = ShiftT01Kv2,
        E_0_1_2_KZV = ShiftT01Kzv2,
        E_0_1_2_NP = ShiftT01Np2,
        E_0_1_2_NV = ShiftT01Nv2,
        E_0_1_2_NZV = ShiftT01Nzv2,
        E_0_1_3 = ShiftT01Kp3,
        E_0_1_3_KV = ShiftT01Kv3,
        E_0_1_3_KZV = ShiftT01Kzv3,
        E_0_1_3_NP = ShiftT01Np3,
        E_0_1_3_NV = ShiftT01Nv3,
        E_0_1_3_NZV = ShiftT01Nzv3,
        E_0_2_1 = ShiftT02Kp1,
        E_0_2_1_KV = ShiftT02Kv1,
        E_0_2_1_KZV = ShiftT02Kzv1,
        E_0_2_1_NP = ShiftT02Np1,
        E_0_2_1_NV = ShiftT02Nv1,
        E_0_2_1_NZV = ShiftT02Nzv1,
        E_0_2_2 = ShiftT02Kp2,
        E_0_2_2_KV = ShiftT02Kv2,
        E_0_2_2_KZV = ShiftT02Kzv2,
        E_0_2_2_NP = ShiftT02Np2,
        E_0_2_2_NV = ShiftT02Nv2,
        E_0_2_2_NZV = ShiftT02Nzv2,
        E_0_3_1 = ShiftT03Kp1,
        E_0_3_1_KV = ShiftT03Kv1,
        E_0_3_1_KZV = ShiftT03Kzv1,
        E_0_3_1_NP = ShiftT03Np1,
        E_0_3_1_NV = ShiftT03Nv1,
        E_0_3_1_NZV = ShiftT03Nzv1,
        E_0_3_2 = ShiftT03Kp2,
        E_0_3_2_KV = ShiftT03Kv2,
        E_0_3_2_KZV = ShiftT03Kzv2,
        E_0_3_2_NP = ShiftT03Np2,
        E_0_3_2_NV = ShiftT03Nv2,
        E_0_3_2_NZV = ShiftT03Nzv2,
        E_0_5_1 = ShiftT05Kp1,
        E_0_5_1_KV = ShiftT05Kv1,
        E_0_5_1_KZV = ShiftT05Kzv1,
        E_0_5_1_NP = ShiftT05Np1,
        E_0_5_1_NV = ShiftT05Nv1,
        E_0_5_1_NZV = ShiftT05Nzv1,
        E_0_5_2 = ShiftT05Kp2,
        E_0_5_2_KV = ShiftT05Kv2,
        E_0_5_2_KZV = ShiftT05Kzv2,
        E_0_5_2_NP = ShiftT05Np2,
        E_0_5_2_NV = ShiftT05Nv2,
        E_0_5_2_NZV = ShiftT05Nzv2,
        E_soil_frozen = EFrozen,
        EdShrinkGr = ShrinkDd,
        Ef = EFrozen,
        EfH = Efh,
        Eh = Efh,
        EhShrinkGr = ShrinkDh,
        Einu = ShiftT01Kv2,
        EinuHard = ShiftT01Kzv2,
        EinuHardIzm = ShiftT01Nzv2,
        EinuIzm = ShiftT01Nv2,
        Ek = CompressEk,
        EkCompr = CompressEk,
        EkMk = CompressEkMk,
        EkMkCompr = CompressEkMk,
        EkMkPr = CompressEupr,
        EkMkPrW = CompressEuprW,
        EkMkW = CompressEkMkW,
        EkMkWCompr = CompressEkMkW,
        EkW = CompressEkW,
        EkWCompr = CompressEkW,
        ElR = ElResistance,
        Eopt = CompressEpovt,
        EoptMk = CompressEpovtMk,
        EoptMkW = CompressEpovtMkW,
        EoptW = CompressEpovtW,
        EpovtCompr = CompressEpovt,
        EpovtMkCompr = CompressEpovtMk,
        EpovtMkWCompr = CompressEpovtMkW,
        EpovtWCompr = CompressEpovtW,
        Esf = Esw,
        EuprCompr = CompressEupr,
        EuprWCompr = CompressEuprW,
        EvShrinkGr = ShrinkDv,
        Fi = ShiftFiKp1,
        Fi0 = ShiftFiNv1,
        Fi0p = ShiftFiNzv1,
        Fi1 = ShiftFiKzv1,
        Fi1Einu = ShiftFiKv1,
        Fi1EinuHard = ShiftFiKzv1,
        Fi1Izm = ShiftFiNp1,
        Fi1IzmEinu = ShiftFiNv1,
        Fi1IzmEinuHard = ShiftFiNzv1,
        Fi1Kp = ShiftFiKp1,
        Fi1Kv = ShiftFiKv1,
        Fi1Kzv = ShiftFiKzv1,
        Fi1N = ShiftFiNp1,
        Fi1NV = ShiftFiNv1,
        Fi1Np = ShiftFiNp1,
        Fi1Nv = ShiftFiNv1,
        Fi1Nzv = ShiftFiNzv1,
        Fi1Shift = ShiftFiNv1,
        Fi1V = ShiftFiKv1,
        Fi1Zv = ShiftFiKzv1,
        Fi2 = ShiftFiKzv2,
        Fi2Einu = ShiftFiKv2,
        Fi2EinuHard = ShiftFiKzv2,
        Fi2EinuHardIzm = ShiftFiNzv2,
        Fi2EinuIzm = ShiftFiNv2,
        Fi2Izm = ShiftFiNp2,
        Fi2Kp = ShiftFiKp2,
        Fi2Kv = ShiftFiKv2,
        Fi2Kzv = ShiftFiKzv2,
        Fi2N = ShiftFiNp2,
        Fi2NV = ShiftFiNv2,
        Fi2Np = ShiftFiNp2,
        Fi2Nv = ShiftFiNv2,
        Fi2Nzv = ShiftFiNzv2,
        Fi2Shift = ShiftFiNv2,
        Fi2V = ShiftFiKv2,
        Fi2Zv = ShiftFiKzv2,
        Fi3 = ShiftFiKzv3,
        Fi3Einu = ShiftFiKv3,
        Fi3EinuHard = ShiftFiKzv3,
        Fi3EinuHardIzm = ShiftFiNzv3,
        Fi3EinuIzm = ShiftFiNv3,
        Fi3Izm = ShiftFiNp3,
        Fi3Kp = ShiftFiKp3,
        Fi3Kv = ShiftFiKv3,
        Fi3Kzv = ShiftFiKzv3,
        Fi3N = ShiftFiNp3,
        Fi3NV = ShiftFiNv3,
        Fi3Np = ShiftFiNp3,
        Fi3Nv = ShiftFiNv3,
        Fi3Nzv = ShiftFiNzv3,
        Fi3Shift = ShiftFiNv3,
        Fi3V = ShiftFiKv3,
        Fi3Zv = ShiftFiKzv3,
        FiKpShift1 = ShiftFiKp1,
        FiKpShift2 = ShiftFiKp2,
        FiKpShift3 = ShiftFiKp3,
        FiKv1 = ShiftFiKv1,
        FiKv2 = ShiftFiKv2,
        FiKv3 = ShiftFiKv3,
        FiKvShift1 = ShiftFiKv1,
        FiKvShift2 = ShiftFiKv2,
        FiKvShift3 = ShiftFiKv3,
        FiKzvShift1 = ShiftFiKzv1,
        FiKzvShift2 = ShiftFiKzv2,
        FiKzvShift3 = ShiftFiKzv3,
        FiNZV1 = ShiftFiNzv1,
        FiNZV2 = ShiftFiNzv2,
        FiNZV3 = ShiftFiNzv3,
        FiNp1 = ShiftFiNp1,
        FiNp1Shift = ShiftFiNp1,
        FiNp2 = ShiftFiNp2,
        FiNp2Shift = ShiftFiNp2,
        FiNp3 = ShiftFiNp3,
        FiNp3Shift = ShiftFiNp3,
        FiNpShift1 = ShiftFiNp1,
        FiNpShift2 = ShiftFiNp2,
        FiNpShift3 = ShiftFiNp3,
        FiNvShift1 = ShiftFiNv1,
        FiNvShift2 = ShiftFiNv2,
        FiNvShift3 = ShiftFiNv3,
        FiNzvShift1 = ShiftFiNzv1,
        FiNzvShift2 = ShiftFiNzv2,
        FiNzvShift3 = ShiftFiNzv3,
        FiShiftKp1 = ShiftFiKp1,
        FiShiftKp1Tan = ShiftTanFiKp1,
        FiShiftKp2 = ShiftFiKp2,
        FiShiftKp2Tan = ShiftTanFiKp2,
        FiShiftKp3 = ShiftFiKp3,
        FiShiftKp3Tan = ShiftTanFiKp3,
        Fi_1 = ShiftFiKp1,
        Fi_1_KV = ShiftFiKv1,
        Fi_1_KZV = ShiftFiKzv1,
        Fi_1_NP = ShiftFiNp1,
        Fi_1_NV = ShiftFiNv1,
        Fi_1_NZV = ShiftFiNzv1,
        Fi_2 = ShiftFiKp2,
        Fi_2_KV = ShiftFiKv2,
        Fi_2_KZV = ShiftFiKzv2,
        Fi_2_NP = ShiftFiNp2,
        Fi_2_NV = ShiftFiNv2,
        Fi_2_NZV = ShiftFiNzv2,
        Fi_3 = ShiftFiKp3,
        Fi_3_KV = ShiftFiKv3,
        Fi_3_KZV = ShiftFiKzv3,
        Fi_3_NP = ShiftFiNp3,
        Fi_3_NV = ShiftFiNv3,
        Fi_3_NZV = ShiftFiNzv3,
        Fip = ShiftFiNp1,
        Fis = ShiftFiNv3,
        Fisp = ShiftFiNzv3,
        FrostHi = HCl,
        FrozenN = NFrozen,
        G = DegreeGypsum,
        GaFrom0001To0002 = Ga0001To0002,
        Ga0001 = GaLess0001,
        Ga01 = GaLess01,
        Ga10 = GaMore10,
        Ga200 = GaMore200,
        GaFrom0002To0005 = Ga0002To0005,
        GaFrom0005To001 = Ga0005To001,
        GaFrom001To005 = Ga001To005,
        GaFrom005To01 = Ga005To01,
        GaFrom01To025 = Ga01To025,
        GaFrom025To05 = Ga025To05,
        GaFrom05To1 = Ga05To1,
        GaFrom100To200 = Ga100To200,
        GaFrom10To20 = Ga10To20,
        GaFrom1To2 = Ga1To2,
        GaFrom20To40 = Ga20To40,
        GaFrom2To5 = Ga2To5,
        GaFrom40To60 = Ga40To60,
        GaFrom5To10 = Ga5To10,
        GaFrom60To100 = Ga60To100,
        GaLessTest2Mm1 = Ga1To2,
        GaLessTest2Mm2 = Ga05To1,
        GaLessTest2Mm3 = Ga025To05,
        GaLessTest2Mm4 = Ga01To025,
        GaLessTest2Mm5 = Ga005To01,
        GaLessTest2Mm6 = Ga001To005,
        GaLessTest2Mm7 = Ga0005To001,
        GaLessTest2Mm8 = Ga0002To0005,
        GaLessTest2Mm9 = Ga0001To0002,
        GaLessTest2Mm10 = GaLess0001,
        GaMoreTest2Mm1 = GaMore200,
        GaMoreTest2Mm2 = Ga100To200,
        GaMoreTest2Mm3 = Ga60To100,
        GaMoreTest2Mm4 = Ga40To60,
        GaMoreTest2Mm5 = Ga20To40,
        GaMoreTest2Mm6 = Ga10To20,
        GaMoreTest2Mm7 = Ga5To10,
        GaMoreTest2Mm8 = Ga2To5,
        Gg = Gypsum,
        Gw0001N2 = Ga0002To001,
        Gw0001N3 = Ga0001To0002,
        Gw0001N5 = Ga0001To0005,
        Gw0001N7 = GaLess0001,
        Gw0001N9 = GaSum,
        Gw00020002N = Ga0002To0005,
        Gw0010N = Ga001To005,
        Gw0010N2 = Ga0005To005,
        Gw0010N3 = GaLess0002,
        Gw0050N = Ga005To01,
        Gw0050N2 = Ga0005To001,
        Gw0101N = Ga01To025,
        Gw0101N2 = GaLess001,
        Gw0251N = Ga025To05,
        Gw050N = GaLess01,
        Gw0510N = Ga05To1,
        Gw0510N2 = GaLess005,
        Gw100N = Ga100To200,
        Gw1020N = Ga10To20,
        Gw1060N = Ga10To60,
        Gw10N = Ga10To200,
        Gw200N = GaMore200,
        Gw200N2 = GaMore10,
        Gw200N3 = GaMore2,
        Gw200N4 = GaMore05,
        Gw200N5 = GaMore025,
        Gw200N6 = GaMore01,
        Gw2040N = Ga20To40,
        Gw2060N = Ga20To60,
        Gw21020N = Ga2To10,
        Gw210N = Ga1To2,
        Gw22N = GaLess2,
        Gw250N = Ga005To2,
        Gw2520N = Ga2To5,
        Gw4060N = Ga40To60,
        Gw51020N = Ga5To10,
        Gw510N = Ga05To2,
        Gw60100N = Ga60To100,
        Gw60N = Ga60To200,
        GwLess0005N = GaLess0005,
        GwMore60N = GaMore60,
        Gyps = Gypsum,
        HRockForLiability = MaxDensityDrySoil,
        I = Ir,
        IL = Ocr,
        IdParam = Id,
        IgeIndexKAboveScalpShiftC1 = ShiftCKv1,
        IgeIndexKAboveScalpShiftC2 = ShiftCKv2,
        IgeIndexKAboveScalpShiftC3 = ShiftCKv3,
        IgeIndexKAboveScalpShiftFi1 = ShiftFiKv1,
        IgeIndexKAboveScalpShiftFi2 = ShiftFiKv2,
        IgeIndexKAboveScalpShiftFi3 = ShiftFiKv3,
        IgeIndexKAboveScalpShiftTanFi1 = ShiftTanFiKv1,
        IgeIndexKAboveScalpShiftTanFi2 = ShiftTanFiKv2,
        IgeIndexKAboveScalpShiftTanFi3 = ShiftTanFiKv3,
        IgeIndexKAboveScalpStressedState_plus_t0_002 = ShiftT0075Kv3,
        IgeIndexKAboveScalpStressedState_t0_002 = ShiftT0025Kv2,
        IgeIndexKAboveScalpStressedState_t0_005 = ShiftT005Kv2,
        IgeIndexKAboveScalpStressedState_t0_0075 = ShiftT0075Kv2,
        IgeIndexKAboveScalpStressedState_t0_01 = ShiftT01Kv2,
        IgeIndexKAboveScalpStressedState_t0_012 = ShiftT0125Kv2,
        IgeIndexKAboveScalpStressedState_t0_012_plus_t0_002 = ShiftT0125Kv3,
        IgeIndexKAboveScalpStressedState_t0_015 = ShiftT015Kv2,
        IgeIndexKAboveScalpStressedState_t0_015_plus_t0_005 = ShiftT015Kv3,
        IgeIndexKAboveScalpStressedState_t0_01_plus_t0_005 = ShiftT01Kv3,
        IgeIndexKAboveScalpStressedState_t0_02 = ShiftT02Kv2,
        IgeIndexKAboveScalpStressedState_t0_02_plus_t0_005 = ShiftT02Kv3,
        IgeIndexKAboveScalpStressedState_t0_03 = ShiftT03Kv2,
        IgeIndexKAboveScalpStressedState_t0_03_plus_t0_005 = ShiftT03Kv3,
        IgeIndexKAboveScalpStressedState_t0_05 = ShiftT05Kv2,
        IgeIndexKAboveScalpStressedState_t0_05_plus_t0_005 = ShiftT05Kv3,
        IgeIndexKAboveScalpUnstressedState = ShiftT02Kv1,
        IgeIndexKAboveScalpUnstressedState_plus_t0_002 = ShiftT0025Kv3,
        IgeIndexKAboveScalpUnstressedState_plus_t0_005 = ShiftT005Kv3,
        IgeIndexKAboveScalpUnstressedState_t0_002 = ShiftT03Kv1,
        IgeIndexKAboveScalpUnstressedState_t0_005 = ShiftT05Kv1,
        IgeIndexKInShiftC1 = ShiftCKp1,
        IgeIndexKInShiftC2 = ShiftCKp2,
        IgeIndexKInShiftC3 = ShiftCKp3,
        IgeIndexKInShiftFi1 = ShiftFiKp1,
        IgeIndexKInShiftFi2 = ShiftFiKp2,
        IgeIndexKInShiftFi3 = ShiftFiKp3,
        IgeIndexKInShiftTanFi1 = ShiftTanFiKp1,
        IgeIndexKInShiftTanFi2 = ShiftTanFiKp2,
        IgeIndexKInShiftTanFi3 = ShiftTanFiKp3,
        IgeIndexKInStressedState_plus_t0_002 = ShiftT0075Kp3,
        IgeIndexKInStressedState_t0_002 = ShiftT0025Kp2,
        IgeIndexKInStressedState_t0_005 = ShiftT005Kp2,
        IgeIndexKInStressedState_t0_0075 = ShiftT0075Kp2,
        IgeIndexKInStressedState_t0_01 = ShiftT01Kp2,
        IgeIndexKInStressedState_t0_012 = ShiftT0125Kp2,
        IgeIndexKInStressedState_t0_012_plus_t0_002 = ShiftT0125Kp3,
        IgeIndexKInStressedState_t0_015 = ShiftT015Kp2,
        IgeIndexKInStressedState_t0_015_plus_t0_005 = ShiftT015Kp3,
        IgeIndexKInStressedState_t0_01_plus_t0_005 = ShiftT01Kp3,
        IgeIndexKInStressedState_t0_02 = ShiftT02Kp2,
        IgeIndexKInStressedState_t0_02_plus_t0_005 = ShiftT02Kp3,
        IgeIndexKInStressedState_t0_03 = ShiftT03Kp2,
        IgeIndexKInStressedState_t0_03_plus_t0_005 = ShiftT03Kp3,
        IgeIndexKInStressedState_t0_05 = ShiftT05Kp2,
        IgeIndexKInStressedState_t0_05_plus_t0_005 = ShiftT05Kp3,
        IgeIndexKInUnstressedState = ShiftT02Kp1,
        IgeIndexKInUnstressedState_plus_t0_002 = ShiftT0025Kp3,
        IgeIndexKInUnstressedState_plus_t0_005 = ShiftT005Kp3,
        IgeIndexKInUnstressedState_t0_002 = ShiftT03Kp1,
        IgeIndexKInUnstressedState_t0_005 = ShiftT05Kp1,
        IgeIndexKZeroCycleShiftC1 = ShiftCKzv1,
        IgeIndexKZeroCycleShiftC2 = ShiftCKzv2,
        IgeIndexKZeroCycleShiftC3 = ShiftCKzv3,
        IgeIndexKZeroCycleShiftFi1 = ShiftFiKzv1,
        IgeIndexKZeroCycleShiftFi2 = ShiftFiKzv2,
        IgeIndexKZeroCycleShiftFi3 = ShiftFiKzv3,
        IgeIndexKZeroCycleShiftTanFi1 = ShiftTanFiKzv1,
        IgeIndexKZeroCycleShiftTanFi2 = ShiftTanFiKzv2,
        IgeIndexKZeroCycleShiftTanFi3 = ShiftTanFiKzv3,
        IgeIndexKZeroCycleStressedState_plus_t0_002 = ShiftT0075Kzv3,
        IgeIndexKZeroCycleStressedState_t0_002 = ShiftT0025Kzv2,
        IgeIndexKZeroCycleStressedState_t0_005 = ShiftT005Kzv2,
        IgeIndexKZeroCycleStressedState_t0_0075 = ShiftT0075Kzv2,
        IgeIndexKZeroCycleStressedState_t0_01 = ShiftT01Kzv2,
        IgeIndexKZeroCycleStressedState_t0_012 = ShiftT0125Kzv2,
        IgeIndexKZeroCycleStressedState_t0_012_plus_t0_002 = ShiftT0125Kzv3,
        IgeIndexKZeroCycleStressedState_t0_015 = ShiftT015Kzv2,
        IgeIndexKZeroCycleStressedState_t0_015_plus_t0_005 = ShiftT015Kzv3,
        IgeIndexKZeroCycleStressedState_t0_01_plus_t0_005 = ShiftT01Kzv3,
        IgeIndexKZeroCycleStressedState_t0_02 = ShiftT02Kzv2,
        IgeIndexKZeroCycleStressedState_t0_02_plus_t0_005 = ShiftT02Kzv3,
        IgeIndexKZeroCycleStressedState_t0_03 = ShiftT03Kzv2,
        IgeIndexKZeroCycleStressedState_t0_03_plus_t0_005 = ShiftT03Kzv3,
        IgeIndexKZeroCycleStressedState_t0_05 = ShiftT05Kzv2,
        IgeIndexKZeroCycleStressedState_t0_05_plus_t0_005 = ShiftT05Kzv3,
        IgeIndexKZeroCycleUnstressedState = ShiftT02Kzv1,
        IgeIndexKZeroCycleUnstressedState_plus_t0_002 = ShiftT0025Kzv3,
        IgeIndexKZeroCycleUnstressedState_plus_t0_005 = ShiftT005Kzv3,
        IgeIndexKZeroCycleUnstressedState_t0_002 = ShiftT03Kzv1,
        IgeIndexKZeroCycleUnstressedState_t0_005 = ShiftT05Kzv1,
        IgeIndexNAboveScalpShiftC1 = ShiftCNv1,
        IgeIndexNAboveScalpShiftC2 = ShiftCNv2,
        IgeIndexNAboveScalpShiftC3 = ShiftCNv3,
        IgeIndexNAboveScalpShiftFi1 = ShiftFiNv1,
        IgeIndexNAboveScalpShiftFi2 = ShiftFiNv2,
        IgeIndexNAboveScalpShiftFi3 = ShiftFiNv3,
        IgeIndexNAboveScalpShiftTanFi1 = ShiftTanFiNv1,
        IgeIndexNAboveScalpShiftTanFi2 = ShiftTanFiNv2,
        IgeIndexNAboveScalpShiftTanFi3 = ShiftTanFiNv3,
        IgeIndexNAboveScalpStressedState_plus_t0_002 = ShiftT0075Nv3,
        IgeIndexNAboveScalpStressedState_t0_002 = ShiftT0025Nv2,
        IgeIndexNAboveScalpStressedState_t0_005 = ShiftT005Nv2,
        IgeIndexNAboveScalpStressedState_t0_0075 = ShiftT0075Nv2,
        IgeIndexNAboveScalpStressedState_t0_01 = ShiftT01Nv2,
        IgeIndexNAboveScalpStressedState_t0_012 = ShiftT0125Nv2,
        IgeIndexNAboveScalpStressedState_t0_012_plus_t0_002 = ShiftT0125Nv3,
        IgeIndexNAboveScalpStressedState_t0_015 = ShiftT015Nv2,
        IgeIndexNAboveScalpStressedState_t0_015_plus_t0_005 = ShiftT015Nv3,
        IgeIndexNAboveScalpStressedState_t0_01_plus_t0_005 = ShiftT01Nv3,
        IgeIndexNAboveScalpStressedState_t0_02 = ShiftT02Nv2,
        IgeIndexNAboveScalpStressedState_t0_02_plus_t0_005 = ShiftT02Nv3,
        IgeIndexNAboveScalpStressedState_t0_03 = ShiftT03Nv2,
        IgeIndexNAboveScalpStressedState_t0_03_plus_t0_005 = ShiftT03Nv3,
        IgeIndexNAboveScalpStressedState_t0_05 = ShiftT05Nv2,
        IgeIndexNAboveScalpStressedState_t0_05_plus_t0_005 = ShiftT05Nv3,
        IgeIndexNAboveScalpUnstressedState = ShiftT02Nv1,
        IgeIndexNAboveScalpUnstressedState_plus_t0_002 = ShiftT0025Nv3,
        IgeIndexNAboveScalpUnstressedState_plus_t0_005 = ShiftT005Nv3,
        IgeIndexNAboveScalpUnstressedState_t0_002 = ShiftT03Nv1,
        IgeIndexNAboveScalpUnstressedState_t0_005 = ShiftT05Nv1,
        IgeIndexNShiftC1 = ShiftCNp1,
        IgeIndexNShiftC2 = ShiftCNp2,
        IgeIndexNShiftC3 = ShiftCNp3,
        IgeIndexNShiftFi1 = ShiftFiNp1,
        IgeIndexNShiftFi2 = ShiftFiNp2,
        IgeIndexNShiftFi3 = ShiftFiNp3,
        IgeIndexNShiftTanFi1 = ShiftTanFiNp1,
        IgeIndexNShiftTanFi2 = ShiftTanFiNp2,
        IgeIndexNShiftTanFi3 = ShiftTanFiNp3,
        IgeIndexNStressedState_plus_t0_002 = ShiftT0075Np3,
        IgeIndexNStressedState_t0_002 = ShiftT0025Np2,
        IgeIndexNStressedState_t0_005 = ShiftT005Np2,
        IgeIndexNStressedState_t0_0075 = ShiftT0075Np2,
        IgeIndexNStressedState_t0_01 = ShiftT01Np2,
        IgeIndexNStressedState_t0_012 = ShiftT0125Np2,
        IgeIndexNStressedState_t0_012_plus_t0_002 = ShiftT0125Np3,
        IgeIndexNStressedState_t0_015 = ShiftT015Np2,
        IgeIndexNStressedState_t0_015_plus_t0_005 = ShiftT015Np3,
        IgeIndexNStressedState_t0_01_plus_t0_005 = ShiftT01Np3,
        IgeIndexNStressedState_t0_02 = ShiftT02Np2,
        IgeIndexNStressedState_t0_02_plus_t0_005 = ShiftT02Np3,
        IgeIndexNStressedState_t0_03 = ShiftT03Np2,
        IgeIndexNStressedState_t0_03_plus_t0_005 = ShiftT03Np3,
        IgeIndexNStressedState_t0_05 = ShiftT05Np2,
        IgeIndexNStressedState_t0_05_plus_t0_005 = ShiftT05Np3,
        IgeIndexNUnstressedState = ShiftT02Np1,
        IgeIndexNUnstressedState_plus_t0_002 = ShiftT0025Np3,
        IgeIndexNUnstressedState_plus_t0_005 = ShiftT005Np3,
        IgeIndexNUnstressedState_t0_002 = ShiftT03Np1,
        IgeIndexNUnstressedState_t0_005 = ShiftT05Np1,
        IgeIndexNZeroCycleShiftC1 = ShiftCNzv1,
        IgeIndexNZeroCycleShiftC2 = ShiftCNzv2,
        IgeIndexNZeroCycleShiftC3 = ShiftCNzv3,
        IgeIndexNZeroCycleShiftFi1 = ShiftFiNzv1,
        IgeIndexNZeroCycleShiftFi2 = ShiftFiNzv2,
        IgeIndexNZeroCycleShiftFi3 = ShiftFiNzv3,
        IgeIndexNZeroCycleShiftTanFi1 = ShiftTanFiNzv1,
        IgeIndexNZeroCycleShiftTanFi2 = ShiftTanFiNzv2,
        IgeIndexNZeroCycleShiftTanFi3 = ShiftTanFiNzv3,
        IgeIndexNZeroCycleStressedState_plus_t0_002 = ShiftT0075Nzv3,
        IgeIndexNZeroCycleStressedState_t0_002 = ShiftT0025Nzv2,
        IgeIndexNZeroCycleStressedState_t0_005 = ShiftT005Nzv2,
        IgeIndexNZeroCycleStressedState_t0_0075 = ShiftT0075Nzv2,
        IgeIndexNZeroCycleStressedState_t0_01 = ShiftT01Nzv2,
        IgeIndexNZeroCycleStressedState_t0_012 = ShiftT0125Nzv2,
        IgeIndexNZeroCycleStressedState_t0_012_plus_t0_002 = ShiftT0125Nzv3,
        IgeIndexNZeroCycleStressedState_t0_015 = ShiftT015Nzv2,
        IgeIndexNZeroCycleStressedState_t0_015_plus_t0_005 = ShiftT015Nzv3,
        IgeIndexNZeroCycleStressedState_t0_01_plus_t0_005 = ShiftT01Nzv3,
        IgeIndexNZeroCycleStressedState_t0_02 = ShiftT02Nzv2,
        IgeIndexNZeroCycleStressedState_t0_02_plus_t0_005 = ShiftT02Nzv3,
        IgeIndexNZeroCycleStressedState_t0_03 = ShiftT03Nzv2,
        IgeIndexNZeroCycleStressedState_t0_03_plus_t0_005 = ShiftT03Nzv3,
        IgeIndexNZeroCycleStressedState_t0_05 = ShiftT05Nzv2,
        IgeIndexNZeroCycleStressedState_t0_05_plus_t0_005 = ShiftT05Nzv3,
        IgeIndexNZeroCycleUnstressedState = ShiftT02Nzv1,
        IgeIndexNZeroCycleUnstressedState_plus_t0_002 = ShiftT0025Nzv3,
        IgeIndexNZeroCycleUnstressedState_plus_t0_005 = ShiftT005Nzv3,
        IgeIndexNZeroCycleUnstressedState_t0_002 = ShiftT03Nzv1,
        IgeIndexNZeroCycleUnstressedState_t0_005 = ShiftT05Nzv1,
        Ii = IiFrozen,
        Iic = IicFrozen,
        IlFrozen = WiFrozen,
        IlShrinkGr = ShrinkWp,
        IsspytOtsKsihK = ShiftCKp1,
        IsspytOtsKsihN = ShiftCNp1,
        Itot = ItotFrozen,
        JParam = J,
        K1K1 = ShiftCKzv1,
        K1K2 = ShiftFiKzv1,
        K1K3 = ShiftTanFiKzv1,
        K2K1 = ShiftCKzv2,
        K2K2 = ShiftFiKzv2,
        K2K3 = ShiftTanFiKzv2,
        K3K1 = ShiftCKzv3,
        K3K2 = ShiftFiKzv3,
        K3K3 = ShiftTanFiKzv3,
        K4 = ShiftCKv2,
        K5 = ShiftFiKv2,
        K6 = ShiftTanFiKv2,
        K7 = ShiftCKv3,
        K8 = ShiftFiKv3,
        K9 = ShiftTanFiKv3,
        KD = TriaxEffectFiKd,
        KN = TriaxEffectFiKn,
        Kc1 = ShiftT05Kv3,
        Kc2 = ShiftT05Kzv3,
        KdCNormResult = TriaxCKd,
        KdCStrainNormResult = TriaxEffectCKd,
        KdFiNormResult = TriaxFiKd,
        KdFiStrainNormResult = TriaxEffectFiKd,
        Kf0_Max = KfMax,
        Kf0_Min = KfMin,
        KfMaxParam = KfMax,
        KfMinParam = KfMin,
        KfParam = Kf,
        KfRParam = Kfr,
        Kf_GrandnessOptimum = Kf,
        Kfmax = KfMax,
        Kfmin = KfMin,
        Kn = TriaxCKn,
        KnCNormResult = TriaxCKn,
        KnCStrainNormResult = TriaxEffectCKn,
        KnFiNormResult = TriaxFiKn,
        KnFiStrainNormResult = TriaxEffectFiKn,
        KpC1 = ShiftCKp1,
        KpC2 = ShiftCKp2,
        KpC3 = ShiftCKp3,
        KpC_1 = ShiftCKp1,
        KpC_2 = ShiftCKp2,
        KpC_3 = ShiftCKp3,
        KpFi = ShiftFiKp1,
        KpFi1 = ShiftFiKp1,
        KpFi2 = ShiftFiKp2,
        KpFi3 = ShiftFiKp3,
        KpFi_1 = ShiftFiKp1,
        KpFi_2 = ShiftFiKp2,
        KpFi_3 = ShiftFiKp3,
        KpShiftC1 = ShiftCKp1,
        KpShiftC2 = ShiftCKp2,
        KpShiftC3 = ShiftCKp3,
        KpShiftFi1 = ShiftFiKp1,
        KpShiftFi2 = ShiftFiKp2,
        KpShiftFi3 = ShiftFiKp3,
        KpShiftT00251 = ShiftT0025Kp1,
        KpShiftT00252 = ShiftT0025Kp2,
        KpShiftT00253 = ShiftT0025Kp3,
        KpShiftT0025_1 = ShiftT0025Kp1,
        KpShiftT0025_2 = ShiftT0025Kp2,
        KpShiftT0025_3 = ShiftT0025Kp3,
        KpShiftT0051 = ShiftT005Kp1,
        KpShiftT0052 = ShiftT005Kp2,
        KpShiftT0053 = ShiftT005Kp3,
        KpShiftT005_1 = ShiftT005Kp1,
        KpShiftT005_2 = ShiftT005Kp2,
        KpShiftT005_3 = ShiftT005Kp3,
        KpShiftT00751 = ShiftT0075Kp1,
        KpShiftT00752 = ShiftT0075Kp2,
        KpShiftT00753 = ShiftT0075Kp3,
        KpShiftT0075_1 = ShiftT0075Kp1,
        KpShiftT0075_3 = ShiftT0075Kp3,
        KpShiftT011 = ShiftT01Kp1,
        KpShiftT012 = ShiftT01Kp2,
        KpShiftT01251 = ShiftT0125Kp1,
        KpShiftT01252 = ShiftT0125Kp2,
        KpShiftT01253 = ShiftT0125Kp3,
        KpShiftT0125_1 = ShiftT0125Kp1,
        KpShiftT0125_3 = ShiftT0125Kp3,
        KpShiftT013 = ShiftT01Kp3,
        KpShiftT0151 = ShiftT015Kp1,
        KpShiftT0152 = ShiftT015Kp2,
        KpShiftT0153 = ShiftT015Kp3,
        KpShiftT015_1 = ShiftT015Kp1,
        KpShiftT015_3 = ShiftT015Kp3,
        KpShiftT01_1 = ShiftT01Kp1,
        KpShiftT01_3 = ShiftT01Kp3,
        KpShiftT021 = ShiftT02Kp1,
        KpShiftT022 = ShiftT02Kp2,
        KpShiftT023 = ShiftT02Kp3,
        KpShiftT02_1 = ShiftT02Kp1,
        KpShiftT02_3 = ShiftT02Kp3,
        KpShiftT031 = ShiftT03Kp1,
        KpShiftT032 = ShiftT03Kp2,
        KpShiftT033 = ShiftT03Kp3,
        KpShiftT03_1 = ShiftT03Kp1,
        KpShiftT03_3 = ShiftT03Kp3,
        KpShiftT051 = ShiftT05Kp1,
        KpShiftT052 = ShiftT05Kp2,
        KpShiftT053 = ShiftT05Kp3,
        KpShiftT05_1 = ShiftT05Kp1,
        KpShiftT05_3 = ShiftT05Kp3,
        KpShiftTanFi1 = ShiftTanFiKp1,
        KpShiftTanFi2 = ShiftTanFiKp2,
        KpShiftTanFi3 = ShiftTanFiKp3,
        KpT00251 = ShiftT0025Kp1,
        KpT00252 = ShiftT0025Kp2,
        KpT00253 = ShiftT0025Kp3,
        KpT0051 = ShiftT005Kp1,
        KpT0052 = ShiftT005Kp2,
        KpT0053 = ShiftT005Kp3,
        KpT00751 = ShiftT0075Kp1,
        KpT00752 = ShiftT0075Kp2,
        KpT00753 = ShiftT0075Kp3,
        KpT011 = ShiftT01Kp1,
        KpT012 = ShiftT01Kp2,
        KpT01251 = ShiftT0125Kp1,
        KpT01252 = ShiftT0125Kp2,
        KpT01253 = ShiftT0125Kp3,
        KpT013 = ShiftT01Kp3,
        KpT0151 = ShiftT015Kp1,
        KpT0152 = ShiftT015Kp2,
        KpT0153 = ShiftT015Kp3,
        KpT021 = ShiftT02Kp1,
        KpT022 = ShiftT02Kp2,
        KpT023 = ShiftT02Kp3,
        KpT031 = ShiftT03Kp1,
        KpT032 = ShiftT03Kp2,
        KpT033 = ShiftT03Kp3,
        KpT051 = ShiftT05Kp1,
        KpT052 = ShiftT05Kp2,
        KpT053 = ShiftT05Kp3,
        KpTanFi1 = ShiftTanFiKp1,
        KpTanFi2 = ShiftTanFiKp2,
        KpTanFi3 = ShiftTanFiKp3,
        KpTanFi_1 = ShiftTanFiKp1,
        KpTanFi_2 = ShiftTanFiKp2,
        KpTanFi_3 = ShiftTanFiKp3,
        KpTau001Result = ShiftT0025Kp1,
        KpTau005Result = ShiftT0025Kp2,
        KpTau009Result = ShiftT0025Kp3,
        Kp_ShiftT0025_2 = ShiftT0025Kp2,
        Kp_ShiftT0025_3 = ShiftT0025Kp3,
        Kp_ShiftT005_2 = ShiftT005Kp2,
        Kp_ShiftT005_3 = ShiftT005Kp3,
        Kp_ShiftT0075_2 = ShiftT0075Kp2,
        Kp_ShiftT0075_3 = ShiftT0075Kp3,
        Kp_ShiftT0125_1 = ShiftT0125Kp1,
        Kp_ShiftT0125_2 = ShiftT0125Kp2,
        Kp_ShiftT0125_3 = ShiftT0125Kp3,
        Kp_ShiftT015_1 = ShiftT015Kp1,
        Kp_ShiftT015_2 = ShiftT015Kp2,
        Kp_ShiftT015_3 = ShiftT015Kp3,
        Kp_ShiftT01_2 = ShiftT01Kp2,
        Kp_ShiftT01_3 = ShiftT01Kp3,
        Kp_ShiftT02_1 = ShiftT02Kp1,
        Kp_ShiftT02_2 = ShiftT02Kp2,
        Kp_ShiftT02_3 = ShiftT02Kp3,
        Kp_ShiftT03_1 = ShiftT03Kp1,
        Kp_ShiftT03_2 = ShiftT03Kp2,
        Kp_ShiftT03_3 = ShiftT03Kp3,
        Kp_ShiftT05_1 = ShiftT05Kp1,
        Kp_ShiftT05_2 = ShiftT05Kp2,
        Kp_ShiftT05_3 = ShiftT05Kp3,
        KugK = TriaxCu,
        Kv = ShiftCKv1,
        KvC1 = ShiftCKv1,
        KvC2 = ShiftCKv2,
        KvC3 = ShiftCKv3,
        KvC_1 = ShiftCKv1,
        KvC_2 = ShiftCKv2,
        KvC_3 = ShiftCKv3,
        KvFi1 = ShiftFiKv1,
        KvFi2 = ShiftFiKv2,
        KvFi3 = ShiftFiKv3,
        KvFi_1 = ShiftFiKv1,
        KvFi_2 = ShiftFiKv2,
        KvFi_3 = ShiftFiKv3,
        KvShiftC1 = ShiftCKv1,
        KvShiftC2 = ShiftCKv2,
        KvShiftC3 = ShiftCKv3,
        KvShiftFi1 = ShiftFiKv1,
        KvShiftFi2 = ShiftFiKv2,
        KvShiftFi3 = ShiftFiKv3,
        KvShiftT00251 = ShiftT0025Kv1,
        KvShiftT00252 = ShiftT0025Kv2,
        KvShiftT00253 = ShiftT0025Kv3,
        KvShiftT0025_1 = ShiftT0025Kv1,
        KvShiftT0025_2 = ShiftT0025Kv2,
        KvShiftT0025_3 = ShiftT0025Kv3,
        KvShiftT0051 = ShiftT005Kv1,
        KvShiftT0052 = ShiftT005Kv2,
        KvShiftT0053 = ShiftT005Kv3,
        KvShiftT005_1 = ShiftT005Kv1,
        KvShiftT005_2 = ShiftT005Kv2,
        KvShiftT005_3 = ShiftT005Kv3,
        KvShiftT00751 = ShiftT0075Kv1,
        KvShiftT00752 = ShiftT0075Kv2,
        KvShiftT00753 = ShiftT0075Kv3,
        KvShiftT0075_1 = ShiftT0075Kv1,
        KvShiftT0075_3 = ShiftT0075Kv3,
        KvShiftT011 = ShiftT01Kv1,
        KvShiftT012 = ShiftT01Kv2,
        KvShiftT01251 = ShiftT0125Kv1,
        KvShiftT01252 = ShiftT0125Kv2,
        KvShiftT01253 = ShiftT0125Kv3,
        KvShiftT0125_1 = ShiftT0125Kv1,
        KvShiftT0125_3 = ShiftT0125Kv3,
        KvShiftT013 = ShiftT01Kv3,
        KvShiftT0151 = ShiftT015Kv1,
        KvShiftT0152 = ShiftT015Kv2,
        KvShiftT0153 = ShiftT015Kv3,
        KvShiftT015_1 = ShiftT015Kv1,
        KvShiftT015_3 = ShiftT015Kv3,
        KvShiftT01_1 = ShiftT01Kv1,
        KvShiftT01_3 = ShiftT01Kv3,
        KvShiftT021 = ShiftT02Kv1,
        KvShiftT022 = ShiftT02Kv2,
        KvShiftT023 = ShiftT02Kv3,
        KvShiftT02_1 = ShiftT02Kv1,
        KvShiftT02_3 = ShiftT02Kv3,
        KvShiftT031 = ShiftT03Kv1,
        KvShiftT032 = ShiftT03Kv2,
        KvShiftT033 = ShiftT03Kv3,
        KvShiftT03_1 = ShiftT03Kv1,
        KvShiftT03_3 = ShiftT03Kv3,
        KvShiftT051 = ShiftT05Kv1,
        KvShiftT052 = ShiftT05Kv2,
        KvShiftT053 = ShiftT05Kv3,
        KvShiftT05_1 = ShiftT05Kv1,
        KvShiftT05_3 = ShiftT05Kv3,
        KvShiftTanFi1 = ShiftTanFiKv1,
        KvShiftTanFi2 = ShiftTanFiKv2,
        KvShiftTanFi3 = ShiftTanFiKv3,
        KvT00251 = ShiftT0025Kv1,
        KvT00252 = ShiftT0025Kv2,
        KvT00253 = ShiftT0025Kv3,
        KvT0051 = ShiftT005Kv1,
        KvT0052 = ShiftT005Kv2,
        KvT0053 = ShiftT005Kv3,
        KvT00751 = ShiftT0075Kv1,
        KvT00752 = ShiftT0075Kv2,
        KvT00753 = ShiftT0075Kv3,
        KvT011 = ShiftT01Kv1,
        KvT012 = ShiftT01Kv2,
        KvT01251 = ShiftT0125Kv1,
        KvT01252 = ShiftT0125Kv2,
        KvT01253 = ShiftT0125Kv3,
        KvT013 = ShiftT01Kv3,
        KvT0151 = ShiftT015Kv1,
        KvT0152 = ShiftT015Kv2,
        KvT0153 = ShiftT015Kv3,
        KvT021 = ShiftT02Kv1,
        KvT022 = ShiftT02Kv2,
        KvT023 = ShiftT02Kv3,
        KvT031 = ShiftT03Kv1,
        KvT032 = ShiftT03Kv2,
        KvT033 = ShiftT03Kv3,
        KvT051 = ShiftT05Kv1,
        KvT052 = ShiftT05Kv2,
        KvT053 = ShiftT05Kv3,
        KvTanFi1 = ShiftTanFiKv1,
        KvTanFi2 = ShiftTanFiKv2,
        KvTanFi3 = ShiftTanFiKv3,
        KvTanFi_1 = ShiftTanFiKv1,
        KvTanFi_2 = ShiftTanFiKv2,
        KvTanFi_3 = ShiftTanFiKv3,
        KvTau0025Result = ShiftT0025Kv1,
        KvTau005Result = ShiftT0025Kv2,
        KvTau009Result = ShiftT0025Kv3,
        Kv_ShiftT0025_2 = ShiftT0025Kv2,
        Kv_ShiftT0025_3 = ShiftT0025Kv3,
        Kv_ShiftT005_2 = ShiftT005Kv2,
        Kv_ShiftT005_3 = ShiftT005Kv3,
        Kv_ShiftT0075_2 = ShiftT0075Kv2,
        Kv_ShiftT0075_3 = ShiftT0075Kv3,
        Kv_ShiftT0125_1 = ShiftT0125Kv1,
        Kv_ShiftT0125_2 = ShiftT0125Kv2,
        Kv_ShiftT0125_3 = ShiftT0125Kv3,
        Kv_ShiftT015_1 = ShiftT015Kv1,
        Kv_ShiftT015_2 = ShiftT015Kv2,
        Kv_ShiftT015_3 = ShiftT015Kv3,
        Kv_ShiftT01_2 = ShiftT01Kv2,
        Kv_ShiftT01_3 = ShiftT01Kv3,
        Kv_ShiftT02_1 = ShiftT02Kv1,
        Kv_ShiftT02_2 = ShiftT02Kv2,
        Kv_ShiftT02_3 = ShiftT02Kv3,
        Kv_ShiftT03_1 = ShiftT03Kv1,
        Kv_ShiftT03_2 = ShiftT03Kv2,
        Kv_ShiftT03_3 = ShiftT03Kv3,
        Kv_ShiftT05_1 = ShiftT05Kv1,
        Kv_ShiftT05_2 = ShiftT05Kv2,
        Kv_ShiftT05_3 = ShiftT05Kv3,
        KwR = Kwr,
        KwRtParam = Kwrt,
        Kzv = ShiftCKzv1,
        KzvC1 = ShiftCKzv1,
        KzvC2 = ShiftCKzv2,
        KzvC3 = ShiftCKzv3,
        KzvC_1 = ShiftCKzv1,
        KzvC_2 = ShiftCKzv2,
        KzvC_3 = ShiftCKzv3,
        KzvFi1 = ShiftFiKzv1,
        KzvFi2 = ShiftFiKzv2,
        KzvFi3 = ShiftFiKzv3,
        KzvFi_1 = ShiftFiKzv1,
        KzvFi_2 = ShiftFiKzv2,
        KzvFi_3 = ShiftFiKzv3,
        KzvShiftC1 = ShiftCKzv1,
        KzvShiftC2 = ShiftCKzv2,
        KzvShiftC3 = ShiftCKzv3,
        KzvShiftFi1 = ShiftFiKzv1,
        KzvShiftFi2 = ShiftFiKzv2,
        KzvShiftFi3 = ShiftFiKzv3,
        KzvShiftT00251 = ShiftT0025Kzv1,
        KzvShiftT00252 = ShiftT0025Kzv2,
        KzvShiftT00253 = ShiftT0025Kzv3,
        KzvShiftT0025_1 = ShiftT0025Kzv1,
        KzvShiftT0025_2 = ShiftT0025Kzv2,
        KzvShiftT0025_3 = ShiftT0025Kzv3,
        KzvShiftT0051 = ShiftT005Kzv1,
        KzvShiftT0052 = ShiftT005Kzv2,
        KzvShiftT0053 = ShiftT005Kzv3,
        KzvShiftT005_1 = ShiftT005Kzv1,
        KzvShiftT005_2 = ShiftT005Kzv2,
        KzvShiftT005_3 = ShiftT005Kzv3,
        KzvShiftT00751 = ShiftT0075Kzv1,
        KzvShiftT00752 = ShiftT0075Kzv2,
        KzvShiftT00753 = ShiftT0075Kzv3,
        KzvShiftT0075_1 = ShiftT0075Kzv1,
        KzvShiftT0075_3 = ShiftT0075Kzv3,
        KzvShiftT011 = ShiftT01Kzv1,
        KzvShiftT012 = ShiftT01Kzv2,
        KzvShiftT01251 = ShiftT0125Kzv1,
        KzvShiftT01252 = ShiftT0125Kzv2,
        KzvShiftT01253 = ShiftT0125Kzv3,
        KzvShiftT0125_1 = ShiftT0125Kzv1,
        KzvShiftT0125_3 = ShiftT0125Kzv3,
        KzvShiftT013 = ShiftT01Kzv3,
        KzvShiftT0151 = ShiftT015Kzv1,
        KzvShiftT0152 = ShiftT015Kzv2,
        KzvShiftT0153 = ShiftT015Kzv3,
        KzvShiftT015_1 = ShiftT015Kzv1,
        KzvShiftT015_3 = ShiftT015Kzv3,
        KzvShiftT01_1 = ShiftT01Kzv1,
        KzvShiftT01_3 = ShiftT01Kzv3,
        KzvShiftT021 = ShiftT02Kzv1,
        KzvShiftT022 = ShiftT02Kzv2,
        KzvShiftT023 = ShiftT02Kzv3,
        KzvShiftT02_1 = ShiftT02Kzv1,
        KzvShiftT02_3 = ShiftT02Kzv3,
        KzvShiftT031 = ShiftT03Kzv1,
        KzvShiftT032 = ShiftT03Kzv2,
        KzvShiftT033 = ShiftT03Kzv3,
        KzvShiftT03_1 = ShiftT03Kzv1,
        KzvShiftT03_3 = ShiftT03Kzv3,
        KzvShiftT051 = ShiftT05Kzv1,
        KzvShiftT052 = ShiftT05Kzv2,
        KzvShiftT053 = ShiftT05Kzv3,
        KzvShiftT05_1 = ShiftT05Kzv1,
        KzvShiftT05_3 = ShiftT05Kzv3,
        KzvShiftTanFi1 = ShiftTanFiKzv1,
        KzvShiftTanFi2 = ShiftTanFiKzv2,
        KzvShiftTanFi3 = ShiftTanFiKzv3,
        KzvT00251 = ShiftT0025Kzv1,
        KzvT00252 = ShiftT0025Kzv2,
        KzvT00253 = ShiftT0025Kzv3,
        KzvT0051 = ShiftT005Kzv1,
        KzvT0052 = ShiftT005Kzv2,
        KzvT0053 = ShiftT005Kzv3,
        KzvT00751 = ShiftT0075Kzv1,
        KzvT00752 = ShiftT0075Kzv2,
        KzvT00753 = ShiftT0075Kzv3,
        KzvT011 = ShiftT01Kzv1,
        KzvT012 = ShiftT01Kzv2,
        KzvT01251 = ShiftT0125Kzv1,
        KzvT01252 = ShiftT0125Kzv2,
        KzvT01253 = ShiftT0125Kzv3,
        KzvT013 = ShiftT01Kzv3,
        KzvT0151 = ShiftT015Kzv1,
        KzvT0152 = ShiftT015Kzv2,
        KzvT0153 = ShiftT015Kzv3,
        KzvT021 = ShiftT02Kzv1,
        KzvT022 = ShiftT02Kzv2,
        KzvT023 = ShiftT02Kzv3,
        KzvT031 = ShiftT03Kzv1,
        KzvT032 = ShiftT03Kzv2,
        KzvT033 = ShiftT03Kzv3,
        KzvT051 = ShiftT05Kzv1,
        KzvT052 = ShiftT05Kzv2,
        KzvT053 = ShiftT05Kzv3,
        KzvTanFi1 = ShiftTanFiKzv1,
        KzvTanFi2 = ShiftTanFiKzv2,
        KzvTanFi3 = ShiftTanFiKzv3,
        KzvTanFi_1 = ShiftTanFiKzv1,
        KzvTanFi_2 = ShiftTanFiKzv2,
        KzvTanFi_3 = ShiftTanFiKzv3,
        KzvTau0025Result = ShiftT0025Kzv1,
        KzvTau005Result = ShiftT0025Kzv2,
        KzvTau009Result = ShiftT0025Kzv3,
        Kzv_ShiftT0025_2 = ShiftT0025Kzv2,
        Kzv_ShiftT0025_3 = ShiftT0025Kzv3,
        Kzv_ShiftT005_2 = ShiftT005Kzv2,
        Kzv_ShiftT005_3 = ShiftT005Kzv3,
        Kzv_ShiftT0075_2 = ShiftT0075Kzv2,
        Kzv_ShiftT0075_3 = ShiftT0075Kzv3,
        Kzv_ShiftT0125_1 = ShiftT0125Kzv1,
        Kzv_ShiftT0125_2 = ShiftT0125Kzv2,
        Kzv_ShiftT0125_3 = ShiftT0125Kzv3,
        Kzv_ShiftT015_1 = ShiftT015Kzv1,
        Kzv_ShiftT015_2 = ShiftT015Kzv2,
        Kzv_ShiftT015_3 = ShiftT015Kzv3,
        Kzv_ShiftT01_2 = ShiftT01Kzv2,
        Kzv_ShiftT01_3 = ShiftT01Kzv3,
        Kzv_ShiftT02_1 = ShiftT02Kzv1,
        Kzv_ShiftT02_2 = ShiftT02Kzv2,
        Kzv_ShiftT02_3 = ShiftT02Kzv3,
        Kzv_ShiftT03_1 = ShiftT03Kzv1,
        Kzv_ShiftT03_2 = ShiftT03Kzv2,
        Kzv_ShiftT03_3 = ShiftT03Kzv3,
        Kzv_ShiftT05_1 = ShiftT05Kzv1,
        Kzv_ShiftT05_2 = ShiftT05Kzv2,
        Kzv_ShiftT05_3 = ShiftT05Kzv3,
        LiquidityIndex = Ip,
        MFrozen = WmFrozen,
        Mi = Fl,
        ModD = Das,
        ModDeltaT001 = ShiftT0125Kp1,
        ModDeltaT001Einu = ShiftT0125Kv1,
        ModDeltaT001EinuHard = ShiftT0125Kzv1,
        ModDeltaT001EinuHardIzm = ShiftT0125Nzv1,
        ModDeltaT001EinuIzm = ShiftT0125Nv1,
        ModDeltaT001Izm = ShiftT0125Np1,
        ModDeltaT005 = ShiftT005Kp1,
        ModDeltaT005Einu = ShiftT005Kv1,
        ModDeltaT005EinuHard = ShiftT005Kzv1,
        ModDeltaT005EinuHardIzm = ShiftT005Nzv1,
        ModDeltaT005EinuIzm = ShiftT005Nv1,
        ModDeltaT005Izm = ShiftT005Np1,
        ModT001 = ShiftT01Kp1,
        ModT001Einu = ShiftT01Kv1,
        ModT001EinuHard = ShiftT01Kzv1,
        ModT001EinuHardIzm = ShiftT01Nzv1,
        ModT001EinuIzm = ShiftT01Nv1,
        ModT001Izm = ShiftT01Np1,
        ModT005 = ShiftT0025Kp1,
        ModT005Einu = ShiftT0025Kv1,
        ModT005EinuHard = ShiftT0025Kzv1,
        ModT005EinuHardIzm = ShiftT0025Nzv1,
        ModT005EinuIzm = ShiftT0025Nv1,
        ModT005Izm = ShiftT0025Np1,
        ModT0075 = ShiftT0075Kp1,
        ModT0075Einu = ShiftT0075Kv1,
        ModT0075EinuHard = ShiftT0075Kzv1,
        ModT0075EinuHardIzm = ShiftT0075Nzv1,
        ModT0075EinuIzm = ShiftT0075Nv1,
        ModT0075Izm = ShiftT0075Np1,
        ModT015 = ShiftT015Kp1,
        ModT015Einu = ShiftT015Kv1,
        ModT015EinuHard = ShiftT015Kzv1,
        ModT015EinuHardIzm = ShiftT015Nzv1,
        ModT015EinuIzm = ShiftT015Nv1,
        ModT015Izm = ShiftT015Np1,
        NN = TriaxEffectFiNn,
        Nn = TriaxCNn,
        Np = ShiftCNp1,
        Np1Shift = ShiftCNp1,
        Np2Shift = ShiftCNp2,
        Np3Shift = ShiftCNp3,
        NpC1 = ShiftCNp1,
        NpC2 = ShiftCNp2,
        NpC3 = ShiftCNp3,
        NpC_1 = ShiftCNp1,
        NpC_2 = ShiftCNp2,
        NpC_3 = ShiftCNp3,
        NpFi = ShiftFiNp1,
        NpFi1 = ShiftFiNp1,
        NpFi2 = ShiftFiNp2,
        NpFi3 = ShiftFiNp3,
        NpFi_1 = ShiftFiNp1,
        NpFi_2 = ShiftFiNp2,
        NpFi_3 = ShiftFiNp3,
        NpShiftC1 = ShiftCNp1,
        NpShiftC2 = ShiftCNp2,
        NpShiftC3 = ShiftCNp3,
        NpShiftFi1 = ShiftFiNp1,
        NpShiftFi2 = ShiftFiNp2,
        NpShiftFi3 = ShiftFiNp3,
        NpShiftT00251 = ShiftT0025Np1,
        NpShiftT00252 = ShiftT0025Np2,
        NpShiftT00253 = ShiftT0025Np3,
        NpShiftT0025_1 = ShiftT0025Np1,
        NpShiftT0025_2 = ShiftT0025Np2,
        NpShiftT0025_3 = ShiftT0025Np3,
        NpShiftT0051 = ShiftT005Np1,
        NpShiftT0052 = ShiftT005Np2,
        NpShiftT0053 = ShiftT005Np3,
        NpShiftT005_1 = ShiftT005Np1,
        NpShiftT005_2 = ShiftT005Np2,
        NpShiftT005_3 = ShiftT005Np3,
        NpShiftT00751 = ShiftT0075Np1,
        NpShiftT00752 = ShiftT0075Np2,
        NpShiftT00753 = ShiftT0075Np3,
        NpShiftT0075_1 = ShiftT0075Np1,
        NpShiftT0075_3 = ShiftT0075Np3,
        NpShiftT011 = ShiftT01Np1,
        NpShiftT012 = ShiftT01Np2,
        NpShiftT01251 = ShiftT0125Np1,
        NpShiftT01252 = ShiftT0125Np2,
        NpShiftT01253 = ShiftT0125Np3,
        NpShiftT0125_1 = ShiftT0125Np1,
        NpShiftT0125_3 = ShiftT0125Np3,
        NpShiftT013 = ShiftT01Np3,
        NpShiftT0151 = ShiftT015Np1,
        NpShiftT0152 = ShiftT015Np2,
        NpShiftT0153 = ShiftT015Np3,
        NpShiftT015_1 = ShiftT015Np1,
        NpShiftT015_3 = ShiftT015Np3,
        NpShiftT01_1 = ShiftT01Np1,
        NpShiftT01_3 = ShiftT01Np3,
        NpShiftT021 = ShiftT02Np1,
        NpShiftT022 = ShiftT02Np2,
        NpShiftT023 = ShiftT02Np3,
        NpShiftT02_1 = ShiftT02Np1,
        NpShiftT02_3 = ShiftT02Np3,
        NpShiftT031 = ShiftT03Np1,
        NpShiftT032 = ShiftT03Np2,
        NpShiftT033 = ShiftT03Np3,
        NpShiftT03_1 = ShiftT03Np1,
        NpShiftT03_3 = ShiftT03Np3,
        NpShiftT051 = ShiftT05Np1,
        NpShiftT052 = ShiftT05Np2,
        NpShiftT053 = ShiftT05Np3,
        NpShiftT05_1 = ShiftT05Np1,
        NpShiftT05_3 = ShiftT05Np3,
        NpShiftTanFi1 = ShiftTanFiNp1,
        NpShiftTanFi2 = ShiftTanFiNp2,
        NpShiftTanFi3 = ShiftTanFiNp3,
        NpT00251 = ShiftT0025Np1,
        NpT00252 = ShiftT0025Np2,
        NpT00253 = ShiftT0025Np3,
        NpT0051 = ShiftT005Np1,
        NpT0052 = ShiftT005Np2,
        NpT0053 = ShiftT005Np3,
        NpT00751 = ShiftT0075Np1,
        NpT00752 = ShiftT0075Np2,
        NpT00753 = ShiftT0075Np3,
        NpT011 = ShiftT01Np1,
        NpT012 = ShiftT01Np2,
        NpT01251 = ShiftT0125Np1,
        NpT01252 = ShiftT0125Np2,
        NpT01253 = ShiftT0125Np3,
        NpT013 = ShiftT01Np3,
        NpT0151 = ShiftT015Np1,
        NpT0152 = ShiftT015Np2,
        NpT0153 = ShiftT015Np3,
        NpT021 = ShiftT02Np1,
        NpT022 = ShiftT02Np2,
        NpT023 = ShiftT02Np3,
        NpT031 = ShiftT03Np1,
        NpT032 = ShiftT03Np2,
        NpT033 = ShiftT03Np3,
        NpT051 = ShiftT05Np1,
        NpT052 = ShiftT05Np2,
        NpT053 = ShiftT05Np3,
        NpTanFi1 = ShiftTanFiNp1,
        NpTanFi2 = ShiftTanFiNp2,
        NpTanFi3 = ShiftTanFiNp3,
        NpTanFi_1 = ShiftTanFiNp1,
        NpTanFi_2 = ShiftTanFiNp2,
        NpTanFi_3 = ShiftTanFiNp3,
        NpTau0025Result = ShiftT0025Np1,
        NpTau005Result = ShiftT0025Np2,
        NpTau009Result = ShiftT0025Np3,
        Np_ShiftT0025_2 = ShiftT0025Np2,
        Np_ShiftT0025_3 = ShiftT0025Np3,
        Np_ShiftT005_2 = ShiftT005Np2,
        Np_ShiftT005_3 = ShiftT005Np3,
        Np_ShiftT0075_2 = ShiftT0075Np2,
        Np_ShiftT0075_3 = ShiftT0075Np3,
        Np_ShiftT0125_1 = ShiftT0125Np1,
        Np_ShiftT0125_2 = ShiftT0125Np2,
        Np_ShiftT0125_3 = ShiftT0125Np3,
        Np_ShiftT015_1 = ShiftT015Np1,
        Np_ShiftT015_2 = ShiftT015Np2,
        Np_ShiftT015_3 = ShiftT015Np3,
        Np_ShiftT01_2 = ShiftT01Np2,
        Np_ShiftT01_3 = ShiftT01Np3,
        Np_ShiftT02_1 = ShiftT02Np1,
        Np_ShiftT02_2 = ShiftT02Np2,
        Np_ShiftT02_3 = ShiftT02Np3,
        Np_ShiftT03_1 = ShiftT03Np1,
        Np_ShiftT03_2 = ShiftT03Np2,
        Np_ShiftT03_3 = ShiftT03Np3,
        Np_ShiftT05_1 = ShiftT05Np1,
        Np_ShiftT05_2 = ShiftT05Np2,
        Np_ShiftT05_3 = ShiftT05Np3,
        Nv = ShiftCNv1,
        NvC1 = ShiftCNv1,
        NvC2 = ShiftCNv2,
        NvC3 = ShiftCNv3,
        NvC_1 = ShiftCNv1,
        NvC_2 = ShiftCNv2,
        NvC_3 = ShiftCNv3,
        NvFi1 = ShiftFiNv1,
        NvFi2 = ShiftFiNv2,
        NvFi3 = ShiftFiNv3,
        NvFi_1 = ShiftFiNv1,
        NvFi_2 = ShiftFiNv2,
        NvFi_3 = ShiftFiNv3,
        NvShiftC1 = ShiftCNv1,
        NvShiftC2 = ShiftCNv2,
        NvShiftC3 = ShiftCNv3,
        NvShiftFi1 = ShiftFiNv1,
        NvShiftFi2 = ShiftFiNv2,
        NvShiftFi3 = ShiftFiNv3,
        NvShiftT00251 = ShiftT0025Nv1,
        NvShiftT00252 = ShiftT0025Nv2,
        NvShiftT00253 = ShiftT0025Nv3,
        NvShiftT0025_1 = ShiftT0025Nv1,
        NvShiftT0025_2 = ShiftT0025Nv2,
        NvShiftT0025_3 = ShiftT0025Nv3,
        NvShiftT0051 = ShiftT005Nv1,
        NvShiftT0052 = ShiftT005Nv2,
        NvShiftT0053 = ShiftT005Nv3,
        NvShiftT005_1 = ShiftT005Nv1,
        NvShiftT005_2 = ShiftT005Nv2,
        NvShiftT005_3 = ShiftT005Nv3,
        NvShiftT00751 = ShiftT0075Nv1,
        NvShiftT00752 = ShiftT0075Nv2,
        NvShiftT00753 = ShiftT0075Nv3,
        NvShiftT0075_1 = ShiftT0075Nv1,
        NvShiftT0075_3 = ShiftT0075Nv3,
        NvShiftT011 = ShiftT01Nv1,
        NvShiftT012 = ShiftT01Nv2,
        NvShiftT01251 = ShiftT0125Nv1,
        NvShiftT01252 = ShiftT0125Nv2,
        NvShiftT01253 = ShiftT0125Nv3,
        NvShiftT0125_1 = ShiftT0125Nv1,
        NvShiftT0125_3 = ShiftT0125Nv3,
        NvShiftT013 = ShiftT01Nv3,
        NvShiftT0151 = ShiftT015Nv1,
        NvShiftT0152 = ShiftT015Nv2,
        NvShiftT0153 = ShiftT015Nv3,
        NvShiftT015_1 = ShiftT015Nv1,
        NvShiftT015_3 = ShiftT015Nv3,
        NvShiftT01_1 = ShiftT01Nv1,
        NvShiftT01_3 = ShiftT01Nv3,
        NvShiftT021 = ShiftT02Nv1,
        NvShiftT022 = ShiftT02Nv2,
        NvShiftT023 = ShiftT02Nv3,
        NvShiftT02_1 = ShiftT02Nv1,
        NvShiftT02_3 = ShiftT02Nv3,
        NvShiftT031 = ShiftT03Nv1,
        NvShiftT032 = ShiftT03Nv2,
        NvShiftT033 = ShiftT03Nv3,
        NvShiftT03_1 = ShiftT03Nv1,
        NvShiftT03_3 = ShiftT03Nv3,
        NvShiftT051 = ShiftT05Nv1,
        NvShiftT052 = ShiftT05Nv2,
        NvShiftT053 = ShiftT05Nv3,
        NvShiftT05_1 = ShiftT05Nv1,
        NvShiftT05_3 = ShiftT05Nv3,
        NvShiftTanFi1 = ShiftTanFiNv1,
        NvShiftTanFi2 = ShiftTanFiNv2,
        NvShiftTanFi3 = ShiftTanFiNv3,
        NvT00251 = ShiftT0025Nv1,
        NvT00252 = ShiftT0025Nv2,
        NvT00253 = ShiftT0025Nv3,
        NvT0051 = ShiftT005Nv1,
        NvT0052 = ShiftT005Nv2,
        NvT0053 = ShiftT005Nv3,
        NvT00751 = ShiftT0075Nv1,
        NvT00752 = ShiftT0075Nv2,
        NvT00753 = ShiftT0075Nv3,
        NvT011 = ShiftT01Nv1,
        NvT012 = ShiftT01Nv2,
        NvT01251 = ShiftT0125Nv1,
        NvT01252 = ShiftT0125Nv2,
        NvT01253 = ShiftT0125Nv3,
        NvT013 = ShiftT01Nv3,
        NvT0151 = ShiftT015Nv1,
        NvT0152 = ShiftT015Nv2,
        NvT0153 = ShiftT015Nv3,
        NvT021 = ShiftT02Nv1,
        NvT022 = ShiftT02Nv2,
        NvT023 = ShiftT02Nv3,
        NvT031 = ShiftT03Nv1,
        NvT032 = ShiftT03Nv2,
        NvT033 = ShiftT03Nv3,
        NvT051 = ShiftT05Nv1,
        NvT052 = ShiftT05Nv2,
        NvT053 = ShiftT05Nv3,
        NvTanFi1 = ShiftTanFiNv1,
        NvTanFi2 = ShiftTanFiNv2,
        NvTanFi3 = ShiftTanFiNv3,
        NvTanFi_1 = ShiftTanFiNv1,
        NvTanFi_2 = ShiftTanFiNv2,
        NvTanFi_3 = ShiftTanFiNv3,
        NvTau0025Result = ShiftT0025Nv1,
        NvTau005Result = ShiftT0025Nv2,
        NvTau009Result = ShiftT0025Nv3,
        Nv_ShiftT0025_2 = ShiftT0025Nv2,
        Nv_ShiftT0025_3 = ShiftT0025Nv3,
        Nv_ShiftT005_2 = ShiftT005Nv2,
        Nv_ShiftT005_3 = ShiftT005Nv3,
        Nv_ShiftT0075_2 = ShiftT0075Nv2,
        Nv_ShiftT0075_3 = ShiftT0075Nv3,
        Nv_ShiftT0125_1 = ShiftT0125Nv1,
        Nv_ShiftT0125_2 = ShiftT0125Nv2,
        Nv_ShiftT0125_3 = ShiftT0125Nv3,
        Nv_ShiftT015_1 = ShiftT015Nv1,
        Nv_ShiftT015_2 = ShiftT015Nv2,
        Nv_ShiftT015_3 = ShiftT015Nv3,
        Nv_ShiftT01_2 = ShiftT01Nv2,
        Nv_ShiftT01_3 = ShiftT01Nv3,
        Nv_ShiftT02_1 = ShiftT02Nv1,
        Nv_ShiftT02_2 = ShiftT02Nv2,
        Nv_ShiftT02_3 = ShiftT02Nv3,
        Nv_ShiftT03_1 = ShiftT03Nv1,
        Nv_ShiftT03_2 = ShiftT03Nv2,
        Nv_ShiftT03_3 = ShiftT03Nv3,
        Nv_ShiftT05_1 = ShiftT05Nv1,
        Nv_ShiftT05_2 = ShiftT05Nv2,
        Nv_ShiftT05_3 = ShiftT05Nv3,
        Nzv = ShiftCNzv1,
        NzvC1 = ShiftCNzv1,
        NzvC2 = ShiftCNzv2,
        NzvC3 = ShiftCNzv3,
        NzvC_1 = ShiftCNzv1,
        NzvC_2 = ShiftCNzv2,
        NzvC_3 = ShiftCNzv3,
        NzvFi1 = ShiftFiNzv1,
        NzvFi2 = ShiftFiNzv2,
        NzvFi3 = ShiftFiNzv3,
        NzvFi_1 = ShiftFiNzv1,
        NzvFi_2 = ShiftFiNzv2,
        NzvFi_3 = ShiftFiNzv3,
        NzvShiftC1 = ShiftCNzv1,
        NzvShiftC2 = ShiftCNzv2,
        NzvShiftC3 = ShiftCNzv3,
        NzvShiftFi1 = ShiftFiNzv1,
        NzvShiftFi2 = ShiftFiNzv2,
        NzvShiftFi3 = ShiftFiNzv3,
        NzvShiftT00251 = ShiftT0025Nzv1,
        NzvShiftT00252 = ShiftT0025Nzv2,
        NzvShiftT00253 = ShiftT0025Nzv3,
        NzvShiftT0025_1 = ShiftT0025Nzv1,
        NzvShiftT0025_2 = ShiftT0025Nzv2,
        NzvShiftT0025_3 = ShiftT0025Nzv3,
        NzvShiftT0051 = ShiftT005Nzv1,
        NzvShiftT0052 = ShiftT005Nzv2,
        NzvShiftT0053 = ShiftT005Nzv3,
        NzvShiftT005_1 = ShiftT005Nzv1,
        NzvShiftT005_2 = ShiftT005Nzv2,
        NzvShiftT005_3 = ShiftT005Nzv3,
        NzvShiftT00751 = ShiftT0075Nzv1,
        NzvShiftT00752 = ShiftT0075Nzv2,
        NzvShiftT00753 = ShiftT0075Nzv3,
        NzvShiftT0075_1 = ShiftT0075Nzv1,
        NzvShiftT0075_3 = ShiftT0075Nzv3,
        NzvShiftT011 = ShiftT01Nzv1,
        NzvShiftT012 = ShiftT01Nzv2,
        NzvShiftT01251 = ShiftT0125Nzv1,
        NzvShiftT01252 = ShiftT0125Nzv2,
        NzvShiftT01253 = ShiftT0125Nzv3,
        NzvShiftT0125_1 = ShiftT0125Nzv1,
        NzvShiftT0125_3 = ShiftT0125Nzv3,
        NzvShiftT013 = ShiftT01Nzv3,
        NzvShiftT0151 = ShiftT015Nzv1,
        NzvShiftT0152 = ShiftT015Nzv2,
        NzvShiftT0153 = ShiftT015Nzv3,
        NzvShiftT015_1 = ShiftT015Nzv1,
        NzvShiftT015_3 = ShiftT015Nzv3,
        NzvShiftT01_1 = ShiftT01Nzv1,
        NzvShiftT01_3 = ShiftT01Nzv3,
        NzvShiftT021 = ShiftT02Nzv1,
        NzvShiftT022 = ShiftT02Nzv2,
        NzvShiftT023 = ShiftT02Nzv3,
        NzvShiftT02_1 = ShiftT02Nzv1,
        NzvShiftT02_3 = ShiftT02Nzv3,
        NzvShiftT031 = ShiftT03Nzv1,
        NzvShiftT032 = ShiftT03Nzv2,
        NzvShiftT033 = ShiftT03Nzv3,
        NzvShiftT03_1 = ShiftT03Nzv1,
        NzvShiftT03_3 = ShiftT03Nzv3,
        NzvShiftT051 = ShiftT05Nzv1,
        NzvShiftT052 = ShiftT05Nzv2,
        NzvShiftT053 = ShiftT05Nzv3,
        NzvShiftT05_1 = ShiftT05Nzv1,
        NzvShiftT05_3 = ShiftT05Nzv3,
        NzvShiftTanFi1 = ShiftTanFiNzv1,
        NzvShiftTanFi2 = ShiftTanFiNzv2,
        NzvShiftTanFi3 = ShiftTanFiNzv3,
        NzvT00251 = ShiftT0025Nzv1,
        NzvT00252 = ShiftT0025Nzv2,
        NzvT00253 = ShiftT0025Nzv3,
        NzvT0051 = ShiftT005Nzv1,
        NzvT0052 = ShiftT005Nzv2,
        NzvT0053 = ShiftT005Nzv3,
        NzvT00751 = ShiftT0075Nzv1,
        NzvT00752 = ShiftT0075Nzv2,
        NzvT00753 = ShiftT0075Nzv3,
        NzvT011 = ShiftT01Nzv1,
        NzvT012 = ShiftT01Nzv2,
        NzvT01251 = ShiftT0125Nzv1,
        NzvT01252 = ShiftT0125Nzv2,
        NzvT01253 = ShiftT0125Nzv3,
        NzvT013 = ShiftT01Nzv3,
        NzvT0151 = ShiftT015Nzv1,
        NzvT0152 = ShiftT015Nzv2,
        NzvT0153 = ShiftT015Nzv3,
        NzvT021 = ShiftT02Nzv1,
        NzvT022 = ShiftT02Nzv2,
        NzvT023 = ShiftT02Nzv3,
        NzvT031 = ShiftT03Nzv1,
        NzvT032 = ShiftT03Nzv2,
        NzvT033 = ShiftT03Nzv3,
        NzvT051 = ShiftT05Nzv1,
        NzvT052 = ShiftT05Nzv2,
        NzvT053 = ShiftT05Nzv3,
        NzvTanFi1 = ShiftTanFiNzv1,
        NzvTanFi2 = ShiftTanFiNzv2,
        NzvTanFi3 = ShiftTanFiNzv3,
        NzvTanFi_1 = ShiftTanFiNzv1,
        NzvTanFi_2 = ShiftTanFiNzv2,
        NzvTanFi_3 = ShiftTanFiNzv3,
        NzvTau0025Result = ShiftT0025Nzv1,
        NzvTau005Result = ShiftT0025Nzv2,
        NzvTau009Result = ShiftT0025Nzv3,
        Nzv_ShiftT0025_2 = ShiftT0025Nzv2,
        Nzv_ShiftT0025_3 = ShiftT0025Nzv3,
        Nzv_ShiftT005_2 = ShiftT005Nzv2,
        Nzv_ShiftT005_3 = ShiftT005Nzv3,
        Nzv_ShiftT0075_2 = ShiftT0075Nzv2,
        Nzv_ShiftT0075_3 = ShiftT0075Nzv3,
        Nzv_ShiftT0125_1 = ShiftT0125Nzv1,
        Nzv_ShiftT0125_2 = ShiftT0125Nzv2,
        Nzv_ShiftT0125_3 = ShiftT0125Nzv3,
        Nzv_ShiftT015_1 = ShiftT015Nzv1,
        Nzv_ShiftT015_2 = ShiftT015Nzv2,
        Nzv_ShiftT015_3 = ShiftT015Nzv3,
        Nzv_ShiftT01_2 = ShiftT01Nzv2,
        Nzv_ShiftT01_3 = ShiftT01Nzv3,
        Nzv_ShiftT02_1 = ShiftT02Nzv1,
        Nzv_ShiftT02_2 = ShiftT02Nzv2,
        Nzv_ShiftT02_3 = ShiftT02Nzv3,
        Nzv_ShiftT03_1 = ShiftT03Nzv1,
        Nzv_ShiftT03_2 = ShiftT03Nzv2,
        Nzv_ShiftT03_3 = ShiftT03Nzv3,
        Nzv_ShiftT05_1 = ShiftT05Nzv1,
        Nzv_ShiftT05_2 = ShiftT05Nzv2,
        Nzv_ShiftT05_3 = ShiftT05Nzv3,
        OptimalHumidity = OptimalWet,
        PHI2 = ShiftFiKp2,
        PHI2_KV = ShiftFiKv2,
        PHI2_KZV = ShiftFiKzv2,
        PHI2_NP = ShiftFiNp2,
        PHI2_NV = ShiftFiNv2,
        PHI2_NZV = ShiftFiNzv2,
        PHI3 = ShiftFiKp3,
        PHI3_KV = ShiftFiKv3,
        PHI3_KZV = ShiftFiKzv3,
        PHI3_NP = ShiftFiNp3,
        PHI3_NV = ShiftFiNv3,
        PHI3_NZV = ShiftFiNzv3,
        PO = CurrDesity,
        PParam = PFrozen,
        Pd0 = MaxDensityDrySoilWithLargeParticles,
        PdMaxParam = PdMax,
        PdMinParam = PdMin,
        Pdf = PdFrozen,
        Pdmin = PdMin,
        Pf = PFrozen,
        PlasticityIndex = Wh,
        Pm = PmFrozen,
        PmParam = PmFrozen,
        PmaxParam = Pmax,
        PminParam = Pmin,
        Pn1Shift = ShiftCNv1,
        Pn2Shift = ShiftCNv2,
        Pn3Shift = ShiftCNv3,
        PorosityCoeffFrozen = PdFrozen,
        PorosityFrozen = PFrozen,
        PsSigNy = W,
        PsSigNyExp = WExp,
        PsSigNyH = Wh,
        PsSigNyL = Wl,
        PsSigNyLess2 = WLess2,
        PsSigNyMore2 = WMore2,
        PsSigNyP = Wp,
        Psb = Kwr,
        PsigPrCompr = CompressPSigPr,
        Psigma = CompressPSigPr,
        PSigPr = CompressPSigPr,
        Psk = PdFrozen,
        PsigmaPr = CompressPSigPr,
        Psl = CompressPsl,
        Q = ShiftT03Kp3,
        Q0 = ShiftT03Nv3,
        Q0p = ShiftT03Nzv3,
        Qc0 = ShiftT05Nv3,
        Qc0p = ShiftT05Nzv3,
        Qp = ShiftT03Np3,
        RParam = R,
        RcParam = Rc,
        Raf2 = FreezingSmRaf,
        Raf3 = FreezingScRaf,
        Raf4 = FreezingSsRaf,
        Rcw = RcW,
        RcS = Rc,
        RcwParam = RcW,
        RelativeCompactibilityFrozen = EFrozen,
        RsbParam = Ksof,
        RwParam = Rw,
        S = DegreeSalinity,
        SFrozen = WicFrozen,
        SaltFrostRc = FreezingScRaf,
        SaltFrostRf = FreezingSmRaf,
        SaltFrostRs = FreezingSsRaf,
        SaltFrozenEph = CompressFrozenEf,
        ShearingResistanceIntegrity1 = P1,
        ShearingResistanceIntegrity2 = P2,
        ShellCount = ShellQuantity,
        ShiftC1Kp = ShiftCKp1,
        ShiftC1Kv = ShiftCKv1,
        ShiftC1Kzv = ShiftCKzv1,
        ShiftC1Np = ShiftCNp1,
        ShiftC1Nv = ShiftCNv1,
        ShiftC1Nzv = ShiftCNzv1,
        ShiftC2Kp = ShiftCKp2,
        ShiftC2Kv = ShiftCKv2,
        ShiftC2Kzv = ShiftCKzv2,
        ShiftC2Np = ShiftCNp2,
        ShiftC2Nv = ShiftCNv2,
        ShiftC2Nzv = ShiftCNzv2,
        ShiftC3Kp = ShiftCKp3,
        ShiftC3Kv = ShiftCKv3,
        ShiftC3Kzv = ShiftCKzv3,
        ShiftC3Np = ShiftCNp3,
        ShiftC3Nv = ShiftCNv3,
        ShiftC3Nzv = ShiftCNzv3,
        ShiftC_NZv1 = ShiftCNzv1,
        ShiftC_NZv2 = ShiftCNzv2,
        ShiftC_NZv3 = ShiftCNzv3,
        ShiftF1Kp = ShiftFiKp1,
        ShiftF1Kv = ShiftFiKv1,
        ShiftF1Kzv = ShiftFiKzv1,
        ShiftF1Np = ShiftFiNp1,
        ShiftF1Nv = ShiftFiNv1,
        ShiftF1Nzv = ShiftFiNzv1,
        ShiftF2Kp = ShiftFiKp2,
        ShiftF2Kv = ShiftFiKv2,
        ShiftF2Kzv = ShiftFiKzv2,
        ShiftF2Np = ShiftFiNp2,
        ShiftF2Nv = ShiftFiNv2,
        ShiftF2Nzv = ShiftFiNzv2,
        ShiftF3Kp = ShiftFiKp3,
        ShiftF3Kv = ShiftFiKv3,
        ShiftF3Kzv = ShiftFiKzv3,
        ShiftF3Np = ShiftFiNp3,
        ShiftF3Nv = ShiftFiNv3,
        ShiftF3Nzv = ShiftFiNzv3,
        ShiftFi_NZv1 = ShiftFiNzv1,
        ShiftFi_NZv2 = ShiftFiNzv2,
        ShiftFi_NZv3 = ShiftFiNzv3,
        ShiftMaxCKp = ShiftCKp1,
        ShiftMaxCKv = ShiftCKv1,
        ShiftMaxCKzv = ShiftCKzv1,
        ShiftMaxCNp = ShiftCNp1,
        ShiftMaxCNv = ShiftCNv1,
        ShiftMaxCNzv = ShiftCNzv1,
        ShiftMaxFiKp = ShiftFiKp1,
        ShiftMaxFiKv = ShiftFiKv1,
        ShiftMaxFiKzv = ShiftFiKzv1,
        ShiftMaxFiNp = ShiftFiNp1,
        ShiftMaxFiNv = ShiftFiNv1,
        ShiftMaxFiNzv = ShiftFiNzv1,
        ShiftMaxTanFiKP = ShiftTanFiKp1,
        ShiftMaxTanFiKV = ShiftTanFiKv1,
        ShiftMaxTanFiKZV = ShiftTanFiKzv1,
        ShiftMaxTanFiNP = ShiftTanFiNp1,
        ShiftMaxTanFiNV = ShiftTanFiNv1,
        ShiftMaxTanFiNZV = ShiftTanFiNzv1,
        ShiftPeekCKp = ShiftCKp2,
        ShiftPeekCKv = ShiftCKv2,
        ShiftPeekCKzv = ShiftCKzv2,
        ShiftPeekCNp = ShiftCNp2,
        ShiftPeekCNv = ShiftCNv2,
        ShiftPeekCNzv = ShiftCNzv2,
        ShiftPeekFiKp = ShiftFiKp2,
        ShiftPeekFiKv = ShiftFiKv2,
        ShiftPeekFiKzv = ShiftFiKzv2,
        ShiftPeekFiNp = ShiftFiNp2,
        ShiftPeekFiNv = ShiftFiNv2,
        ShiftPeekFiNzv = ShiftFiNzv2,
        ShiftPeekTanFiKP = ShiftTanFiKp2,
        ShiftPeekTanFiKV = ShiftTanFiKv2,
        ShiftPeekTanFiKZV = ShiftTanFiKzv2,
        ShiftPeekTanFiNP = ShiftTanFiNp2,
        ShiftPeekTanFiNV = ShiftTanFiNv2,
        ShiftPeekTanFiNZV = ShiftTanFiNzv2,
        ShiftResidualCKp = ShiftCKp3,
        ShiftResidualCKv = ShiftCKv3,
        ShiftResidualCKzv = ShiftCKzv3,
        ShiftResidualCNp = ShiftCNp3,
        ShiftResidualCNv = ShiftCNv3,
        ShiftResidualCNzv = ShiftCNzv3,
        ShiftResidualFiKp = ShiftFiKp3,
        ShiftResidualFiKv = ShiftFiKv3,
        ShiftResidualFiKzv = ShiftFiKzv3,
        ShiftResidualFiNp = ShiftFiNp3,
        ShiftResidualFiNv = ShiftFiNv3,
        ShiftResidualFiNzv = ShiftFiNzv3,
        ShiftResidualTanFiKP = ShiftTanFiKp3,
        ShiftResidualTanFiKV = ShiftTanFiKv3,
        ShiftResidualTanFiKZV = ShiftTanFiKzv3,
        ShiftResidualTanFiNP = ShiftTanFiNp3,
        ShiftResidualTanFiNV = ShiftTanFiNv3,
        ShiftResidualTanFiNZV = ShiftTanFiNzv3,
        ShiftTanF1Kp = ShiftTanFiKp1,
        ShiftTanF1Kv = ShiftTanFiKv1,
        ShiftTanF1Kzv = ShiftTanFiKzv1,
        ShiftTanF1Np = ShiftTanFiNp1,
        ShiftTanF1Nv = ShiftTanFiNv1,
        ShiftTanF1Nzv = ShiftTanFiNzv1,
        ShiftTanF2Kp = ShiftTanFiKp2,
        ShiftTanF2Kv = ShiftTanFiKv2,
        ShiftTanF2Kzv = ShiftTanFiKzv2,
        ShiftTanF2Np = ShiftTanFiNp2,
        ShiftTanF2Nv = ShiftTanFiNv2,
        ShiftTanF2Nzv = ShiftTanFiNzv2,
        ShiftTanF3Kp = ShiftTanFiKp3,
        ShiftTanF3Kv = ShiftTanFiKv3,
        ShiftTanF3Kzv = ShiftTanFiKzv3,
        ShiftTanF3Np = ShiftTanFiNp3,
        ShiftTanF3Nv = ShiftTanFiNv3,
        ShiftTanF3Nzv = ShiftTanFiNzv3,
        ShiftTanFi_NZv1 = ShiftTanFiNzv1,
        ShiftTanFi_NZv2 = ShiftTanFiNzv2,
        ShiftTanFi_NZv3 = ShiftTanFiNzv3,
        Shrink_Dd = ShrinkDd,
        Shrink_Dh = ShrinkDh,
        Shrink_Dv = ShrinkDv,
        Shrink_Wp = ShrinkWp,
        SigPr = CompressSigPr,
        SigPrCompr = CompressSigPr,
        SigmaKdFirst = TriaxSigma11Kd,
        SigmaKdLast = TriaxSigma15Kd,
        SigmaKnFirst = TriaxSigma11Kn,
        SigmaKnLast = TriaxSigma15Kn,
        SigmaNStart = CompressPsl,
        SigmaPr = CompressSigPr,
        Smoothkp = ShiftFiKp2,
        Smoothkv = ShiftFiKv2,
        Smoothkzv = ShiftFiKzv2,
        Smoothnp = ShiftFiNp2,
        Smoothnv = ShiftFiNv2,
        Smoothnzv = ShiftFiNzv2,
        SoilProbeKpShiftC = ShiftCKp1,
        SoilProbeKpShiftFi = ShiftFiKp1,
        SoilProbeKpShiftTangentFi = ShiftTanFiKp1,
        SoilProbeKvShiftC = ShiftCKv1,
        SoilProbeKvShiftFi = ShiftFiKv1,
        SoilProbeKvShiftTangentFi = ShiftTanFiKv1,
        SoilProbeKzvShiftC = ShiftCKzv1,
        SoilProbeKzvShiftFi = ShiftFiKzv1,
        SoilProbeKzvShiftTangentFi = ShiftTanFiKzv1,
        SoilProbeNpShiftC = ShiftCNp1,
        SoilProbeNpShiftFi = ShiftFiNp1,
        SoilProbeNpShiftTangentFi = ShiftTanFiNp1,
        SoilProbeNvShiftC = ShiftCNv1,
        SoilProbeNvShiftFi = ShiftFiNv1,
        SoilProbeNvShiftTangentFi = ShiftTanFiNv1,
        SoilProbeNzvShiftC = ShiftCNzv1,
        SoilProbeNzvShiftFi = ShiftFiNzv1,
        SoilProbeNzvShiftTangentFi = ShiftTanFiNzv1,
        SpecificAdhesionFrozen = CpsFrozen,
        Srf = SrFrozen,
        Stb = St,
        Stkp = ShiftFiKp1,
        Stkv = ShiftFiKv1,
        Stkzv = ShiftFiKzv1,
        Stnp = ShiftFiNp1,
        Stnv = ShiftFiNv1,
        Stnzv = ShiftFiNzv1,
        Svkp = ShiftFiKp3,
        Svkv = ShiftFiKv3,
        Svkzv = ShiftFiKzv3,
        Svnp = ShiftFiNp3,
        Svnv = ShiftFiNv3,
        Svnzv = ShiftFiNzv3,
        T001 = ShiftT01Kp3,
        T001Einu = ShiftT01Kv3,
        T001EinuHard = ShiftT01Kzv3,
        T001EinuHardIzm = ShiftT01Nzv3,
        T001EinuIzm = ShiftT01Nv3,
        T001Izm = ShiftT01Np3,
        T002 = ShiftT02Kp3,
        T0025 = ShiftT0025Kp1,
        T00250 = ShiftT0025Nv1,
        T00250_ = ShiftT0025Nv2,
        T00250p = ShiftT0025Nzv1,
        T00250p_ = ShiftT0025Nzv2,
        T00251 = ShiftT0025Kp1,
        T00251Kp = ShiftT0025Kp1,
        T00251Kv = ShiftT0025Kv1,
        T00251Kzv = ShiftT0025Kzv1,
        T00251N = ShiftT0025Np1,
        T00251NV = ShiftT0025Nv1,
        T00251Np = ShiftT0025Np1,
        T00251Nv = ShiftT0025Nv1,
        T00251Nzv = ShiftT0025Nzv1,
        T00251V = ShiftT0025Kv1,
        T00251Zv = ShiftT0025Kzv1,
        T00251_ = ShiftT0025Kv2,
        T00252 = ShiftT0025Kzv1,
        T00252Kp = ShiftT0025Kp2,
        T00252Kv = ShiftT0025Kv2,
        T00252Kzv = ShiftT0025Kzv2,
        T00252Np = ShiftT0025Np2,
        T00252Nv = ShiftT0025Nv2,
        T00252Nzv = ShiftT0025Nzv2,
        T00252_ = ShiftT0025Kzv2,
        T00253 = ShiftT0025Kp3,
        T00253Kp = ShiftT0025Kp3,
        T00253Kv = ShiftT0025Kv3,
        T00253Kzv = ShiftT0025Kzv3,
        T00253N = ShiftT0025Np3,
        T00253NV = ShiftT0025Nv3,
        T00253Np = ShiftT0025Np3,
        T00253Nv = ShiftT0025Nv3,
        T00253Nzv = ShiftT0025Nzv3,
        T00253V = ShiftT0025Kv3,
        T00253Zv = ShiftT0025Kzv3,
        T0025KpShift1 = ShiftT0025Kp1,
        T0025KpShift2 = ShiftT0025Kp2,
        T0025KpShift3 = ShiftT0025Kp3,
        T0025KvShift1 = ShiftT0025Kv1,
        T0025KvShift2 = ShiftT0025Kv2,
        T0025KvShift3 = ShiftT0025Kv3,
        T0025KzvShift1 = ShiftT0025Kzv1,
        T0025KzvShift2 = ShiftT0025Kzv2,
        T0025KzvShift3 = ShiftT0025Kzv3,
        T0025NpShift1 = ShiftT0025Np1,
        T0025NpShift2 = ShiftT0025Np2,
        T0025NpShift3 = ShiftT0025Np3,
        T0025NvShift1 = ShiftT0025Nv1,
        T0025NvShift2 = ShiftT0025Nv2,
        T0025NvShift3 = ShiftT0025Nv3,
        T0025NzvShift1 = ShiftT0025Nzv1,
        T0025NzvShift2 = ShiftT0025Nzv2,
        T0025NzvShift3 = ShiftT0025Nzv3,
        T0025_ = ShiftT0025Kp2,
        T0025p = ShiftT0025Np1,
        T0025p_ = ShiftT0025Np2,
        T002Einu = ShiftT02Kv3,
        T002EinuHard = ShiftT02Kzv3,
        T002EinuHardIzm = ShiftT02Nzv3,
        T002EinuIzm = ShiftT02Nv3,
        T002Izm = ShiftT02Np3,
        T003 = ShiftT03Kp3,
        T003Einu = ShiftT03Kv3,
        T003EinuHard = ShiftT03Kzv3,
        T003EinuHardIzm = ShiftT03Nzv3,
        T003EinuIzm = ShiftT03Nv3,
        T003Izm = ShiftT03Np3,
        T005 = ShiftT005Kp3,
        T0050 = ShiftT005Nv1,
        T0050_ = ShiftT005Nv2,
        T0050p = ShiftT005Nzv1,
        T0050p_ = ShiftT005Nzv2,
        T0051 = ShiftT005Kp1,
        T0051Kp = ShiftT005Kp1,
        T0051Kv = ShiftT005Kv1,
        T0051Kzv = ShiftT005Kzv1,
        T0051N = ShiftT005Np1,
        T0051NV = ShiftT005Nv1,
        T0051Np = ShiftT005Np1,
        T0051Nv = ShiftT005Nv1,
        T0051Nzv = ShiftT005Nzv1,
        T0051V = ShiftT005Kv1,
        T0051Zv = ShiftT005Kzv1,
        T0051_ = ShiftT005Kv2,
        T0052 = ShiftT005Kzv1,
        T0052Kp = ShiftT005Kp2,
        T0052Kv = ShiftT005Kv2,
        T0052Kzv = ShiftT005Kzv2,
        T0052Np = ShiftT005Np2,
        T0052Nv = ShiftT005Nv2,
        T0052Nzv = ShiftT005Nzv2,
        T0052_ = ShiftT005Kzv2,
        T0053 = ShiftT005Kp3,
        T0053Kp = ShiftT005Kp3,
        T0053Kv = ShiftT005Kv3,
        T0053Kzv = ShiftT005Kzv3,
        T0053N = ShiftT005Np3,
        T0053NV = ShiftT005Nv3,
        T0053Np = ShiftT005Np3,
        T0053Nv = ShiftT005Nv3,
        T0053Nzv = ShiftT005Nzv3,
        T0053V = ShiftT005Kv3,
        T0053Zv = ShiftT005Kzv3,
        T005Einu = ShiftT005Kv3,
        T005EinuHard = ShiftT005Kzv3,
        T005EinuHardIzm = ShiftT005Nzv3,
        T005EinuIzm = ShiftT005Nv3,
        T005Izm = ShiftT005Np3,
        T005KpShift1 = ShiftT005Kp1,
        T005KpShift2 = ShiftT005Kp2,
        T005KpShift3 = ShiftT005Kp3,
        T005KvShift1 = ShiftT005Kv1,
        T005KvShift2 = ShiftT005Kv2,
        T005KvShift3 = ShiftT005Kv3,
        T005KzvShift1 = ShiftT005Kzv1,
        T005KzvShift2 = ShiftT005Kzv2,
        T005KzvShift3 = ShiftT005Kzv3,
        T005NpShift1 = ShiftT005Np1,
        T005NpShift2 = ShiftT005Np2,
        T005NpShift3 = ShiftT005Np3,
        T005NvShift1 = ShiftT005Nv1,
        T005NvShift2 = ShiftT005Nv2,
        T005NvShift3 = ShiftT005Nv3,
        T005NzvShift1 = ShiftT005Nzv1,
        T005NzvShift2 = ShiftT005Nzv2,
        T005NzvShift3 = ShiftT005Nzv3,
        T005_ = ShiftT005Kp2,
        T005p = ShiftT005Np1,
        T005p_ = ShiftT005Np2,
        T0075 = ShiftT0075Kp3,
        T00750 = ShiftT0075Nv1,
        T00750_ = ShiftT0075Nv2,
        T00750p = ShiftT0075Nzv1,
        T00750p_ = ShiftT0075Nzv2,
        T00751 = ShiftT0075Kp1,
        T00751Kp = ShiftT0075Kp1,
        T00751Kv = ShiftT0075Kv1,
        T00751Kzv = ShiftT0075Kzv1,
        T00751N = ShiftT0075Np1,
        T00751NV = ShiftT0075Nv1,
        T00751Np = ShiftT0075Np1,
        T00751Nv = ShiftT0075Nv1,
        T00751Nzv = ShiftT0075Nzv1,
        T00751V = ShiftT0075Kv1,
        T00751Zv = ShiftT0075Kzv1,
        T00751_ = ShiftT0075Kv2,
        T00752 = ShiftT0075Kzv1,
        T00752Kp = ShiftT0075Kp2,
        T00752Kv = ShiftT0075Kv2,
        T00752Kzv = ShiftT0075Kzv2,
        T00752Np = ShiftT0075Np2,
        T00752Nv = ShiftT0075Nv2,
        T00752Nzv = ShiftT0075Nzv2,
        T00752_ = ShiftT0075Kzv2,
        T00753 = ShiftT0075Kp3,
        T00753Kp = ShiftT0075Kp3,
        T00753Kv = ShiftT0075Kv3,
        T00753Kzv = ShiftT0075Kzv3,
        T00753N = ShiftT0075Np3,
        T00753NV = ShiftT0075Nv3,
        T00753Np = ShiftT0075Np3,
        T00753Nv = ShiftT0075Nv3,
        T00753Nzv = ShiftT0075Nzv3,
        T00753V = ShiftT0075Kv3,
        T00753Zv = ShiftT0075Kzv3,
        T0075Einu = ShiftT0075Kv3,
        T0075EinuHard = ShiftT0075Kzv3,
        T0075EinuHardIzm = ShiftT0075Nzv3,
        T0075EinuIzm = ShiftT0075Nv3,
        T0075Izm = ShiftT0075Np3,
        T0075KpShift1 = ShiftT0075Kp1,
        T0075KpShift2 = ShiftT0075Kp2,
        T0075KpShift3 = ShiftT0075Kp3,
        T0075KvShift1 = ShiftT0075Kv1,
        T0075KvShift2 = ShiftT0075Kv2,
        T0075KvShift3 = ShiftT0075Kv3,
        T0075KzvShift1 = ShiftT0075Kzv1,
        T0075KzvShift2 = ShiftT0075Kzv2,
        T0075KzvShift3 = ShiftT0075Kzv3,
        T0075NpShift1 = ShiftT0075Np1,
        T0075NpShift2 = ShiftT0075Np2,
        T0075NpShift3 = ShiftT0075Np3,
        T0075NvShift1 = ShiftT0075Nv1,
        T0075NvShift2 = ShiftT0075Nv2,
        T0075NvShift3 = ShiftT0075Nv3,
        T0075NzvShift1 = ShiftT0075Nzv1,
        T0075NzvShift2 = ShiftT0075Nzv2,
        T0075NzvShift3 = ShiftT0075Nzv3,
        T0075_ = ShiftT0075Kp2,
        T0075p = ShiftT0075Np1,
        T0075p_ = ShiftT0075Np2,
        T01 = ShiftT015Kp2,
        T011 = ShiftT01Kp1,
        T0110 = ShiftT01Nv1,
        T0110_ = ShiftT01Nv2,
        T0110p = ShiftT01Nzv1,
        T0110p_ = ShiftT01Nzv2,
        T0111 = ShiftT01Kv1,
        T0111_ = ShiftT01Kv2,
        T0112 = ShiftT01Kzv1,
        T0112_ = ShiftT01Kzv2,
        T011Kp = ShiftT01Kp1,
        T011Kv = ShiftT01Kv1,
        T011Kzv = ShiftT01Kzv1,
        T011N = ShiftT01Np1,
        T011NV = ShiftT01Nv1,
        T011Np = ShiftT01Np1,
        T011Nv = ShiftT01Nv1,
        T011Nzv = ShiftT01Nzv1,
        T011V = ShiftT01Kv1,
        T011Zv = ShiftT01Kzv1,
        T011_ = ShiftT01Kp2,
        T011p = ShiftT01Np1,
        T011p_ = ShiftT01Np2,
        T0125 = ShiftT0125Kp1,
        T01250 = ShiftT0125Nv1,
        T01250_ = ShiftT0125Nv2,
        T01250p = ShiftT0125Nzv1,
        T01250p_ = ShiftT0125Nzv2,
        T01251 = ShiftT0125Kp1,
        T01251Kp = ShiftT0125Kp1,
        T01251Kv = ShiftT0125Kv1,
        T01251Kzv = ShiftT0125Kzv1,
        T01251N = ShiftT0125Np1,
        T01251NV = ShiftT0125Nv1,
        T01251Np = ShiftT0125Np1,
        T01251Nv = ShiftT0125Nv1,
        T01251Nzv = ShiftT0125Nzv1,
        T01251V = ShiftT0125Kv1,
        T01251Zv = ShiftT0125Kzv1,
        T01251_ = ShiftT0125Kv2,
        T01252 = ShiftT0125Kzv1,
        T01252Kp = ShiftT0125Kp2,
        T01252Kv = ShiftT0125Kv2,
        T01252Kzv = ShiftT0125Kzv2,
        T01252Np = ShiftT0125Np2,
        T01252Nv = ShiftT0125Nv2,
        T01252Nzv = ShiftT0125Nzv2,
        T01252_ = ShiftT0125Kzv2,
        T01253 = ShiftT0125Kp3,
        T01253Kp = ShiftT0125Kp3,
        T01253Kv = ShiftT0125Kv3,
        T01253Kzv = ShiftT0125Kzv3,
        T01253N = ShiftT0125Np3,
        T01253NV = ShiftT0125Nv3,
        T01253Np = ShiftT0125Np3,
        T01253Nv = ShiftT0125Nv3,
        T01253Nzv = ShiftT0125Nzv3,
        T01253V = ShiftT0125Kv3,
        T01253Zv = ShiftT0125Kzv3,
        T0125KpShift1 = ShiftT0125Kp1,
        T0125KpShift2 = ShiftT0125Kp2,
        T0125KpShift3 = ShiftT0125Kp3,
        T0125KvShift1 = ShiftT0125Kv1,
        T0125KvShift2 = ShiftT0125Kv2,
        T0125KvShift3 = ShiftT0125Kv3,
        T0125KzvShift1 = ShiftT0125Kzv1,
        T0125KzvShift2 = ShiftT0125Kzv2,
        T0125KzvShift3 = ShiftT0125Kzv3,
        T0125NpShift1 = ShiftT0125Np1,
        T0125NpShift2 = ShiftT0125Np2,
        T0125NpShift3 = ShiftT0125Np3,
        T0125NvShift1 = ShiftT0125Nv1,
        T0125NvShift2 = ShiftT0125Nv2,
        T0125NvShift3 = ShiftT0125Nv3,
        T0125NzvShift1 = ShiftT0125Nzv1,
        T0125NzvShift2 = ShiftT0125Nzv2,
        T0125NzvShift3 = ShiftT0125Nzv3,
        T0125_ = ShiftT0125Kp2,
        T0125p = ShiftT0125Np1,
        T0125p_ = ShiftT0125Np2,
        T012Kp = ShiftT01Kp2,
        T012Kv = ShiftT01Kv2,
        T012Kzv = ShiftT01Kzv2,
        T012Np = ShiftT01Np2,
        T012Nv = ShiftT01Nv2,
        T012Nzv = ShiftT01Nzv2,
        T013 = ShiftT01Kp3,
        T013Kp = ShiftT01Kp3,
        T013Kv = ShiftT01Kv3,
        T013Kzv = ShiftT01Kzv3,
        T013N = ShiftT01Np3,
        T013NV = ShiftT01Nv3,
        T013Np = ShiftT01Np3,
        T013Nv = ShiftT01Nv3,
        T013Nzv = ShiftT01Nzv3,
        T013V = ShiftT01Kv3,
        T013Zv = ShiftT01Kzv3,
        T015 = ShiftT015Kp3,
        T0150 = ShiftT015Nv1,
        T0150_ = ShiftT015Nv2,
        T0150p = ShiftT015Nzv1,
        T0150p_ = ShiftT015Nzv2,
        T0151 = ShiftT015Kp1,
        T0151Kp = ShiftT015Kp1,
        T0151Kv = ShiftT015Kv1,
        T0151Kzv = ShiftT015Kzv1,
        T0151N = ShiftT015Np1,
        T0151NV = ShiftT015Nv1,
        T0151Np = ShiftT015Np1,
        T0151Nv = ShiftT015Nv1,
        T0151Nzv = ShiftT015Nzv1,
        T0151V = ShiftT015Kv1,
        T0151Zv = ShiftT015Kzv1,
        T0151_ = ShiftT015Kv2,
        T0152 = ShiftT015Kzv1,
        T0152Kp = ShiftT015Kp2,
        T0152Kv = ShiftT015Kv2,
        T0152Kzv = ShiftT015Kzv2,
        T0152Np = ShiftT015Np2,
        T0152Nv = ShiftT015Nv2,
        T0152Nzv = ShiftT015Nzv2,
        T0152_ = ShiftT015Kzv2,
        T0153 = ShiftT015Kp3,
        T0153Kp = ShiftT015Kp3,
        T0153Kv = ShiftT015Kv3,
        T0153Kzv = ShiftT015Kzv3,
        T0153N = ShiftT015Np3,
        T0153NV = ShiftT015Nv3,
        T0153Np = ShiftT015Np3,
        T0153Nv = ShiftT015Nv3,
        T0153Nzv = ShiftT015Nzv3,
        T0153V = ShiftT015Kv3,
        T0153Zv = ShiftT015Kzv3,
        T015Einu = ShiftT015Kv3,
        T015EinuHard = ShiftT015Kzv3,
        T015EinuHardIzm = ShiftT015Nzv3,
        T015EinuIzm = ShiftT015Nv3,
        T015Izm = ShiftT015Np3,
        T015KpShift1 = ShiftT015Kp1,
        T015KpShift2 = ShiftT015Kp2,
        T015KpShift3 = ShiftT015Kp3,
        T015KvShift1 = ShiftT015Kv1,
        T015KvShift2 = ShiftT015Kv2,
        T015KvShift3 = ShiftT015Kv3,
        T015KzvShift1 = ShiftT015Kzv1,
        T015KzvShift2 = ShiftT015Kzv2,
        T015KzvShift3 = ShiftT015Kzv3,
        T015NpShift1 = ShiftT015Np1,
        T015NpShift2 = ShiftT015Np2,
        T015NpShift3 = ShiftT015Np3,
        T015NvShift1 = ShiftT015Nv1,
        T015NvShift2 = ShiftT015Nv2,
        T015NvShift3 = ShiftT015Nv3,
        T015NzvShift1 = ShiftT015Nzv1,
        T015NzvShift2 = ShiftT015Nzv2,
        T015NzvShift3 = ShiftT015Nzv3,
        T015_ = ShiftT015Kp2,
        T015p = ShiftT015Np1,
        T015p_ = ShiftT015Np2,
        T01Einu = ShiftT015Kv2,
        T01EinuHard = ShiftT015Kzv2,
        T01EinuHardIzm = ShiftT015Nzv2,
        T01EinuIzm = ShiftT015Nv2,
        T01Izm = ShiftT015Np2,
        T01KpShift1 = ShiftT01Kp1,
        T01KpShift2 = ShiftT01Kp2,
        T01KpShift3 = ShiftT01Kp3,
        T01KvShift1 = ShiftT01Kv1,
        T01KvShift2 = ShiftT01Kv2,
        T01KvShift3 = ShiftT01Kv3,
        T01KzvShift1 = ShiftT01Kzv1,
        T01KzvShift2 = ShiftT01Kzv2,
        T01KzvShift3 = ShiftT01Kzv3,
        T01NpShift1 = ShiftT01Np1,
        T01NpShift2 = ShiftT01Np2,
        T01NpShift3 = ShiftT01Np3,
        T01NvShift1 = ShiftT01Nv1,
        T01NvShift2 = ShiftT01Nv2,
        T01NvShift3 = ShiftT01Nv3,
        T01NzvShift1 = ShiftT01Nzv1,
        T01NzvShift2 = ShiftT01Nzv2,
        T01NzvShift3 = ShiftT01Nzv3,
        T02 = ShiftT02Kp2,
        T021 = ShiftT02Kp1,
        T0210 = ShiftT02Nv1,
        T0210_ = ShiftT02Nv2,
        T0210p = ShiftT02Nzv1,
        T0210p_ = ShiftT02Nzv2,
        T0211 = ShiftT02Kv1,
        T0211_ = ShiftT02Kv2,
        T0212 = ShiftT02Kzv1,
        T0212_ = ShiftT02Kzv2,
        T021Kp = ShiftT02Kp1,
        T021Kv = ShiftT02Kv1,
        T021Kzv = ShiftT02Kzv1,
        T021N = ShiftT02Np1,
        T021NV = ShiftT02Nv1,
        T021Np = ShiftT02Np1,
        T021Nv = ShiftT02Nv1,
        T021Nzv = ShiftT02Nzv1,
        T021V = ShiftT02Kv1,
        T021Zv = ShiftT02Kzv1,
        T021_ = ShiftT02Kp2,
        T021p = ShiftT02Np1,
        T021p_ = ShiftT02Np2,
        T022Kp = ShiftT02Kp2,
        T022Kv = ShiftT02Kv2,
        T022Kzv = ShiftT02Kzv2,
        T022Np = ShiftT02Np2,
        T022Nv = ShiftT02Nv2,
        T022Nzv = ShiftT02Nzv2,
        T023 = ShiftT02Kp3,
        T023Kp = ShiftT02Kp3,
        T023Kv = ShiftT02Kv3,
        T023Kzv = ShiftT02Kzv3,
        T023N = ShiftT02Np3,
        T023NV = ShiftT02Nv3,
        T023Np = ShiftT02Np3,
        T023Nv = ShiftT02Nv3,
        T023Nzv = ShiftT02Nzv3,
        T023V = ShiftT02Kv3,
        T023Zv = ShiftT02Kzv3,
        T02Einu = ShiftT02Kv2,
        T02EinuHard = ShiftT02Kzv2,
        T02EinuHardIzm = ShiftT02Nzv2,
        T02EinuIzm = ShiftT02Nv2,
        T02Izm = ShiftT02Np2,
        T02KpShift1 = ShiftT02Kp1,
        T02KpShift2 = ShiftT02Kp2,
        T02KpShift3 = ShiftT02Kp3,
        T02KvShift1 = ShiftT02Kv1,
        T02KvShift2 = ShiftT02Kv2,
        T02KvShift3 = ShiftT02Kv3,
        T02KzvShift1 = ShiftT02Kzv1,
        T02KzvShift2 = ShiftT02Kzv2,
        T02KzvShift3 = ShiftT02Kzv3,
        T02NpShift1 = ShiftT02Np1,
        T02NpShift2 = ShiftT02Np2,
        T02NpShift3 = ShiftT02Np3,
        T02NvShift1 = ShiftT02Nv1,
        T02NvShift2 = ShiftT02Nv2,
        T02NvShift3 = ShiftT02Nv3,
        T02NzvShift1 = ShiftT02Nzv1,
        T02NzvShift2 = ShiftT02Nzv2,
        T02NzvShift3 = ShiftT02Nzv3,
        T03 = ShiftT03Kp2,
        T031 = ShiftT03Kp1,
        T0310 = ShiftT03Nv1,
        T0310_ = ShiftT03Nv2,
        T0310p = ShiftT03Nzv1,
        T0310p_ = ShiftT03Nzv2,
        T0311 = ShiftT03Kv1,
        T0311_ = ShiftT03Kv2,
        T0312 = ShiftT03Kzv1,
        T0312_ = ShiftT03Kzv2,
        T031Kp = ShiftT03Kp1,
        T031Kv = ShiftT03Kv1,
        T031Kzv = ShiftT03Kzv1,
        T031N = ShiftT03Np1,
        T031NV = ShiftT03Nv1,
        T031Np = ShiftT03Np1,
        T031Nv = ShiftT03Nv1,
        T031Nzv = ShiftT03Nzv1,
        T031V = ShiftT03Kv1,
        T031Zv = ShiftT03Kzv1,
        T031_ = ShiftT03Kp2,
        T031p = ShiftT03Np1,
        T031p_ = ShiftT03Np2,
        T032 = ShiftT03Kp2,
        T032Kp = ShiftT03Kp2,
        T032Kv = ShiftT03Kv2,
        T032Kzv = ShiftT03Kzv2,
        T032N = ShiftT03Np2,
        T032NV = ShiftT03Nv2,
        T032Np = ShiftT03Np2,
        T032Nv = ShiftT03Nv2,
        T032Nzv = ShiftT03Nzv2,
        T032V = ShiftT03Kv2,
        T032Zv = ShiftT03Kzv2,
        T033 = ShiftT03Kp3,
        T033Kp = ShiftT03Kp3,
        T033Kv = ShiftT03Kv3,
        T033Kzv = ShiftT03Kzv3,
        T033N = ShiftT03Np3,
        T033NV = ShiftT03Nv3,
        T033Np = ShiftT03Np3,
        T033Nv = ShiftT03Nv3,
        T033Nzv = ShiftT03Nzv3,
        T033V = ShiftT03Kv3,
        T033Zv = ShiftT03Kzv3,
        T03Einu = ShiftT03Kv2,
        T03EinuHard = ShiftT03Kzv2,
        T03EinuHardIzm = ShiftT03Nzv2,
        T03EinuIzm = ShiftT03Nv2,
        T03Izm = ShiftT03Np2,
        T03KpShift1 = ShiftT03Kp1,
        T03KpShift2 = ShiftT03Kp2,
        T03KpShift3 = ShiftT03Kp3,
        T03KvShift1 = ShiftT03Kv1,
        T03KvShift2 = ShiftT03Kv2,
        T03KvShift3 = ShiftT03Kv3,
        T03KzvShift1 = ShiftT03Kzv1,
        T03KzvShift2 = ShiftT03Kzv2,
        T03KzvShift3 = ShiftT03Kzv3,
        T03NpShift1 = ShiftT03Np1,
        T03NpShift2 = ShiftT03Np2,
        T03NpShift3 = ShiftT03Np3,
        T03NvShift1 = ShiftT03Nv1,
        T03NvShift2 = ShiftT03Nv2,
        T03NvShift3 = ShiftT03Nv3,
        T03NzvShift1 = ShiftT03Nzv1,
        T03NzvShift2 = ShiftT03Nzv2,
        T03NzvShift3 = ShiftT03Nzv3,
        T05 = ShiftT05Kp2,
        T050 = ShiftT05Kp3,
        T050Einu = ShiftT05Kv3,
        T050EinuHard = ShiftT05Kzv3,
        T050EinuHardIzm = ShiftT05Nzv3,
        T050EinuIzm = ShiftT05Nv3,
        T050Izm = ShiftT05Np3,
        T050_ = ShiftT05Nv2,
        T050p = ShiftT05Nzv1,
        T050p_ = ShiftT05Nzv2,
        T051 = ShiftT05Kp1,
        T0512 = ShiftT05Kzv1,
        T0512_ = ShiftT05Kzv2,
        T051Kp = ShiftT05Kp1,
        T051Kv = ShiftT05Kv1,
        T051Kzv = ShiftT05Kzv1,
        T051N = ShiftT05Np1,
        T051NV = ShiftT05Nv1,
        T051Np = ShiftT05Np1,
        T051Nv = ShiftT05Nv1,
        T051Nzv = ShiftT05Nzv1,
        T051V = ShiftT05Kv1,
        T051Zv = ShiftT05Kzv1,
        T051_ = ShiftT05Kv2,
        T052 = ShiftT05Kp2,
        T052Kp = ShiftT05Kp2,
        T052Kv = ShiftT05Kv2,
        T052Kzv = ShiftT05Kzv2,
        T052N = ShiftT05Np2,
        T052NV = ShiftT05Nv2,
        T052Np = ShiftT05Np2,
        T052Nv = ShiftT05Nv2,
        T052Nzv = ShiftT05Nzv2,
        T052V = ShiftT05Kv2,
        T052Zv = ShiftT05Kzv2,
        T053 = ShiftT05Kp3,
        T053Kp = ShiftT05Kp3,
        T053Kv = ShiftT05Kv3,
        T053Kzv = ShiftT05Kzv3,
        T053N = ShiftT05Np3,
        T053NV = ShiftT05Nv3,
        T053Np = ShiftT05Np3,
        T053Nv = ShiftT05Nv3,
        T053Nzv = ShiftT05Nzv3,
        T053V = ShiftT05Kv3,
        T053Zv = ShiftT05Kzv3,
        T05Einu = ShiftT05Kv2,
        T05EinuHard = ShiftT05Kzv2,
        T05EinuHardIzm = ShiftT05Nzv2,
        T05EinuIzm = ShiftT05Nv2,
        T05Izm = ShiftT05Np2,
        T05KpShift1 = ShiftT05Kp1,
        T05KpShift2 = ShiftT05Kp2,
        T05KpShift3 = ShiftT05Kp3,
        T05KvShift1 = ShiftT05Kv1,
        T05KvShift2 = ShiftT05Kv2,
        T05KvShift3 = ShiftT05Kv3,
        T05KzvShift1 = ShiftT05Kzv1,
        T05KzvShift2 = ShiftT05Kzv2,
        T05KzvShift3 = ShiftT05Kzv3,
        T05NpShift1 = ShiftT05Np1,
        T05NpShift2 = ShiftT05Np2,
        T05NpShift3 = ShiftT05Np3,
        T05NvShift1 = ShiftT05Nv1,
        T05NvShift2 = ShiftT05Nv2,
        T05NvShift3 = ShiftT05Nv3,
        T05NzvShift1 = ShiftT05Nzv1,
        T05NzvShift2 = ShiftT05Nzv2,
        T05NzvShift3 = ShiftT05Nzv3,
        T05_ = ShiftT05Kp2,
        T05p = ShiftT05Np1,
        T05p_ = ShiftT05Np2,
        TAN_PHI1 = ShiftTanFiKp1,
        TAN_PHI1_KV = ShiftTanFiKv1,
        TAN_PHI1_KZV = ShiftTanFiKzv1,
        TAN_PHI1_NP = ShiftTanFiNp1,
        TAN_PHI1_NV = ShiftTanFiNv1,
        TAN_PHI1_NZV = ShiftTanFiNzv1,
        TAN_PHI2 = ShiftTanFiKp2,
        TAN_PHI2_KV = ShiftTanFiKv2,
        TAN_PHI2_KZV = ShiftTanFiKzv2,
        TAN_PHI2_NP = ShiftTanFiNp2,
        TAN_PHI2_NV = ShiftTanFiNv2,
        TAN_PHI2_NZV = ShiftTanFiNzv2,
        TAN_PHI3 = ShiftTanFiKp3,
        TAN_PHI3_KV = ShiftTanFiKv3,
        TAN_PHI3_KZV = ShiftTanFiKzv3,
        TAN_PHI3_NP = ShiftTanFiNp3,
        TAN_PHI3_NV = ShiftTanFiNv3,
        TAN_PHI3_NZV = ShiftTanFiNzv3,
        TFrozen = TbFrozen,
        TO001to005 = Ga001To005,
        TO005to01 = Ga005To01,
        TO01to025 = Ga01To025,
        TO025to05 = Ga025To05,
        TO05to1 = Ga05To1,
        TO1to2 = Ga1To2,
        TO2to5 = Ga2To5,
        TO5to10 = Ga5To10,
        TO60to200 = Ga60To200,
        T_002_5_1 = ShiftT0025Kp1,
        T_002_5_1_KV = ShiftT0025Kv1,
        T_002_5_1_KZV = ShiftT0025Kzv1,
        T_002_5_1_NP = ShiftT0025Np1,
        T_002_5_1_NV = ShiftT0025Nv1,
        T_002_5_1_NZV = ShiftT0025Nzv1,
        T_002_5_2 = ShiftT0025Kp2,
        T_002_5_2_KV = ShiftT0025Kv2,
        T_002_5_2_KZV = ShiftT0025Kzv2,
        T_002_5_2_NP = ShiftT0025Np2,
        T_002_5_2_NV = ShiftT0025Nv2,
        T_002_5_2_NZV = ShiftT0025Nzv2,
        T_002_5_3 = ShiftT0025Kp3,
        T_002_5_3_KV = ShiftT0025Kv3,
        T_002_5_3_KZV = ShiftT0025Kzv3,
        T_002_5_3_NP = ShiftT0025Np3,
        T_002_5_3_NV = ShiftT0025Nv3,
        T_002_5_3_NZV = ShiftT0025Nzv3,
        T_005_1 = ShiftT005Kp1,
        T_005_1_KV = ShiftT005Kv1,
        T_005_1_KZV = ShiftT005Kzv1,
        T_005_1_NP = ShiftT005Np1,
        T_005_1_NV = ShiftT005Nv1,
        T_005_1_NZV = ShiftT005Nzv1,
        T_005_2 = ShiftT005Kp2,
        T_005_2_KV = ShiftT005Kv2,
        T_005_2_KZV = ShiftT005Kzv2,
        T_005_2_NP = ShiftT005Np2,
        T_005_2_NV = ShiftT005Nv2,
        T_005_2_NZV = ShiftT005Nzv2,
        T_005_3 = ShiftT005Kp3,
        T_005_3_KV = ShiftT005Kv3,
        T_005_3_KZV = ShiftT005Kzv3,
        T_005_3_NP = ShiftT005Np3,
        T_005_3_NV = ShiftT005Nv3,
        T_005_3_NZV = ShiftT005Nzv3,
        T_007_5_1 = ShiftT0075Kp1,
        T_007_5_1_KV = ShiftT0075Kv1,
        T_007_5_1_KZV = ShiftT0075Kzv1,
        T_007_5_1_NP = ShiftT0075Np1,
        T_007_5_1_NV = ShiftT0075Nv1,
        T_007_5_1_NZV = ShiftT0075Nzv1,
        T_007_5_2 = ShiftT0075Kp2,
        T_007_5_2_KV = ShiftT0075Kv2,
        T_007_5_2_KZV = ShiftT0075Kzv2,
        T_007_5_2_NP = ShiftT0075Np2,
        T_007_5_2_NV = ShiftT0075Nv2,
        T_007_5_2_NZV = ShiftT0075Nzv2,
        T_007_5_3 = ShiftT0075Kp3,
        T_007_5_3_KV = ShiftT0075Kv3,
        T_007_5_3_KZV = ShiftT0075Kzv3,
        T_007_5_3_NP = ShiftT0075Np3,
        T_007_5_3_NV = ShiftT0075Nv3,
        T_007_5_3_NZV = ShiftT0075Nzv3,
        T_012_5_1 = ShiftT0125Kp1,
        T_012_5_1_KV = ShiftT0125Kv1,
        T_012_5_1_KZV = ShiftT0125Kzv1,
        T_012_5_1_NP = ShiftT0125Np1,
        T_012_5_1_NV = ShiftT0125Nv1,
        T_012_5_1_NZV = ShiftT0125Nzv1,
        T_012_5_2 = ShiftT0125Kp2,
        T_012_5_2_KV = ShiftT0125Kv2,
        T_012_5_2_KZV = ShiftT0125Kzv2,
        T_012_5_2_NP = ShiftT0125Np2,
        T_012_5_2_NV = ShiftT0125Nv2,
        T_012_5_2_NZV = ShiftT0125Nzv2,
        T_012_5_3 = ShiftT0125Kp3,
        T_012_5_3_KV = ShiftT0125Kv3,
        T_012_5_3_KZV = ShiftT0125Kzv3,
        T_012_5_3_NP = ShiftT0125Np3,
        T_012_5_3_NV = ShiftT0125Nv3,
        T_012_5_3_NZV = ShiftT0125Nzv3,
        T_01_1 = ShiftT01Kp1,
        T_01_1_KV = ShiftT01Kv1,
        T_01_1_KZV = ShiftT01Kzv1,
        T_01_1_NP = ShiftT01Np1,
        T_01_1_NV = ShiftT01Nv1,
        T_01_1_NZV = ShiftT01Nzv1,
        T_01_2 = ShiftT01Kp2,
        T_01_2_KV = ShiftT01Kv2,
        T_01_2_KZV = ShiftT01Kzv2,
        T_01_2_NP = ShiftT01Np2,
        T_01_2_NV = ShiftT01Nv2,
        T_01_2_NZV = ShiftT01Nzv2,
        T_01_3 = ShiftT01Kp3,
        T_01_3_KV = ShiftT01Kv3,
        T_01_3_KZV = ShiftT01Kzv3,
        T_01_3_NP = ShiftT01Np3,
        T_01_3_NV = ShiftT01Nv3,
        T_01_3_NZV = ShiftT01Nzv3,
        T_01_5_1 = ShiftT015Kp1,
        T_01_5_1_KV = ShiftT015Kv1,
        T_01_5_1_KZV = ShiftT015Kzv1,
        T_01_5_1_NP = ShiftT015Np1,
        T_01_5_1_NV = ShiftT015Nv1,
        T_01_5_1_NZV = ShiftT015Nzv1,
        T_01_5_2 = ShiftT015Kp2,
        T_01_5_2_KV = ShiftT015Kv2,
        T_01_5_2_KZV = ShiftT015Kzv2,
        T_01_5_2_NP = ShiftT015Np2,
        T_01_5_2_NV = ShiftT015Nv2,
        T_01_5_2_NZV = ShiftT015Nzv2,
        T_02_1 = ShiftT02Kp1,
        T_02_1_KV = ShiftT02Kv1,
        T_02_1_KZV = ShiftT02Kzv1,
        T_02_1_NP = ShiftT02Np1,
        T_02_1_NV = ShiftT02Nv1,
        T_02_1_NZV = ShiftT02Nzv1,
        T_02_2 = ShiftT02Kp2,
        T_02_2_KV = ShiftT02Kv2,
        T_02_2_KZV = ShiftT02Kzv2,
        T_02_2_NP = ShiftT02Np2,
        T_02_2_NV = ShiftT02Nv2,
        T_02_2_NZV = ShiftT02Nzv2,
        T_03_1 = ShiftT03Kp1,
        T_03_1_KV = ShiftT03Kv1,
        T_03_1_KZV = ShiftT03Kzv1,
        T_03_1_NP = ShiftT03Np1,
        T_03_1_NV = ShiftT03Nv1,
        T_03_1_NZV = ShiftT03Nzv1,
        T_03_2 = ShiftT03Kp2,
        T_03_2_KV = ShiftT03Kv2,
        T_03_2_KZV = ShiftT03Kzv2,
        T_03_2_NP = ShiftT03Np2,
        T_03_2_NV = ShiftT03Nv2,
        T_03_2_NZV = ShiftT03Nzv2,
        T_05_1 = ShiftT05Kp1,
        T_05_1_KV = ShiftT05Kv1,
        T_05_1_KZV = ShiftT05Kzv1,
        T_05_1_NP = ShiftT05Np1,
        T_05_1_NV = ShiftT05Nv1,
        T_05_1_NZV = ShiftT05Nzv1,
        T_05_2 = ShiftT05Kp2,
        T_05_2_KV = ShiftT05Kv2,
        T_05_2_KZV = ShiftT05Kzv2,
        T_05_2_NP = ShiftT05Np2,
        T_05_2_NV = ShiftT05Nv2,
        T_05_2_NZV = ShiftT05Nzv2,
        TanFi = ShiftTanFiNp1,
        TanFi1 = ShiftTanFiKzv1,
        TanFi1Einu = ShiftTanFiKv1,
        TanFi1EinuHard = ShiftTanFiKzv1,
        TanFi1EinuHardIzm = ShiftTanFiNzv1,
        TanFi1EinuIzm = ShiftTanFiNv1,
        TanFi1Izm = ShiftTanFiNp1,
        TanFi1Kp = ShiftTanFiKp1,
        TanFi1Kv = ShiftTanFiKv1,
        TanFi1Kzv = ShiftTanFiKzv1,
        TanFi1N = ShiftTanFiNp1,
        TanFi1NV = ShiftTanFiNv1,
        TanFi1Np = ShiftTanFiNp1,
        TanFi1Nv = ShiftTanFiNv1,
        TanFi1Nzv = ShiftTanFiNzv1,
        TanFi1Shift = ShiftTanFiNv1,
        TanFi1V = ShiftTanFiKv1,
        TanFi1Zv = ShiftTanFiKzv1,
        TanFi2 = ShiftTanFiKzv2,
        TanFi2Einu = ShiftTanFiKv2,
        TanFi2EinuHard = ShiftTanFiKzv2,
        TanFi2EinuHardIzm = ShiftTanFiNzv2,
        TanFi2EinuIzm = ShiftTanFiNv2,
        TanFi2Izm = ShiftTanFiNp2,
        TanFi2Kp = ShiftTanFiKp2,
        TanFi2Kv = ShiftTanFiKv2,
        TanFi2Kzv = ShiftTanFiKzv2,
        TanFi2N = ShiftTanFiNp2,
        TanFi2NV = ShiftTanFiNv2,
        TanFi2Np = ShiftTanFiNp2,
        TanFi2Nv = ShiftTanFiNv2,
        TanFi2Nzv = ShiftTanFiNzv2,
        TanFi2Shift = ShiftTanFiNv2,
        TanFi2V = ShiftTanFiKv2,
        TanFi2Zv = ShiftTanFiKzv2,
        TanFi3 = ShiftTanFiKzv3,
        TanFi3Einu = ShiftTanFiKv3,
        TanFi3EinuHard = ShiftTanFiKzv3,
        TanFi3EinuHardIzm = ShiftTanFiNzv3,
        TanFi3EinuIzm = ShiftTanFiNv3,
        TanFi3Izm = ShiftTanFiNp3,
        TanFi3Kp = ShiftTanFiKp3,
        TanFi3Kv = ShiftTanFiKv3,
        TanFi3Kzv = ShiftTanFiKzv3,
        TanFi3N = ShiftTanFiNp3,
        TanFi3NV = ShiftTanFiNv3,
        TanFi3Np = ShiftTanFiNp3,
        TanFi3Nv = ShiftTanFiNv3,
        TanFi3Nzv = ShiftTanFiNzv3,
        TanFi3Shift = ShiftTanFiNv3,
        TanFi3V = ShiftTanFiKv3,
        TanFi3Zv = ShiftTanFiKzv3,
        TanFiKpShift1 = ShiftTanFiKp1,
        TanFiKpShift2 = ShiftTanFiKp2,
        TanFiKpShift3 = ShiftTanFiKp3,
        TanFiKv1 = ShiftTanFiKv1,
        TanFiKv2 = ShiftTanFiKv2,
        TanFiKv3 = ShiftTanFiKv3,
        TanFiKvShift1 = ShiftTanFiKv1,
        TanFiKvShift2 = ShiftTanFiKv2,
        TanFiKvShift3 = ShiftTanFiKv3,
        TanFiKzvShift1 = ShiftTanFiKzv1,
        TanFiKzvShift2 = ShiftTanFiKzv2,
        TanFiKzvShift3 = ShiftTanFiKzv3,
        TanFiNZV2 = ShiftTanFiNzv2,
        TanFiNZV3 = ShiftTanFiNzv3,
        TanFiNp1 = ShiftTanFiNp1,
        TanFiNp1Shift = ShiftTanFiNp1,
        TanFiNp2 = ShiftTanFiNp2,
        TanFiNp2Shift = ShiftTanFiNp2,
        TanFiNp3 = ShiftTanFiNp3,
        TanFiNp3Shift = ShiftTanFiNp3,
        TanFiNpShift1 = ShiftTanFiNp1,
        TanFiNpShift2 = ShiftTanFiNp2,
        TanFiNpShift3 = ShiftTanFiNp3,
        TanFiNvShift1 = ShiftTanFiNv1,
        TanFiNvShift2 = ShiftTanFiNv2,
        TanFiNvShift3 = ShiftTanFiNv3,
        TanFiNzvShift1 = ShiftTanFiNzv1,
        TanFiNzvShift2 = ShiftTanFiNzv2,
        TanFiNzvShift3 = ShiftTanFiNzv3,
        TanFi_1 = ShiftTanFiKp1,
        TanFi_1_KV = ShiftTanFiKv1,
        TanFi_1_KZV = ShiftTanFiKzv1,
        TanFi_1_NP = ShiftTanFiNp1,
        TanFi_1_NV = ShiftTanFiNv1,
        TanFi_1_NZV = ShiftTanFiNzv1,
        TanFi_2 = ShiftTanFiKp2,
        TanFi_2_KV = ShiftTanFiKv2,
        TanFi_2_KZV = ShiftTanFiKzv2,
        TanFi_2_NP = ShiftTanFiNp2,
        TanFi_2_NV = ShiftTanFiNv2,
        TanFi_2_NZV = ShiftTanFiNzv2,
        TanFi_3 = ShiftTanFiKp3,
        TanFi_3_KV = ShiftTanFiKv3,
        TanFi_3_KZV = ShiftTanFiKzv3,
        TanFi_3_NP = ShiftTanFiNp3,
        TanFi_3_NV = ShiftTanFiNv3,
        TanFi_3_NZV = ShiftTanFiNzv3,
        TanFiknp3 = ShiftTanFiNp3,
        TanFisand = ShiftTanFiNp2,
        TanSmoothKp = ShiftTanFiKp2,
        TanSmoothKv = ShiftTanFiKv2,
        TanSmoothKzv = ShiftTanFiKzv2,
        TanSmoothNp = ShiftTanFiNp2,
        TanSmoothNv = ShiftTanFiNv2,
        TanSmoothNzv = ShiftTanFiNzv2,
        TanStKp = ShiftTanFiKp1,
        TanStKv = ShiftTanFiKv1,
        TanStKzv = ShiftTanFiKzv1,
        TanStNp = ShiftTanFiNp1,
        TanStNv = ShiftTanFiNv1,
        TanStNzv = ShiftTanFiNzv1,
        TanVKp = ShiftTanFiKp3,
        TanVKv = ShiftTanFiKv3,
        TanVKzv = ShiftTanFiKzv3,
        TanVNp = ShiftTanFiNp3,
        TanVNv = ShiftTanFiNv3,
        TanVNzv = ShiftTanFiNzv3,
        Tbf = TbFrozen,
        TempBackFreezing = TbFrozen,
        TbvOtsKsihK = ShiftCKv1,
        TbvOtsKsihN = ShiftCNv1,
        TbzvOtsKsihK = ShiftCKzv1,
        TbzvOtsKsihN = ShiftCNzv1,
        TempSoil = T,
        ThawCoefficient = Ath,
        ThawedE = EThawFrozen,
        ThawedP = PThawFrozen,
        ThawedPd = PdThawFrozen,
        ThawedSr = SrThawFrozen,
        TrG = TriaxG,
        TrK = TriaxV,
        TrMK = TriaxModule,
        TrU = TriaxK,
        TriaxCompressCnn = TriaxCNn,
        TriaxCompressConvergenceRatio = TriaxG,
        TriaxCompressCuNormative = TriaxCu,
        TriaxCompressFinn = TriaxFiNn,
        TriaxCompressFormationVriationRatio = TriaxV,
        TriaxCompressModuleFormationNormative = TriaxModule,
        TriaxCompressRelativeDeformationModule = TriaxK,
        TriaxCompressSigma1First = TriaxSigma11Nn,
        TriaxCompressSigma1Last = TriaxSigma15Nn,
        TriaxEffectiveFiKd = TriaxEffectFiKd,
        TriaxEffectiveFiKn = TriaxEffectFiKn,
        TriaxEffectiveFiNn = TriaxEffectFiNn,
        TriaxEffectiveKd = TriaxEffectCKd,
        TriaxEffectiveKn = TriaxEffectCKn,
        TriaxEffectiveNn = TriaxEffectCNn,
        TriaxKd = TriaxCKd,
        TriaxKn = TriaxCKn,
        TriaxNn = TriaxCNn,
        TriaxStrainCnn = TriaxEffectCNn,
        TriaxStrainFinn = TriaxEffectFiNn,
        WFrozen = WwFrozen,
        WIt = St,
        WSw = Psw,
        WSw2 = Wsw,
        W_Less2_Fluidity = WLess2,
        W_Limit_Fluidity = W,
        W_More2_Fluidity = WMore2,
        W_Rolling_Fluidity = Wl,
        W_Rolling_Plastic_Fluidity = Wp,
        WadmParam00 = Wadm100,
        WadmParam01 = Wadm098,
        WadmParam02 = Wadm096,
        WadmParam03 = Wadm095,
        WadmParam04 = Wadm093,
        WadmParam05 = Wadm090,
        Wexp = WExp,
        Wg = Humus,
        Wi = WiFrozen,
        Wic = WicFrozen,
        Wless2 = WLess2,
        Wm = WmFrozen,
        Wm0 = OptimalWetWithLargeParticles,
        WmParam = WmFrozen,
        Wmh = OptimalWet,
        Wmore2 = WMore2,
        Wtot = WtotFrozen,
        WtotParam = WtotFrozen,
        Ww = WwFrozen,
        X00251 = ShiftT0025Np1,
        X00251K = ShiftT0025Kp1,
        X00251KВ = ShiftT0025Kv1,
        X00251KСР = ShiftT0025Kzv1,
        X00251В = ShiftT0025Nv1,
        X00251СР = ShiftT0025Nzv1,
        X00252 = ShiftT0025Np2,
        X00252K = ShiftT0025Kp2,
        X00252KВ = ShiftT0025Kv2,
        X00252KСР = ShiftT0025Kzv2,
        X00252В = ShiftT0025Nv2,
        X00252СР = ShiftT0025Nzv2,
        X00253 = ShiftT0025Np3,
        X00253K = ShiftT0025Kp3,
        X00253KВ = ShiftT0025Kv3,
        X00253KСР = ShiftT0025Kzv3,
        X00253В = ShiftT0025Nv3,
        X00253СР = ShiftT0025Nzv3,
        X0051 = ShiftT005Np1,
        X0051K = ShiftT005Kp1,
        X0051KВ = ShiftT005Kv1,
        X0051KСР = ShiftT005Kzv1,
        X0051В = ShiftT005Nv1,
        X0051СР = ShiftT005Nzv1,
        X0052 = ShiftT005Np2,
        X0052K = ShiftT005Kp2,
        X0052KВ = ShiftT005Kv2,
        X0052KСР = ShiftT005Kzv2,
        X0052В = ShiftT005Nv2,
        X0052СР = ShiftT005Nzv2,
        X0053 = ShiftT005Np3,
        X0053K = ShiftT005Kp3,
        X0053KВ = ShiftT005Kv3,
        X0053KСР = ShiftT005Kzv3,
        X0053В = ShiftT005Nv3,
        X0053СР = ShiftT005Nzv3,
        X00751 = ShiftT0075Np1,
        X00751K = ShiftT0075Kp1,
        X00751KВ = ShiftT0075Kv1,
        X00751KСР = ShiftT0075Kzv1,
        X00751В = ShiftT0075Nv1,
        X00751СР = ShiftT0075Nzv1,
        X00752 = ShiftT0075Np2,
        X00752K = ShiftT0075Kp2,
        X00752KВ = ShiftT0075Kv2,
        X00752KСР = ShiftT0075Kzv2,
        X00752В = ShiftT0075Nv2,
        X00752СР = ShiftT0075Nzv2,
        X00753 = ShiftT0075Np3,
        X00753K = ShiftT0075Kp3,
        X00753KВ = ShiftT0075Kv3,
        X00753KСР = ShiftT0075Kzv3,
        X00753В = ShiftT0075Nv3,
        X00753СР = ShiftT0075Nzv3,
        X011 = ShiftT01Np1,
        X011K = ShiftT01Kp1,
        X011KВ = ShiftT01Kv1,
        X011KСР = ShiftT01Kzv1,
        X011В = ShiftT01Nv1,
        X011СР = ShiftT01Nzv1,
        X012 = ShiftT01Np2,
        X01251 = ShiftT0125Np1,
        X01251K = ShiftT0125Kp1,
        X01251KВ = ShiftT0125Kv1,
        X01251KСР = ShiftT0125Kzv1,
        X01251В = ShiftT0125Nv1,
        X01251СР = ShiftT0125Nzv1,
        X01252 = ShiftT0125Np2,
        X01252K = ShiftT0125Kp2,
        X01252KВ = ShiftT0125Kv2,
        X01252KСР = ShiftT0125Kzv2,
        X01252В = ShiftT0125Nv2,
        X01252СР = ShiftT0125Nzv2,
        X01253 = ShiftT0125Np3,
        X01253K = ShiftT0125Kp3,
        X01253KВ = ShiftT0125Kv3,
        X01253KСР = ShiftT0125Kzv3,
        X01253В = ShiftT0125Nv3,
        X01253СР = ShiftT0125Nzv3,
        X012K = ShiftT01Kp2,
        X012KВ = ShiftT01Kv2,
        X012KСР = ShiftT01Kzv2,
        X012В = ShiftT01Nv2,
        X012СР = ShiftT01Nzv2,
        X013 = ShiftT01Np3,
        X013K = ShiftT01Kp3,
        X013KВ = ShiftT01Kv3,
        X013KСР = ShiftT01Kzv3,
        X013В = ShiftT01Nv3,
        X013СР = ShiftT01Nzv3,
        X0151 = ShiftT015Np1,
        X0151K = ShiftT015Kp1,
        X0151KВ = ShiftT015Kv1,
        X0151KСР = ShiftT015Kzv1,
        X0151В = ShiftT015Nv1,
        X0151СР = ShiftT015Nzv1,
        X0152 = ShiftT015Np2,
        X0152K = ShiftT015Kp2,
        X0152KВ = ShiftT015Kv2,
        X0152KСР = ShiftT015Kzv2,
        X0152В = ShiftT015Nv2,
        X0152СР = ShiftT015Nzv2,
        X0153 = ShiftT015Np3,
        X0153K = ShiftT015Kp3,
        X0153KВ = ShiftT015Kv3,
        X0153KСР = ShiftT015Kzv3,
        X0153В = ShiftT015Nv3,
        X0153СР = ShiftT015Nzv3,
        X021 = ShiftT02Np1,
        X021K = ShiftT02Kp1,
        X021KВ = ShiftT02Kv1,
        X021KСР = ShiftT02Kzv1,
        X021В = ShiftT02Nv1,
        X021СР = ShiftT02Nzv1,
        X022 = ShiftT02Np2,
        X022K = ShiftT02Kp2,
        X022KВ = ShiftT02Kv2,
        X022KСР = ShiftT02Kzv2,
        X022В = ShiftT02Nv2,
        X022СР = ShiftT02Nzv2,
        X023 = ShiftT02Np3,
        X023K = ShiftT02Kp3,
        X023KВ = ShiftT02Kv3,
        X023KСР = ShiftT02Kzv3,
        X023В = ShiftT02Nv3,
        X023СР = ShiftT02Nzv3,
        X031 = ShiftT03Np1,
        X031K = ShiftT03Kp1,
        X031KВ = ShiftT03Kv1,
        X031KСР = ShiftT03Kzv1,
        X031В = ShiftT03Nv1,
        X031СР = ShiftT03Nzv1,
        X032 = ShiftT03Np2,
        X032K = ShiftT03Kp2,
        X032KВ = ShiftT03Kv2,
        X032KСР = ShiftT03Kzv2,
        X032В = ShiftT03Nv2,
        X032СР = ShiftT03Nzv2,
        X033 = ShiftT03Np3,
        X033K = ShiftT03Kp3,
        X033KВ = ShiftT03Kv3,
        X033KСР = ShiftT03Kzv3,
        X033В = ShiftT03Nv3,
        X033СР = ShiftT03Nzv3,
        X051 = ShiftT05Np1,
        X051K = ShiftT05Kp1,
        X051KВ = ShiftT05Kv1,
        X051KСР = ShiftT05Kzv1,
        X051В = ShiftT05Nv1,
        X051СР = ShiftT05Nzv1,
        X052 = ShiftT05Np2,
        X052K = ShiftT05Kp2,
        X052KВ = ShiftT05Kv2,
        X052KСР = ShiftT05Kzv2,
        X052В = ShiftT05Nv2,
        X052СР = ShiftT05Nzv2,
        X053 = ShiftT05Np3,
        X053K = ShiftT05Kp3,
        X053KВ = ShiftT05Kv3,
        X053KСР = ShiftT05Kzv3,
        X053В = ShiftT05Nv3,
        X053СР = ShiftT05Nzv3,
        Z = Qsr,
        c = ShiftCKp2,
        c0 = ShiftCNv2,
        c0p = ShiftCNzv2,
        c1 = ShiftCKv2,
        c1_kp = ShiftCKp1,
        c1_kv = ShiftCKv1,
        c1_kzv = ShiftCKzv1,
        c1_np = ShiftCNp1,
        c1_nv = ShiftCNv1,
        c1_nzv = ShiftCNzv1,
        c2 = ShiftCKzv2,
        c2_kp = ShiftCKp2,
        c2_kv = ShiftCKv2,
        c2_kzv = ShiftCKzv2,
        c2_np = ShiftCNp2,
        c2_nv = ShiftCNv2,
        c2_nzv = ShiftCNzv2,
        c3_kp = ShiftCKp3,
        c3_kv = ShiftCKv3,
        c3_kzv = ShiftCKzv3,
        c3_np = ShiftCNp3,
        c3_nv = ShiftCNv3,
        c3_nzv = ShiftCNzv3,
        cII_f1 = ShiftCKp3,
        cII_f2 = ShiftCKv3,
        cII_f3 = ShiftCKzv3,
        cII_f4 = ShiftCNp3,
        cII_f5 = ShiftCNv3,
        cII_f6 = ShiftCNzv3,
        c_f1 = ShiftCKp1,
        c_f2 = ShiftCKv1,
        c_f3 = ShiftCKzv1,
        c_f4 = ShiftCNp1,
        c_f5 = ShiftCNv1,
        c_f6 = ShiftCNzv1,
        cf_frozen = Cf,
        chem_ion_an_sum = AnSum,
        chem_ion_ca2 = Ca2,
        chem_ion_cl = Cl,
        chem_ion_co3 = Co32,
        chem_ion_fe = Fe,
        chem_ion_hco3 = Hco3,
        chem_ion_ions_sum = IonSum,
        chem_ion_k = K,
        chem_ion_k_na_sum = NaKSum,
        chem_ion_kat_sum = KatSum,
        chem_ion_mg2 = Mg2,
        chem_ion_na = Na,
        chem_ion_no3 = No3,
        chem_ion_so4 = So42,
        cn_f1 = ShiftCKp2,
        cn_f1_0 = ShiftT0025Kp2,
        cn_f1_0_1 = ShiftT005Kp2,
        cn_f1_0_2 = ShiftT0075Kp2,
        cn_f2 = ShiftCKv2,
        cn_f2_0 = ShiftT0025Kv2,
        cn_f2_0_1 = ShiftT005Kv2,
        cn_f2_0_2 = ShiftT0075Kv2,
        cn_f3 = ShiftCKzv2,
        cn_f3_0 = ShiftT0025Kzv2,
        cn_f3_0_1 = ShiftT005Kzv2,
        cn_f3_0_2 = ShiftT0075Kzv2,
        cn_f4 = ShiftCNp2,
        cn_f4_0 = ShiftT0025Np2,
        cn_f4_0_1 = ShiftT005Np2,
        cn_f4_0_2 = ShiftT0075Np2,
        cn_f5 = ShiftCNv2,
        cn_f5_0 = ShiftT0025Nv2,
        cn_f5_0_1 = ShiftT005Nv2,
        cn_f5_0_2 = ShiftT0075Nv2,
        cn_f6 = ShiftCNzv2,
        cn_f6_0 = ShiftT0025Nzv2,
        cn_f6_0_1 = ShiftT005Nzv2,
        cn_f6_0_2 = ShiftT0075Nzv2,
        ConstantsOfCompressibilityGc = EkW,
        ConstantsOfCompressibilityGcNss = EkMkW,
        ConstantsOfCompressibilityNss = EkMk,
        ConstantsOfCompressibilityPpbb = Ek,
        cp = ShiftCNp2,
        cps_soil_frozen = CpsFrozen,
        cs = ShiftCKp3,
        cs1 = ShiftCKv3,
        cs2 = ShiftCKzv3,
        csp = ShiftCNp3,
        cth_frozen = Cth,
        Density = P,
        eK = CompressEk,
        eKW = CompressEkW,
        e_thaw_frozen = EThawFrozen,
        Eba = Esw,
        EboProbe = CompressSigPr,
        Esl = CompressSigPr,
        fi = ShiftFiNp1,
        fi0 = ShiftFiNv2,
        fi0p = ShiftFiNzv2,
        fi1 = ShiftFiKv2,
        fi1_kp = ShiftFiKp1,
        fi1_kv = ShiftFiKv1,
        fi1_kzv = ShiftFiKzv1,
        fi1_np = ShiftFiNp1,
        fi1_nv = ShiftFiNv1,
        fi1_nzv = ShiftFiNzv1,
        fi2 = ShiftFiKzv2,
        fi2_kp = ShiftFiKp2,
        fi2_kv = ShiftFiKv2,
        fi2_kzv = ShiftFiKzv2,
        fi2_np = ShiftFiNp2,
        fi2_nv = ShiftFiNv2,
        fi2_nzv = ShiftFiNzv2,
        fi3_kp = ShiftFiKp3,
        fi3_kv = ShiftFiKv3,
        fi3_kzv = ShiftFiKzv3,
        fi3_np = ShiftFiNp3,
        fi3_nv = ShiftFiNv3,
        fi3_nzv = ShiftFiNzv3,
        fiE_f1 = ShiftFiKp2,
        fiE_f2 = ShiftFiKv2,
        fiE_f3 = ShiftFiKzv2,
        fiE_f4 = ShiftFiNp2,
        fiE_f5 = ShiftFiNv2,
        fiE_f6 = ShiftFiNzv2,
        fiII_f1 = ShiftFiKp3,
        fiII_f2 = ShiftFiKv3,
        fiII_f3 = ShiftFiKzv3,
        fiII_f4 = ShiftFiNp3,
        fiII_f5 = ShiftFiNv3,
        fiII_f6 = ShiftFiNzv3,
        fiLt_f1 = ShiftFiKp1,
        fiLt_f2 = ShiftFiKv1,
        fiLt_f3 = ShiftFiKzv1,
        fiLt_f4 = ShiftFiNp1,
        fiLt_f5 = ShiftFiNv1,
        fiLt_f6 = ShiftFiNzv1,
        fiknp3 = ShiftFiNp3,
        FiltrationCoefficientOfWaterpermeability = Kf,
        fip = ShiftFiNp2,
        fis = ShiftFiKp3,
        fis1 = ShiftFiKv3,
        fis2 = ShiftFiKzv3,
        fisand = ShiftFiNp2,
        fisp = ShiftFiNp3,
        ii_soil_frozen = IiFrozen,
        iic_soil_frozen = IicFrozen,
        il = Il,
        il_less2 = IlLess2,
        ilsat = Ilsat,
        ip = Ip,
        itot_soil_frozen = ItotFrozen,
        lambda_f_frozen = LambdaF,
        lambda_th_frozen = LambdaTh,
        lv_frozen = Lv,
        n = N,
        n_thaw_frozen = NFrozen,
        p01 = ShiftT01Kp1,
        p02 = ShiftT0125Kp1,
        p03 = ShiftT015Kp1,
        p04 = ShiftT02Kp1,
        p05 = ShiftT03Kp1,
        p06 = ShiftT05Kp1,
        p07 = ShiftCKp1,
        p08 = ShiftFiKp1,
        p10 = ShiftT0025Kp2,
        p11 = ShiftT005Kp2,
        p12 = ShiftT0075Kp2,
        p13 = ShiftT01Kp2,
        p14 = ShiftT0125Kp2,
        p15 = ShiftT015Kp2,
        p16 = ShiftT02Kp2,
        p17 = ShiftT03Kp2,
        p18 = ShiftT05Kp2,
        p19 = ShiftCKp2,
        p20 = ShiftFiKp2,
        p22 = ShiftT0025Kp3,
        p23 = ShiftT005Kp3,
        p24 = ShiftT0075Kp3,
        p25 = ShiftT01Kp3,
        p26 = ShiftT0125Kp3,
        p27 = ShiftT015Kp3,
        p28 = ShiftT02Kp3,
        p29 = ShiftT03Kp3,
        p30 = ShiftT05Kp3,
        p31 = ShiftCKp3,
        pH = Ph,
        p_thaw_frozen = PThawFrozen,
        pd = Pd,
        pd_soil_frozen = PdFrozen,
        pd_thaw_frozen = PdThawFrozen,
        Pesl = CompressPSigPr,
        Plasticity = Ip,
        psat = Psat,
        qcp = ShiftT05Np3,
        RelativeDeformationSwellingCoefNss = Aw,
        RelativeDeformationSwellingCoefPpbb = Ad,
        RelativeSubsidence = CompressPsl,
        RequiredMaxDryDensity = Pmax,
        RequiredMinDryDensity = Pmin,
        qс = ShiftT05Kp3,
        s01 = ShiftT01Kzv1,
        s02 = ShiftT0125Kzv1,
        s03 = ShiftT015Kzv1,
        s04 = ShiftT02Kzv1,
        s05 = ShiftT03Kzv1,
        s06 = ShiftT05Kzv1,
        s07 = ShiftCKzv1,
        s08 = ShiftFiKzv1,
        s10 = ShiftT0025Kzv2,
        s11 = ShiftT005Kzv2,
        s12 = ShiftT0075Kzv2,
        s13 = ShiftT01Kzv2,
        s14 = ShiftT0125Kzv2,
        s15 = ShiftT015Kzv2,
        s16 = ShiftT02Kzv2,
        s17 = ShiftT03Kzv2,
        s18 = ShiftT05Kzv2,
        s19 = ShiftCKzv2,
        s20 = ShiftFiKzv2,
        s22 = ShiftT0025Kzv3,
        s23 = ShiftT005Kzv3,
        s24 = ShiftT0075Kzv3,
        s25 = ShiftT01Kzv3,
        s26 = ShiftT0125Kzv3,
        s27 = ShiftT015Kzv3,
        s28 = ShiftT02Kzv3,
        s29 = ShiftT03Kzv3,
        s30 = ShiftT05Kzv3,
        s31 = ShiftCKzv3,
        Sald = Dsal,
        SoilWightMassFraction = W,
        SoilWightSpecificWight0001To0002 = Ga0001To0002,
        SoilWightSpecificWight0002To0005 = Ga0002To0005,
        SoilWightSpecificWight0005To001 = Ga0005To001,
        SoilWightSpecificWight001To005 = Ga001To005,
        SoilWightSpecificWight005To01 = Ga005To01,
        SoilWightSpecificWight01To025 = Ga01To025,
        SoilWightSpecificWight025To05 = Ga025To05,
        SoilWightSpecificWight05To1 = Ga05To1,
        SoilWightSpecificWight100To200 = Ga100To200,
        SoilWightSpecificWight10To20 = Ga10To20,
        SoilWightSpecificWight1To2 = Ga1To2,
        SoilWightSpecificWight20To40 = Ga20To40,
        SoilWightSpecificWight2To5 = Ga2To5,
        SoilWightSpecificWight40To60 = Ga40To60,
        SoilWightSpecificWight5To10 = Ga5To10,
        SoilWightSpecificWight60To100 = Ga60To100,
        SoilWightSpecificWightLess0001 = GaLess0001,
        SoilWightSpecificWightMore200 = GaMore200,
        SoilWightSpecificWightPured = GaCu,
        sr = Sr,
        sr_soil_frozen = SrFrozen,
        sr_thaw_frozen = SrThawFrozen,
        t = T,
        t002 = ShiftT0025Kp1,
        t00251_kp = ShiftT0025Kp1,
        t00251_kv = ShiftT0025Kv1,
        t00251_kzv = ShiftT0025Kzv1,
        t00251_np = ShiftT0025Np1,
        t00251_nv = ShiftT0025Nv1,
        t00251_nzv = ShiftT0025Nzv1,
        t00252_kp = ShiftT0025Kp2,
        t00252_kv = ShiftT0025Kv2,
        t00252_kzv = ShiftT0025Kzv2,
        t00252_np = ShiftT0025Np2,
        t00252_nv = ShiftT0025Nv2,
        t00252_nzv = ShiftT0025Nzv2,
        t00253_kp = ShiftT0025Kp3,
        t00253_kv = ShiftT0025Kv3,
        t00253_kzv = ShiftT0025Kzv3,
        t00253_np = ShiftT0025Np3,
        t00253_nv = ShiftT0025Nv3,
        t00253_nzv = ShiftT0025Nzv3,
        t003 = ShiftT005Kp1,
        t004 = ShiftT0075Kp1,
        t005 = ShiftT01Kp1,
        t0051_kp = ShiftT005Kp1,
        t0051_kv = ShiftT005Kv1,
        t0051_kzv = ShiftT005Kzv1,
        t0051_np = ShiftT005Np1,
        t0051_nv = ShiftT005Nv1,
        t0051_nzv = ShiftT005Nzv1,
        t0053_kp = ShiftT005Kp3,
        t0053_kv = ShiftT005Kv3,
        t0053_kzv = ShiftT005Kzv3,
        t0053_np = ShiftT005Np3,
        t0053_nv = ShiftT005Nv3,
        t0053_nzv = ShiftT005Nzv3,
        t006 = ShiftT0125Kp1,
        t007 = ShiftT015Kp1,
        t00751_kp = ShiftT0075Kp1,
        t00751_kv = ShiftT0075Kv1,
        t00751_kzv = ShiftT0075Kzv1,
        t00751_np = ShiftT0075Np1,
        t00751_nv = ShiftT0075Nv1,
        t00751_nzv = ShiftT0075Nzv1,
        t00753_kp = ShiftT0075Kp3,
        t00753_kv = ShiftT0075Kv3,
        t00753_kzv = ShiftT0075Kzv3,
        t00753_np = ShiftT0075Np3,
        t00753_nv = ShiftT0075Nv3,
        t00753_nzv = ShiftT0075Nzv3,
        t008 = ShiftT02Kp1,
        t009 = ShiftT03Kp1,
        t01 = ShiftT01Np1,
        t010 = ShiftT05Kp1,
        t011 = ShiftCKp1,
        t011_kp = ShiftT01Kp1,
        t011_kv = ShiftT01Kv1,
        t011_kzv = ShiftT01Kzv1,
        t011_np = ShiftT01Np1,
        t011_nv = ShiftT01Nv1,
        t011_nzv = ShiftT01Nzv1,
        t01251_kp = ShiftT0125Kp1,
        t01251_kv = ShiftT0125Kv1,
        t01251_kzv = ShiftT0125Kzv1,
        t01251_np = ShiftT0125Np1,
        t01251_nv = ShiftT0125Nv1,
        t01251_nzv = ShiftT0125Nzv1,
        t01253_kp = ShiftT0125Kp3,
        t01253_kv = ShiftT0125Kv3,
        t01253_kzv = ShiftT0125Kzv3,
        t01253_np = ShiftT0125Np3,
        t01253_nv = ShiftT0125Nv3,
        t01253_nzv = ShiftT0125Nzv3,
        t013_kp = ShiftT01Kp3,
        t013_kv = ShiftT01Kv3,
        t013_kzv = ShiftT01Kzv3,
        t013_np = ShiftT01Np3,
        t013_nv = ShiftT01Nv3,
        t013_nzv = ShiftT01Nzv3,
        t014 = ShiftT0025Kp2,
        t015 = ShiftT005Kp2,
        t0151_kp = ShiftT015Kp1,
        t0151_kv = ShiftT015Kv1,
        t0151_kzv = ShiftT015Kzv1,
        t0151_np = ShiftT015Np1,
        t0151_nv = ShiftT015Nv1,
        t0151_nzv = ShiftT015Nzv1,
        t0153_kp = ShiftT015Kp3,
        t0153_kv = ShiftT015Kv3,
        t0153_kzv = ShiftT015Kzv3,
        t0153_np = ShiftT015Np3,
        t0153_nv = ShiftT015Nv3,
        t0153_nzv = ShiftT015Nzv3,
        t016 = ShiftT0075Kp2,
        t017 = ShiftT01Kp2,
        t018 = ShiftT0125Kp2,
        t019 = ShiftT015Kp2,
        t02 = ShiftT0125Np1,
        t020 = ShiftT02Kp2,
        t021 = ShiftT03Kp2,
        t021_kp = ShiftT02Kp1,
        t021_kv = ShiftT02Kv1,
        t021_kzv = ShiftT02Kzv1,
        t021_np = ShiftT02Np1,
        t021_nv = ShiftT02Nv1,
        t021_nzv = ShiftT02Nzv1,
        t022 = ShiftT05Kp2,
        t023 = ShiftCKp2,
        t023_kp = ShiftT02Kp3,
        t023_kv = ShiftT02Kv3,
        t023_kzv = ShiftT02Kzv3,
        t023_np = ShiftT02Np3,
        t023_nv = ShiftT02Nv3,
        t023_nzv = ShiftT02Nzv3,
        t026 = ShiftT0025Kp3,
        t027 = ShiftT005Kp3,
        t028 = ShiftT0075Kp3,
        t029 = ShiftT01Kp3,
        t03 = ShiftT015Np1,
        t030 = ShiftT0125Kp3,
        t031 = ShiftT015Kp3,
        t031_kp = ShiftT03Kp1,
        t031_kv = ShiftT03Kv1,
        t031_kzv = ShiftT03Kzv1,
        t031_np = ShiftT03Np1,
        t031_nv = ShiftT03Nv1,
        t031_nzv = ShiftT03Nzv1,
        t032 = ShiftT02Kp3,
        t033 = ShiftT03Kp3,
        t033_kp = ShiftT03Kp3,
        t033_kv = ShiftT03Kv3,
        t033_kzv = ShiftT03Kzv3,
        t033_np = ShiftT03Np3,
        t033_nv = ShiftT03Nv3,
        t033_nzv = ShiftT03Nzv3,
        t034 = ShiftT05Kp3,
        t035 = ShiftCKp3,
        t038 = ShiftT0025Kv1,
        t039 = ShiftT005Kv1,
        t04 = ShiftT02Np1,
        t040 = ShiftT0075Kv1,
        t041 = ShiftT01Kv1,
        t042 = ShiftT0125Kv1,
        t043 = ShiftT015Kv1,
        t044 = ShiftT02Kv1,
        t045 = ShiftT03Kv1,
        t046 = ShiftT05Kv1,
        t047 = ShiftCKv1,
        t05 = ShiftT03Np1,
        t050 = ShiftT0025Kv2,
        t051 = ShiftT005Kv2,
        t051_kp = ShiftT05Kp1,
        t051_kv = ShiftT05Kv1,
        t051_kzv = ShiftT05Kzv1,
        t051_np = ShiftT05Np1,
        t051_nv = ShiftT05Nv1,
        t051_nzv = ShiftT05Nzv1,
        t052 = ShiftT0075Kv2,
        t052_kp = ShiftT05Kp2,
        t052_kv = ShiftT05Kv2,
        t052_kzv = ShiftT05Kzv2,
        t052_np = ShiftT05Np2,
        t052_nv = ShiftT05Nv2,
        t052_nzv = ShiftT05Nzv2,
        t053 = ShiftT01Kv2,
        t053_kp = ShiftT05Kp3,
        t053_kv = ShiftT05Kv3,
        t053_kzv = ShiftT05Kzv3,
        t053_np = ShiftT05Np3,
        t053_nv = ShiftT05Nv3,
        t053_nzv = ShiftT05Nzv3,
        t054 = ShiftT0125Kv2,
        t055 = ShiftT015Kv2,
        t056 = ShiftT02Kv2,
        t057 = ShiftT03Kv2,
        t058 = ShiftT05Kv2,
        t059 = ShiftCKv2,
        t06 = ShiftT05Np1,
        t062 = ShiftT0025Kv3,
        t063 = ShiftT005Kv3,
        t064 = ShiftT0075Kv3,
        t065 = ShiftT01Kv3,
        t066 = ShiftT0125Kv3,
        t067 = ShiftT015Kv3,
        t068 = ShiftT02Kv3,
        t069 = ShiftT03Kv3,
        t07 = ShiftCNp1,
        t070 = ShiftT05Kv3,
        t071 = ShiftCKv3,
        t074 = ShiftT0025Kzv1,
        t075 = ShiftT005Kzv1,
        t076 = ShiftT0075Kzv1,
        t077 = ShiftT01Kzv1,
        t078 = ShiftT0125Kzv1,
        t079 = ShiftT015Kzv1,
        t08 = ShiftFiNp1,
        t080 = ShiftT02Kzv1,
        t081 = ShiftT03Kzv1,
        t082 = ShiftT05Kzv1,
        t083 = ShiftCKzv1,
        t086 = ShiftT0025Kzv2,
        t087 = ShiftT005Kzv2,
        t088 = ShiftT0075Kzv2,
        t089 = ShiftT01Kzv2,
        t090 = ShiftT0125Kzv2,
        t091 = ShiftT015Kzv2,
        t092 = ShiftT02Kzv2,
        t093 = ShiftT03Kzv2,
        t094 = ShiftT05Kzv2,
        t095 = ShiftCKzv2,
        t098 = ShiftT0025Kzv3,
        t099 = ShiftT005Kzv3,
        t10 = ShiftT0025Np2,
        t100 = ShiftT0075Kzv3,
        t101 = ShiftT01Kzv3,
        t102 = ShiftT0125Kzv3,
        t103 = ShiftT015Kzv3,
        t104 = ShiftT02Kzv3,
        t105 = ShiftT03Kzv3,
        t106 = ShiftT05Kzv3,
        t107 = ShiftCKzv3,
        t11 = ShiftT005Np2,
        t110 = ShiftT0025Np1,
        t111 = ShiftT005Np1,
        t112 = ShiftT0075Np1,
        t113 = ShiftT01Np1,
        t114 = ShiftT0125Np1,
        t115 = ShiftT015Np1,
        t116 = ShiftT02Np1,
        t117 = ShiftT03Np1,
        t118 = ShiftT05Np1,
        t119 = ShiftCNp1,
        t12 = ShiftT0075Np2,
        t122 = ShiftT0025Np2,
        t123 = ShiftT005Np2,
        t124 = ShiftT0075Np2,
        t125 = ShiftT01Np2,
        t126 = ShiftT0125Np2,
        t127 = ShiftT015Np2,
        t128 = ShiftT02Np2,
        t129 = ShiftT03Np2,
        t13 = ShiftT01Np2,
        t130 = ShiftT05Np2,
        t131 = ShiftCNp2,
        t134 = ShiftT0025Np3,
        t135 = ShiftT005Np3,
        t136 = ShiftT0075Np3,
        t137 = ShiftT01Np3,
        t138 = ShiftT0125Np3,
        t139 = ShiftT015Np3,
        t14 = ShiftT0125Np2,
        t140 = ShiftT02Np3,
        t141 = ShiftT03Np3,
        t142 = ShiftT05Np3,
        t143 = ShiftCNp3,
        t146 = ShiftT0025Nv1,
        t147 = ShiftT005Nv1,
        t148 = ShiftT0075Nv1,
        t149 = ShiftT01Nv1,
        t15 = ShiftT015Np2,
        t150 = ShiftT0125Nv1,
        t151 = ShiftT015Nv1,
        t152 = ShiftT02Nv1,
        t153 = ShiftT03Nv1,
        t154 = ShiftT05Nv1,
        t155 = ShiftCNv1,
        t158 = ShiftT0025Nv2,
        t159 = ShiftT005Nv2,
        t16 = ShiftT02Np2,
        t160 = ShiftT0075Nv2,
        t161 = ShiftT01Nv2,
        t162 = ShiftT0125Nv2,
        t163 = ShiftT015Nv2,
        t164 = ShiftT02Nv2,
        t165 = ShiftT03Nv2,
        t166 = ShiftT05Nv2,
        t167 = ShiftCNv2,
        t17 = ShiftT03Np2,
        t170 = ShiftT0025Nv3,
        t171 = ShiftT005Nv3,
        t172 = ShiftT0075Nv3,
        t173 = ShiftT01Nv3,
        t174 = ShiftT0125Nv3,
        t175 = ShiftT015Nv3,
        t176 = ShiftT02Nv3,
        t177 = ShiftT03Nv3,
        t178 = ShiftT05Nv3,
        t179 = ShiftCNv3,
        t18 = ShiftT05Np2,
        t182 = ShiftT0025Nzv1,
        t183 = ShiftT005Nzv1,
        t184 = ShiftT0075Nzv1,
        t185 = ShiftT01Nzv1,
        t186 = ShiftT0125Nzv1,
        t187 = ShiftT015Nzv1,
        t188 = ShiftT02Nzv1,
        t189 = ShiftT03Nzv1,
        t19 = ShiftCNp2,
        t190 = ShiftT05Nzv1,
        t191 = ShiftCNzv1,
        t194 = ShiftT0025Nzv2,
        t195 = ShiftT005Nzv2,
        t196 = ShiftT0075Nzv2,
        t197 = ShiftT01Nzv2,
        t198 = ShiftT0125Nzv2,
        t199 = ShiftT015Nzv2,
        t20 = ShiftFiNp2,
        t200 = ShiftT02Nzv2,
        t201 = ShiftT03Nzv2,
        t202 = ShiftT05Nzv2,
        t203 = ShiftCNzv2,
        t206 = ShiftT0025Nzv3,
        t207 = ShiftT005Nzv3,
        t208 = ShiftT0075Nzv3,
        t209 = ShiftT01Nzv3,
        t210 = ShiftT0125Nzv3,
        t211 = ShiftT015Nzv3,
        t212 = ShiftT02Nzv3,
        t213 = ShiftT03Nzv3,
        t214 = ShiftT05Nzv3,
        t215 = ShiftCNzv3,
        t22 = ShiftT0025Np3,
        t23 = ShiftT005Np3,
        t24 = ShiftT0075Np3,
        t25 = ShiftT01Np3,
        t26 = ShiftT0125Np3,
        t27 = ShiftT015Np3,
        t28 = ShiftT02Np3,
        t29 = ShiftT03Np3,
        t30 = ShiftT05Np3,
        t31 = ShiftCNp3,
        t_f1_0 = ShiftT0025Kp1,
        t_f1_0_1 = ShiftT005Kp1,
        t_f1_0_2 = ShiftT0075Kp1,
        t_f1_0_3 = ShiftT01Kp1,
        t_f1_0_4 = ShiftT0125Kp1,
        t_f1_0_5 = ShiftT015Kp1,
        t_f1_0_6 = ShiftT02Kp1,
        t_f1_0_7 = ShiftT03Kp1,
        t_f1_0_8 = ShiftT05Kp1,
        t_f1_d1 = ShiftT01Kp3,
        t_f1_d10 = ShiftT0125Kp3,
        t_f1_d15 = ShiftT015Kp3,
        t_f1_d2 = ShiftT02Kp3,
        t_f1_d3 = ShiftT03Kp3,
        t_f1_d5 = ShiftT05Kp3,
        t_f1_dt00 = ShiftT0025Kp3,
        t_f1_dt100 = ShiftT0075Kp3,
        t_f1_dt50 = ShiftT005Kp3,
        t_f2_0 = ShiftT0025Kv1,
        t_f2_0_1 = ShiftT005Kv1,
        t_f2_0_2 = ShiftT0075Kv1,
        t_f2_0_3 = ShiftT01Kv1,
        t_f2_0_4 = ShiftT0125Kv1,
        t_f2_0_5 = ShiftT015Kv1,
        t_f2_0_6 = ShiftT02Kv1,
        t_f2_0_7 = ShiftT03Kv1,
        t_f2_0_8 = ShiftT05Kv1,
        t_f2_d1 = ShiftT01Kv3,
        t_f2_d10 = ShiftT0125Kv3,
        t_f2_d15 = ShiftT015Kv3,
        t_f2_d2 = ShiftT02Kv3,
        t_f2_d3 = ShiftT03Kv3,
        t_f2_d5 = ShiftT05Kv3,
        t_f2_dt00 = ShiftT0025Kv3,
        t_f2_dt100 = ShiftT0075Kv3,
        t_f2_dt50 = ShiftT005Kv3,
        t_f3_0 = ShiftT0025Kzv1,
        t_f3_0_1 = ShiftT005Kzv1,
        t_f3_0_2 = ShiftT0075Kzv1,
        t_f3_0_3 = ShiftT01Kzv1,
        t_f3_0_4 = ShiftT0125Kzv1,
        t_f3_0_5 = ShiftT015Kzv1,
        t_f3_0_6 = ShiftT02Kzv1,
        t_f3_0_7 = ShiftT03Kzv1,
        t_f3_0_8 = ShiftT05Kzv1,
        t_f3_d1 = ShiftT01Kzv3,
        t_f3_d10 = ShiftT0125Kzv3,
        t_f3_d15 = ShiftT015Kzv3,
        t_f3_d2 = ShiftT02Kzv3,
        t_f3_d3 = ShiftT03Kzv3,
        t_f3_d5 = ShiftT05Kzv3,
        t_f3_dt00 = ShiftT0025Kzv3,
        t_f3_dt100 = ShiftT0075Kzv3,
        t_f3_dt50 = ShiftT005Kzv3,
        t_f4_0 = ShiftT0025Np1,
        t_f4_0_1 = ShiftT005Np1,
        t_f4_0_2 = ShiftT0075Np1,
        t_f4_0_3 = ShiftT01Np1,
        t_f4_0_4 = ShiftT0125Np1,
        t_f4_0_5 = ShiftT015Np1,
        t_f4_0_6 = ShiftT02Np1,
        t_f4_0_7 = ShiftT03Np1,
        t_f4_0_8 = ShiftT05Np1,
        t_f4_d1 = ShiftT01Np3,
        t_f4_d10 = ShiftT0125Np3,
        t_f4_d15 = ShiftT015Np3,
        t_f4_d2 = ShiftT02Np3,
        t_f4_d3 = ShiftT03Np3,
        t_f4_d5 = ShiftT05Np3,
        t_f4_dt00 = ShiftT0025Np3,
        t_f4_dt100 = ShiftT0075Np3,
        t_f4_dt50 = ShiftT005Np3,
        t_f5_0 = ShiftT0025Nv1,
        t_f5_0_1 = ShiftT005Nv1,
        t_f5_0_2 = ShiftT0075Nv1,
        t_f5_0_3 = ShiftT01Nv1,
        t_f5_0_4 = ShiftT0125Nv1,
        t_f5_0_5 = ShiftT015Nv1,
        t_f5_0_6 = ShiftT02Nv1,
        t_f5_0_7 = ShiftT03Nv1,
        t_f5_0_8 = ShiftT05Nv1,
        t_f5_d1 = ShiftT01Nv3,
        t_f5_d10 = ShiftT0125Nv3,
        t_f5_d15 = ShiftT015Nv3,
        t_f5_d2 = ShiftT02Nv3,
        t_f5_d3 = ShiftT03Nv3,
        t_f5_d5 = ShiftT05Nv3,
        t_f5_dt00 = ShiftT0025Nv3,
        t_f5_dt100 = ShiftT0075Nv3,
        t_f5_dt50 = ShiftT005Nv3,
        t_f6_0 = ShiftT0025Nzv1,
        t_f6_0_1 = ShiftT005Nzv1,
        t_f6_0_2 = ShiftT0075Nzv1,
        t_f6_0_3 = ShiftT01Nzv1,
        t_f6_0_4 = ShiftT0125Nzv1,
        t_f6_0_5 = ShiftT015Nzv1,
        t_f6_0_6 = ShiftT02Nzv1,
        t_f6_0_7 = ShiftT03Nzv1,
        t_f6_0_8 = ShiftT05Nzv1,
        t_f6_d1 = ShiftT01Nzv3,
        t_f6_d10 = ShiftT0125Nzv3,
        t_f6_d15 = ShiftT015Nzv3,
        t_f6_d2 = ShiftT02Nzv3,
        t_f6_d3 = ShiftT03Nzv3,
        t_f6_d5 = ShiftT05Nzv3,
        t_f6_dt00 = ShiftT0025Nzv3,
        t_f6_dt100 = ShiftT0075Nzv3,
        t_f6_dt50 = ShiftT005Nzv3,
        tanFi = ShiftTanFiKp1,
        tanFi0 = ShiftTanFiNv1,
        tanFi0p = ShiftTanFiNzv1,
        tanFi1 = ShiftTanFiKv1,
        tanFi2 = ShiftTanFiKzv1,
        tanFip = ShiftTanFiNp1,
        tan_fi1_kp = ShiftTanFiKp1,
        tan_fi1_kv = ShiftTanFiKv1,
        tan_fi1_kzv = ShiftTanFiKzv1,
        tan_fi1_np = ShiftTanFiNp1,
        tan_fi1_nv = ShiftTanFiNv1,
        tan_fi1_nzv = ShiftTanFiNzv1,
        tan_fi2_kp = ShiftTanFiKp2,
        tan_fi2_kv = ShiftTanFiKv2,
        tan_fi2_kzv = ShiftTanFiKzv2,
        tan_fi2_np = ShiftTanFiNp2,
        tan_fi2_nv = ShiftTanFiNv2,
        tan_fi2_nzv = ShiftTanFiNzv2,
        tan_fi3_kp = ShiftTanFiKp3,
        tan_fi3_kv = ShiftTanFiKv3,
        tan_fi3_kzv = ShiftTanFiKzv3,
        tan_fi3_np = ShiftTanFiNp3,
        tan_fi3_nv = ShiftTanFiNv3,
        tan_fi3_nzv = ShiftTanFiNzv3,
        tan_phi_II_f1 = ShiftTanFiKp3,
        tan_phi_II_f2 = ShiftTanFiKv3,
        tan_phi_II_f3 = ShiftTanFiKzv3,
        tan_phi_II_f4 = ShiftTanFiNp3,
        tan_phi_II_f5 = ShiftTanFiNv3,
        tan_phi_II_f6 = ShiftTanFiNzv3,
        tan_phi_e_f1 = ShiftTanFiKp2,
        tan_phi_e_f2 = ShiftTanFiKv2,
        tan_phi_e_f3 = ShiftTanFiKzv2,
        tan_phi_e_f4 = ShiftTanFiNp2,
        tan_phi_e_f5 = ShiftTanFiNv2,
        tan_phi_e_f6 = ShiftTanFiNzv2,
        tan_phi_lt_f1 = ShiftTanFiKp1,
        tan_phi_lt_f2 = ShiftTanFiKv1,
        tan_phi_lt_f3 = ShiftTanFiKzv1,
        tan_phi_lt_f4 = ShiftTanFiNp1,
        tan_phi_lt_f5 = ShiftTanFiNv1,
        tan_phi_lt_f6 = ShiftTanFiNzv1,
        tanfi = ShiftTanFiKp2,
        tanfi0 = ShiftTanFiNv2,
        tanfi0p = ShiftTanFiNzv2,
        tanfi1 = ShiftTanFiKv2,
        tanfi2 = ShiftTanFiKzv2,
        tanfip = ShiftTanFiNp2,
        tanfis = ShiftTanFiKp3,
        tanfis1 = ShiftTanFiKv3,
        tanfis2 = ShiftTanFiKzv3,
        tanfisp = ShiftTanFiNp3,
        tb_soil_frozen = TbFrozen,
        tgFis = ShiftTanFiNv3,
        tgFisp = ShiftTanFiNzv3,
        u01 = ShiftT01Nv1,
        u02 = ShiftT0125Nv1,
        u03 = ShiftT015Nv1,
        u04 = ShiftT02Nv1,
        u05 = ShiftT03Nv1,
        u06 = ShiftT05Nv1,
        u07 = ShiftCNv1,
        u08 = ShiftFiNv1,
        u10 = ShiftT0025Nv2,
        u11 = ShiftT005Nv2,
        u12 = ShiftT0075Nv2,
        u13 = ShiftT01Nv2,
        u14 = ShiftT0125Nv2,
        u15 = ShiftT015Nv2,
        u16 = ShiftT02Nv2,
        u17 = ShiftT03Nv2,
        u18 = ShiftT05Nv2,
        u19 = ShiftCNv2,
        u20 = ShiftFiNv2,
        u22 = ShiftT0025Nv3,
        u23 = ShiftT005Nv3,
        u24 = ShiftT0075Nv3,
        u25 = ShiftT01Nv3,
        u26 = ShiftT0125Nv3,
        u27 = ShiftT015Nv3,
        u28 = ShiftT02Nv3,
        u29 = ShiftT03Nv3,
        u30 = ShiftT05Nv3,
        u31 = ShiftCNv3,
        v01 = ShiftT01Kv1,
        v02 = ShiftT0125Kv1,
        v03 = ShiftT015Kv1,
        v04 = ShiftT02Kv1,
        v05 = ShiftT03Kv1,
        v06 = ShiftT05Kv1,
        v07 = ShiftCKv1,
        v08 = ShiftFiKv1,
        v10 = ShiftT0025Kv2,
        v11 = ShiftT005Kv2,
        v12 = ShiftT0075Kv2,
        v13 = ShiftT01Kv2,
        v14 = ShiftT0125Kv2,
        v15 = ShiftT015Kv2,
        v16 = ShiftT02Kv2,
        v17 = ShiftT03Kv2,
        v18 = ShiftT05Kv2,
        v19 = ShiftCKv2,
        v20 = ShiftFiKv2,
        v22 = ShiftT0025Kv3,
        v23 = ShiftT005Kv3,
        v24 = ShiftT0075Kv3,
        v25 = ShiftT01Kv3,
        v26 = ShiftT0125Kv3,
        v27 = ShiftT015Kv3,
        v28 = ShiftT02Kv3,
        v29 = ShiftT03Kv3,
        v30 = ShiftT05Kv3,
        v31 = ShiftCKv3,
        w01 = ShiftT01Nzv1,
        w02 = ShiftT0125Nzv1,
        w03 = ShiftT015Nzv1,
        w04 = ShiftT02Nzv1,
        w05 = ShiftT03Nzv1,
        w06 = ShiftT05Nzv1,
        w07 = ShiftCNzv1,
        w08 = ShiftFiNzv1,
        w10 = ShiftT0025Nzv2,
        w11 = ShiftT005Nzv2,
        w12 = ShiftT0075Nzv2,
        w13 = ShiftT01Nzv2,
        w14 = ShiftT0125Nzv2,
        w15 = ShiftT015Nzv2,
        w16 = ShiftT02Nzv2,
        w17 = ShiftT03Nzv2,
        w18 = ShiftT05Nzv2,
        w19 = ShiftCNzv2,
        w20 = ShiftFiNzv2,
        w22 = ShiftT0025Nzv3,
        w23 = ShiftT005Nzv3,
        w24 = ShiftT0075Nzv3,
        w25 = ShiftT01Nzv3,
        w26 = ShiftT0125Nzv3,
        w27 = ShiftT015Nzv3,
        w28 = ShiftT02Nzv3,
        w29 = ShiftT03Nzv3,
        w30 = ShiftT05Nzv3,
        w31 = ShiftCNzv3,
        w_soil_frozen = WwFrozen,
        WatercontentRatio = Sr,
        wi_soil_frozen = WiFrozen,
        wic_soil_frozen = WicFrozen,
        WL = Wl,
        WP = Wp,
        wsat = Wsat,
        С3 = ShiftCNp3,
        С3CР = ShiftCNzv3,
        С3В = ShiftCNv3,
        С3К = ShiftCKp3,
        С3КCР = ShiftCKzv3,
        С3КВ = ShiftCKv3,
        // The probe view model's names of the shear results (ShiftParams: C, Fi, tanFi and the first
        // press level of each surface, whose levels it walks in order).
        KpLoad1 = ShiftCKp1,
        KpLoad2 = ShiftFiKp1,
        KpLoad3 = ShiftTanFiKp1,
        KpShiftResistanceF1 = ShiftT0025Kp1,
        KpDegDev1 = ShiftCKp2,
        KpDegDev2 = ShiftFiKp2,
        KpDegDev3 = ShiftTanFiKp2,
        KpShiftResistance1 = ShiftT0025Kp2,
        KpAccum1 = ShiftCKp3,
        KpAccum2 = ShiftFiKp3,
        KpAccum3 = ShiftTanFiKp3,
        KpShiftResistanceD1 = ShiftT0025Kp3,
        KvLoad1 = ShiftCKv1,
        KvLoad2 = ShiftFiKv1,
        KvLoad3 = ShiftTanFiKv1,
        KvShiftResistanceF1 = ShiftT0025Kv1,
        KvDegDev1 = ShiftCKv2,
        KvDegDev2 = ShiftFiKv2,
        KvDegDev3 = ShiftTanFiKv2,
        KvShiftResistance1 = ShiftT0025Kv2,
        KvAccum1 = ShiftCKv3,
        KvAccum2 = ShiftFiKv3,
        KvAccum3 = ShiftTanFiKv3,
        KvShiftResistanceD1 = ShiftT0025Kv3,
        KzvLoad1 = ShiftCKzv1,
        KzvLoad2 = ShiftFiKzv1,
        KzvLoad3 = ShiftTanFiKzv1,
        KzvShiftResistanceF1 = ShiftT0025Kzv1,
        KzvDegDev1 = ShiftCKzv2,
        KzvDegDev2 = ShiftFiKzv2,
        KzvDegDev3 = ShiftTanFiKzv2,
        KzvShiftResistance1 = ShiftT0025Kzv2,
        KzvAccum1 = ShiftCKzv3,
        KzvAccum2 = ShiftFiKzv3,
        KzvAccum3 = ShiftTanFiKzv3,
        KzvShiftResistanceD1 = ShiftT0025Kzv3,
        NpLoad1 = ShiftCNp1,
        NpLoad2 = ShiftFiNp1,
        NpLoad3 = ShiftTanFiNp1,
        NpShiftResistanceF1 = ShiftT0025Np1,
        NpDegDev1 = ShiftCNp2,
        NpDegDev2 = ShiftFiNp2,
        NpDegDev3 = ShiftTanFiNp2,
        NpShiftResistance1 = ShiftT0025Np2,
        NpAccum1 = ShiftCNp3,
        NpAccum2 = ShiftFiNp3,
        NpAccum3 = ShiftTanFiNp3,
        NpShiftResistanceD1 = ShiftT0025Np3,
        NvLoad1 = ShiftCNv1,
        NvLoad2 = ShiftFiNv1,
        NvLoad3 = ShiftTanFiNv1,
        NvShiftResistanceF1 = ShiftT0025Nv1,
        NvDegDev1 = ShiftCNv2,
        NvDegDev2 = ShiftFiNv2,
        NvDegDev3 = ShiftTanFiNv2,
        NvShiftResistance1 = ShiftT0025Nv2,
        NvAccum1 = ShiftCNv3,
        NvAccum2 = ShiftFiNv3,
        NvAccum3 = ShiftTanFiNv3,
        NvShiftResistanceD1 = ShiftT0025Nv3,
        NzvLoad1 = ShiftCNzv1,
        NzvLoad2 = ShiftFiNzv1,
        NzvLoad3 = ShiftTanFiNzv1,
        NzvShiftResistanceF1 = ShiftT0025Nzv1,
        NzvDegDev1 = ShiftCNzv2,
        NzvDegDev2 = ShiftFiNzv2,
        NzvDegDev3 = ShiftTanFiNzv2,
        NzvShiftResistance1 = ShiftT0025Nzv2,
        NzvAccum1 = ShiftCNzv3,
        NzvAccum2 = ShiftFiNzv3,
        NzvAccum3 = ShiftTanFiNzv3,
        NzvShiftResistanceD1 = ShiftT0025Nzv3,
        // The probe view model's names of the triaxial and DalNIIS shear results
        // (GetTriaxCompressResults, GetShiftDalniisParamsResults): σ1 at failure of each measure,
        // φ, c, effective φ' and c', cu and the modulus; φ and c by DalNIIS.
        PdSigma101 = TriaxSigma11Nn,
        PdSigma102 = TriaxSigma12Nn,
        PdSigma103 = TriaxSigma13Nn,
        PdSigma104 = TriaxSigma14Nn,
        PdSigma105 = TriaxSigma15Nn,
        PdSigma201 = TriaxSigma11Kn,
        PdSigma202 = TriaxSigma12Kn,
        PdSigma203 = TriaxSigma13Kn,
        PdSigma204 = TriaxSigma14Kn,
        PdSigma205 = TriaxSigma15Kn,
        PdSigma301 = TriaxSigma11Kd,
        PdSigma302 = TriaxSigma12Kd,
        PdSigma303 = TriaxSigma13Kd,
        PdSigma304 = TriaxSigma14Kd,
        PdSigma305 = TriaxSigma15Kd,
        FiTriaxNn = TriaxFiNn,
        CTriaxNn = TriaxCNn,
        FiStrainTriaxNn = TriaxEffectFiNn,
        CStrainTriaxNn = TriaxEffectCNn,
        FiTriaxKn = TriaxFiKn,
        CTriaxKn = TriaxCKn,
        FiStrainTriaxKn = TriaxEffectFiKn,
        CStrainTriaxKn = TriaxEffectCKn,
        FiTriaxKd = TriaxFiKd,
        CTriaxKd = TriaxCKd,
        FiStrainTriaxKd = TriaxEffectFiKd,
        CStrainTriaxKd = TriaxEffectCKd,
        Tt = TriaxCu,
        TriaxE = TriaxModule,
        FiKdDniis = FikdDniis,
        FiNNdDniis = FinnDniis,
        CNnDniis = CnnDniis,
        CKdDniis = CkdDniis,
        // The options' parameter catalog (ProbeSoilParamsInfo) and the probe grid's group markers:
        // the triaxial, shear and DalNIIS quantities and their groups.
        SoilSig1 = TriaxCompressAll,
        SoilSig11 = TriaxSigma11Nn,
        SoilSig12 = TriaxSigma12Nn,
        SoilSig13 = TriaxSigma13Nn,
        SoilSig14 = TriaxSigma14Nn,
        SoilSig15 = TriaxSigma15Nn,
        SoilC1hn = TriaxCNn,
        SoilF1hn = TriaxFiNn,
        SoilC1hne = TriaxEffectCNn,
        SoilF1hne = TriaxEffectFiNn,
        SoilSig21 = TriaxSigma11Kn,
        SoilSig22 = TriaxSigma12Kn,
        SoilSig23 = TriaxSigma13Kn,
        SoilSig24 = TriaxSigma14Kn,
        SoilSig25 = TriaxSigma15Kn,
        SoilC2hn = TriaxCKn,
        SoilF2hn = TriaxFiKn,
        SoilC2hne = TriaxEffectCKn,
        SoilF2hne = TriaxEffectFiKn,
        SoilSig31 = TriaxSigma11Kd,
        SoilSig32 = TriaxSigma12Kd,
        SoilSig33 = TriaxSigma13Kd,
        SoilSig34 = TriaxSigma14Kd,
        SoilSig35 = TriaxSigma15Kd,
        SoilC3hn = TriaxCKd,
        SoilF3hn = TriaxFiKd,
        SoilC3hne = TriaxEffectCKd,
        SoilF3hne = TriaxEffectFiKd,
        SoilCu = TriaxCu,
        SoilEr = TriaxModule,
        Soilmu = TriaxV,
        SoilG = TriaxG,
        SoilK = TriaxK,
        SoilCfs = ShiftCandFi,
        SoilTau = ShiftT,
        SoilCf1hn = ShiftAll,
        SoilDC = ShiftAllDalniis,
        SoilTau025hn = ShiftT0025Kp1,
        SoilTau05hn = ShiftT005Kp1,
        SoilTau075hn = ShiftT0075Kp1,
        SoilTau1hn = ShiftT01Kp1,
        SoilTau125hn = ShiftT0125Kp1,
        SoilTau15hn = ShiftT015Kp1,
        SoilTau2hn = ShiftT02Kp1,
        SoilTau3hn = ShiftT03Kp1,
        SoilTau5hn = ShiftT05Kp1,
        SoilC1hn_2 = ShiftCKp1,
        SoilF1hn_2 = ShiftFiKp1,
        SoilTgf1hn = ShiftTanFiKp1,
        SoilTau025hnp = ShiftT0025Kp2,
        SoilTau05hnp = ShiftT005Kp2,
        SoilTau075hnp = ShiftT0075Kp2,
        SoilTau1hnp = ShiftT01Kp2,
        SoilTau125hnp = ShiftT0125Kp2,
        SoilTau15hnp = ShiftT015Kp2,
        SoilTau2hnp = ShiftT02Kp2,
        SoilTau3hnp = ShiftT03Kp2,
        SoilTau5hnp = ShiftT05Kp2,
        SoilC1hnp = ShiftCKp2,
        SoilF1hnp = ShiftFiKp2,
        SoilTgf1hnp = ShiftTanFiKp2,
        SoilTau025hnw = ShiftT0025Kp3,
        SoilTau05hnw = ShiftT005Kp3,
        SoilTau075hnw = ShiftT0075Kp3,
        SoilTau1hnw = ShiftT01Kp3,
        SoilTau125hnw = ShiftT0125Kp3,
        SoilTau15hnw = ShiftT015Kp3,
        SoilTau2hnw = ShiftT02Kp3,
        SoilTau3hnw = ShiftT03Kp3,
        SoilTau5hnw = ShiftT05Kp3,
        SoilC1hnw = ShiftCKp3,
        SoilF1hnw = ShiftFiKp3,
        SoilTgf1hnw = ShiftTanFiKp3,
        SoilTau025kn = ShiftT0025Kv1,
        SoilTau05kn = ShiftT005Kv1,
        SoilTau075kn = ShiftT0075Kv1,
        SoilTau1kn = ShiftT01Kv1,
        SoilTau125kn = ShiftT0125Kv1,
        SoilTau15kn = ShiftT015Kv1,
        SoilTau2kn = ShiftT02Kv1,
        SoilTau3kn = ShiftT03Kv1,
        SoilTau5kn = ShiftT05Kv1,
        SoilC2hn_2 = ShiftCKv1,
        SoilF2hn_2 = ShiftFiKv1,
        SoilTgf2hn = ShiftTanFiKv1,
        SoilTau025knp = ShiftT0025Kv2,
        SoilTau05knp = ShiftT005Kv2,
        SoilTau075knp = ShiftT0075Kv2,
        SoilTau1knp = ShiftT01Kv2,
        SoilTau125knp = ShiftT0125Kv2,
        SoilTau15knp = ShiftT015Kv2,
        SoilTau2knp = ShiftT02Kv2,
        SoilTau3knp = ShiftT03Kv2,
        SoilTau5knp = ShiftT05Kv2,
        SoilC2hnp = ShiftCKv2,
        SoilF2hnp = ShiftFiKv2,
        SoilTgf2hnp = ShiftTanFiKv2,
        SoilTau025knw = ShiftT0025Kv3,
        SoilTau05knw = ShiftT005Kv3,
        SoilTau075knw = ShiftT0075Kv3,
        SoilTau1knw = ShiftT01Kv3,
        SoilTau125knw = ShiftT0125Kv3,
        SoilTau15knw = ShiftT015Kv3,
        SoilTau2knw = ShiftT02Kv3,
        SoilTau3knw = ShiftT03Kv3,
        SoilTau5knw = ShiftT05Kv3,
        SoilC2hnw = ShiftCKv3,
        SoilF2hnw = ShiftFiKv3,
        SoilTgf2hnw = ShiftTanFiKv3,
        SoilTau025z = ShiftT0025Kzv1,
        SoilTau05z = ShiftT005Kzv1,
        SoilTau075z = ShiftT0075Kzv1,
        SoilTau1z = ShiftT01Kzv1,
        SoilTau125z = ShiftT0125Kzv1,
        SoilTau15z = ShiftT015Kzv1,
        SoilTau2z = ShiftT02Kzv1,
        SoilTau3z = ShiftT03Kzv1,
        SoilTau5z = ShiftT05Kzv1,
        SoilC3hn_2 = ShiftCKzv1,
        SoilF3hn_2 = ShiftFiKzv1,
        SoilTgf3hn = ShiftTanFiKzv1,
        SoilTau025zp = ShiftT0025Kzv2,
        SoilTau05zp = ShiftT005Kzv2,
        SoilTau075zp = ShiftT0075Kzv2,
        SoilTau1zp = ShiftT01Kzv2,
        SoilTau125zp = ShiftT0125Kzv2,
        SoilTau15zp = ShiftT015Kzv2,
        SoilTau2zp = ShiftT02Kzv2,
        SoilTau3zp = ShiftT03Kzv2,
        SoilTau5zp = ShiftT05Kzv2,
        SoilC3hnp = ShiftCKzv2,
        SoilF3hnp = ShiftFiKzv2,
        SoilTgf3hnp = ShiftTanFiKzv2,
        SoilTau025zw = ShiftT0025Kzv3,
        SoilTau05zw = ShiftT005Kzv3,
        SoilTau075zw = ShiftT0075Kzv3,
        SoilTau1zw = ShiftT01Kzv3,
        SoilTau125zw = ShiftT0125Kzv3,
        SoilTau15zw = ShiftT015Kzv3,
        SoilTau2zw = ShiftT02Kzv3,
        SoilTau3zw = ShiftT03Kzv3,
        SoilTau5zw = ShiftT05Kzv3,
        SoilC3hnw = ShiftCKzv3,
        SoilF3hnw = ShiftFiKzv3,
        SoilTgf3hnw = ShiftTanFiKzv3,
        SoilTau025nn = ShiftT0025Np1,
        SoilTau05nn = ShiftT005Np1,
        SoilTau075nn = ShiftT0075Np1,
        SoilTau1nn = ShiftT01Np1,
        SoilTau125nn = ShiftT0125Np1,
        SoilTau15nn = ShiftT015Np1,
        SoilTau2nn = ShiftT02Np1,
        SoilTau3nn = ShiftT03Np1,
        SoilTau5nn = ShiftT05Np1,
        SoilC1hn_3 = ShiftCNp1,
        SoilF1hn_3 = ShiftFiNp1,
        SoilTgf1hn_2 = ShiftTanFiNp1,
        SoilTau025np = ShiftT0025Np2,
        SoilTau05np = ShiftT005Np2,
        SoilTau075np = ShiftT0075Np2,
        SoilTau1np = ShiftT01Np2,
        SoilTau125np = ShiftT0125Np2,
        SoilTau15np = ShiftT015Np2,
        SoilTau2np = ShiftT02Np2,
        SoilTau3np = ShiftT03Np2,
        SoilTau5np = ShiftT05Np2,
        SoilC1hnp_2 = ShiftCNp2,
        SoilF1hnp_2 = ShiftFiNp2,
        SoilTgf1hnp_2 = ShiftTanFiNp2,
        SoilTau025nnw = ShiftT0025Np3,
        SoilTau05nnw = ShiftT005Np3,
        SoilTau075nnw = ShiftT0075Np3,
        SoilTau1nnw = ShiftT01Np3,
        SoilTau125nnw = ShiftT0125Np3,
        SoilTau15nnw = ShiftT015Np3,
        SoilTau2nnw = ShiftT02Np3,
        SoilTau3nnw = ShiftT03Np3,
        SoilTau5nnw = ShiftT05Np3,
        SoilC1hnw_2 = ShiftCNp3,
        SoilF1hnw_2 = ShiftFiNp3,
        SoilTgf1hnw_2 = ShiftTanFiNp3,
        SoilTau025nv = ShiftT0025Nv1,
        SoilTau05nv = ShiftT005Nv1,
        SoilTau075nv = ShiftT0075Nv1,
        SoilTau1nv = ShiftT01Nv1,
        SoilTau125nv = ShiftT0125Nv1,
        SoilTau15nv = ShiftT015Nv1,
        SoilTau2nv = ShiftT02Nv1,
        SoilTau3nv = ShiftT03Nv1,
        SoilTau5nv = ShiftT05Nv1,
        SoilC1hn_4 = ShiftCNv1,
        SoilF1hn_4 = ShiftFiNv1,
        SoilTgf1hn_3 = ShiftTanFiNv1,
        SoilTau025nvp = ShiftT0025Nv2,
        SoilTau05nvp = ShiftT005Nv2,
        SoilTau075nvp = ShiftT0075Nv2,
        SoilTau1nvp = ShiftT01Nv2,
        SoilTau125nvp = ShiftT0125Nv2,
        SoilTau15nvp = ShiftT015Nv2,
        SoilTau2nvp = ShiftT02Nv2,
        SoilTau3nvp = ShiftT03Nv2,
        SoilTau5nvp = ShiftT05Nv2,
        SoilC1hnp_3 = ShiftCNv2,
        SoilF1hnp_3 = ShiftFiNv2,
        SoilTgf1hnp_4 = ShiftTanFiNv2,
        SoilTau025nvw = ShiftT0025Nv3,
        SoilTau05nvw = ShiftT005Nv3,
        SoilTau075nvw = ShiftT0075Nv3,
        SoilTau1nvw = ShiftT01Nv3,
        SoilTau125nvw = ShiftT0125Nv3,
        SoilTau15nvw = ShiftT015Nv3,
        SoilTau2nvw = ShiftT02Nv3,
        SoilTau3nvw = ShiftT03Nv3,
        SoilTau5nvw = ShiftT05Nv3,
        SoilC1hnw_3 = ShiftCNv3,
        SoilF1hnw_3 = ShiftFiNv3,
        SoilTgf1hnw_4 = ShiftTanFiNv3,
        SoilTau025nz = ShiftT0025Nzv1,
        SoilTau05nz = ShiftT005Nzv1,
        SoilTau075nz = ShiftT0075Nzv1,
        SoilTau1nz = ShiftT01Nzv1,
        SoilTau125nz = ShiftT0125Nzv1,
        SoilTau15nz = ShiftT015Nzv1,
        SoilTau2nz = ShiftT02Nzv1,
        SoilTau3nz = ShiftT03Nzv1,
        SoilTau5nz = ShiftT05Nzv1,
        SoilC1hn_6 = ShiftCNzv1,
        SoilF1hn_6 = ShiftFiNzv1,
        SoilTgf1hn_5 = ShiftTanFiNzv1,
        SoilTau025nzp = ShiftT0025Nzv2,
        SoilTau05nzp = ShiftT005Nzv2,
        SoilTau075nzp = ShiftT0075Nzv2,
        SoilTau1nzp = ShiftT01Nzv2,
        SoilTau125nzp = ShiftT0125Nzv2,
        SoilTau15nzp = ShiftT015Nzv2,
        SoilTau2nzp = ShiftT02Nzv2,
        SoilTau3nzp = ShiftT03Nzv2,
        SoilTau5nzp = ShiftT05Nzv2,
        SoilC1hnp_4 = ShiftCNzv2,
        SoilF1hnp_4 = ShiftFiNzv2,
        SoilTgf1hnp_6 = ShiftTanFiNzv2,
        SoilTau025nzw = ShiftT0025Nzv3,
        SoilTau05nzw = ShiftT005Nzv3,
        SoilTau075nzw = ShiftT0075Nzv3,
        SoilTau1nzw = ShiftT01Nzv3,
        SoilTau125nzw = ShiftT0125Nzv3,
        SoilTau15nzw = ShiftT015Nzv3,
        SoilTau2nzw = ShiftT02Nzv3,
        SoilTau3nzw = ShiftT03Nzv3,
        SoilTau5nzw = ShiftT05Nzv3,
        SoilC1hnw_5 = ShiftCNzv3,
        SoilF1hnw_5 = ShiftFiNzv3,
        SoilTgf1hnw_6 = ShiftTanFiNzv3,
        SoilDFnn = FinnDniis,
        SoilDFkd = FikdDniis,
        SoilDCnn = CnnDniis,
        SoilDCkd = CkdDniis,
        ShiftParam1Result = ShiftCandFi,
        ShiftParam2Result = ShiftT,
        ShiftParamsDependency = ShiftAll,
        // The options' parameter catalog (ProbeSoilParamsInfo): the fixed columns and every other
        // quantity the probe grid, its view model and the model name by a member of their own.
        Nomber = Name,
        WellName = HoleName,
        Downhole = InterfaceDepth,
        Type = ProbeType,
        IGE = IgeName,
        SamplingDate = ExtractDate,
        SoilIGEst = St,
        SoilIGEstop = L,
        SoilIGEocr = Ocr,
        SoilIGEFL = Fl,
        SoilIGEGenesis = GeneticIndex,
        SoilIGEAge = GeologicAge,
        SoilPhysW = W,
        SoilNaturalW = WExp,
        SoilNaturalWw = WLess2,
        SoilNaturalWl = WMore2,
        SoilWl = Wl,
        SoilWp = Wp,
        SoilWh = Wh,
        SoilPhysIp = Ip,
        SoilIl = Il,
        SoilNaturalIl2 = IlLess2,
        SoilCb = Cb,
        SoilCbn = CbBroken,
        SoilPhysRo = P,
        SoilRos = Ps,
        SoilRod = Pd,
        SoilPorosity = N,
        SoilE = E,
        SoilWsat = Wsat,
        SoilIlsat = Ilsat,
        SoilRosat = Psat,
        SoilSr = Sr,
        SoilRodmax = MaxDensityDrySoil,
        SoilWopt = OptimalWet,
        SoilRodmax10 = MaxDensityDrySoilWithLargeParticles,
        SoilWopt10 = OptimalWetWithLargeParticles,
        SoilWsw = Wsw,
        SoilPsw = Psw,
        SoilViv = Esw,
        SoilWm = WmFrozen,
        SoilWtot = WtotFrozen,
        SoilWw = WwFrozen,
        SoilRom = PmFrozen,
        SoilRof = PFrozen,
        SoilWi = WiFrozen,
        SoilWic = WicFrozen,
        SoilRodf = PdFrozen,
        SoilItot = ItotFrozen,
        SoilIi = IiFrozen,
        SoilIic = IicFrozen,
        SoilEf = EFrozen,
        SoilSrf = SrFrozen,
        SoilCps = CpsFrozen,
        SoilRoth = PThawFrozen,
        SoilRodth = PdThawFrozen,
        SoilNth = NFrozen,
        SoilEth = EThawFrozen,
        SoilSrth = SrThawFrozen,
        SoilT = T,
        SoilTbf = TbFrozen,
        SoilCf = Cf,
        SoilCth = Cth,
        SoilLf = LambdaF,
        SoilLth = LambdaTh,
        SoilLv = Lv,
        SoilRafm = FreezingSmRaf,
        SoilRafb = FreezingScRaf,
        SoilRsh = FreezingSsRaf,
        SoilFc = Ceq,
        SoilIr = Ir,
        SoilDas = Das,
        SoilDp = Ddp,
        SoilGumus = Humus,
        SoilJ = J,
        SoilPsl05 = CompressPSigPr,
        SoilPsl = CompressPsl,
        SoilViu = CompressSigPr,
        SoilEk = CompressEk,
        SoilEkw = CompressEkW,
        SoilMk = CompressEkMk,
        SoilMkw = CompressEkMkW,
        SoilOek = CompressEpovt,
        SoilOekw = CompressEpovtW,
        SoilOmk = CompressEpovtMk,
        SoilOmkw = CompressEpovtMkW,
        SoilEy = CompressEupr,
        SoilEyw = CompressEuprW,
        SoilEp1p2 = CompressCpModule,
        SoilEfrozen = CompressFrozenEf,
        SoilCvt = ConsolSqrtTimeCnu,
        SoilCve = ConsolLgCnu,
        SoilCa = ConsolLgCalpha,
        SoilA = Ath,
        SoilM = M,
        SoilWpu = ShrinkWp,
        SoilDdelta = ShrinkDd,
        SoilHdelta = ShrinkDh,
        SoilVdelta = ShrinkDv,
        SoilFhimk = Efh,
        SoilChemPH = Ph,
        SoilChemK = K,
        SoilChemNak = Na,
        SoilChemNa = NaKSum,
        SoilChemCa = Ca2,
        SoilChemMg = Mg2,
        SoilChemFe = Fe,
        SoilChemKat = KatSum,
        SoilChemCo3 = Co32,
        SoilChemHCO3 = Hco3,
        SoilChemSO4 = So42,
        SoilChemCl = Cl,
        SoilChemNO3 = No3,
        SoilChemAni = AnSum,
        SoilChemInon = IonSum,
        SoilCos = DryResidueCalced,
        SoilCosf = DryResidue,
        SoilDsal = DegreeSalinity,
        Soildgyp = DegreeGypsum,
        SoilGyps = Gypsum,
        SoilReo = ElResistance,
        SoilImk = CurrDesity,
        SoilRafs = R,
        SoilRafw = Rw,
        SoilCrs = Rc,
        SoilCrw = RcW,
        SoilSof = Ksof,
        SoilSofcaco3 = CaCo3,
        SoilSofcamgco3 = CaMgCo32,
        SoilTab1 = LimeDolomiteType,
        SoilKwr = Kwr,
        SoilQsr = Qsr,
        SoilCaCO3 = HCl,
        SoilGa0 = GaMore200,
        SoilGa1 = Ga100To200,
        SoilGa2 = Ga60To100,
        SoilGa3 = Ga40To60,
        SoilGa4 = Ga20To40,
        SoilGa5 = Ga10To20,
        SoilGa6 = Ga5To10,
        SoilGa7 = Ga2To5,
        SoilGa8 = Ga1To2,
        SoilGa9 = Ga05To1,
        SoilGa10 = Ga025To05,
        SoilGa11 = Ga01To025,
        SoilGa12 = Ga005To01,
        SoilGa13 = Ga001To005,
        SoilGa14 = GaLess001,
        SoilGa15 = GaLess0005,
        SoilGa16 = GaLess0002,
        SoilGa17 = GaLess0001,
        SoilGa18 = GaSum,
        SoilGa19 = GaCu,
        SoilGa20 = ShellQuantity,
        SoilGa21 = Pmin,
        SoilGa22 = Pmax,
        SoilGa23 = PdMin,
        SoilGa24 = PdMax,
        SoilGa25 = Emin,
        SoilGa26 = Emax,
        SoilGa27 = Id,
        SoilGa28 = Kfr,
        SoilGa29 = Kf,
        SoilGa30 = KfMin,
        SoilGa31 = KfMax,
        SoilGa32 = Kwrt,
        SoilGa33 = Ad,
        SoilGa34 = Aw,
        SoilWadm0 = Wadm100,
        SoilWadm1 = Wadm098,
        SoilWadm2 = Wadm096,
        SoilWadm3 = Wadm095,
        SoilWadm4 = Wadm093,
        SoilWadm5 = Wadm090,
        SoilDP1 = P1,
        SoilDP2 = P2,
        SoilDK1 = K1,
        SoilDK2 = K2,
        SoilDKf = Kfi,
        SoilDKl = Kl,
        SoilDKe = Ke,
        SoilDKro = Kp,
        SoilDMt = Mt,
        SoilDFn1 = Fin1,
        SoilDFn2 = Fin2,
        SoilDCn1 = Cn1,
        SoilDCn2 = Cn2,
        SoilDE = Edal,
        SoilGS2 = Classification,
        SoilCP = SpClassification,
        // The probe grid's and view model's names of the DalNIIS φ and the free swelling, and the
        // dolomite content the rocky soil view model reports.
        FiN1 = Fin1,
        FiN2 = Fin2,
        Eswo = Esw,
        CaMgCO32 = CaMgCo32,
        // The relations manager's names of the frozen-state and thermal values and of the peat
        // degree J that the frozen Ww reads (worked out from what each refreshes and what the
        // probe computes each from). Its range walk Ip_WH..T_ces covers WmFrozen..Lv.
        Ip_WH = WmFrozen,
        Ir_f = WtotFrozen,
        Wca = WwFrozen,
        W_f = PFrozen,
        Temperature_ThTer = WiFrozen,
        Sigma_f = WicFrozen,
        Sigma_ThTer = J,
        Mu = PdFrozen,
        B = ItotFrozen,
        Sr2f = IiFrozen,
        Rsoil = IicFrozen,
        PoreRatio_f = EFrozen,
        Sr_f = SrFrozen,
        W_ces = CpsFrozen,
        Wot = TbFrozen,
        Wsc = Cf,
        Wts = Cth,
        T_thprv = LambdaF,
        T_thter = LambdaTh,
        T_ces = Lv,
        // The W experiment reports its change under this name (SoilProbeVM); the relations
        // manager takes it as W.
        Wwet = W,
        // The default parameter groups' names (SoilParamGroups, IgeParamsGroups): ρs of the mineral
        // particles, water content, density, skeleton (dry) density, the soil's name, porosity,
        // water-soluble salts (salinity), the sampling depth and the void ratio.
        Miner = Ps,
        H2o = W,
        Ro = P,
        Rosk = Pd,
        Grunt = Classification,
        Por = N,
        Vodorastvg = DegreeSalinity,
        Depth = InterfaceDepth,
        Ee = E,
        // The IGE statistics row's names of its text properties (IgeStatisticsRowVM: PSigPrComprBind
        // shows PsigPrCompr, PslComprBind Psl, PdmaxBind PdMax, HclBind HCl).
        PSigPrCompr = CompressPSigPr,
        PslCompr = CompressPsl,
        Pdmax = PdMax,
        Hcl = HCl,
        // The relations manager's names of the values that follow an edit, as the probe computes
        // each (SoilProbe) and the refresh switch (ParamsWorkHelper.UpdateParam) raises it: W, Il,
        // ρd, e, Wsat, Sr, n, the ρ tests' report, the swelling results, the hygroscopic W, organic
        // content and W < 2 mm tests' reports, Il < 2 mm, and the DalNIIS chain (P1, P2, Mt, K1,
        // K2, Kfi, Kl, Ke, Kp, φ and c of both ranges, the four DalNIIS results, E) with the Kfr
        // test's report.
        W_WL = W,
        Rd = Il,
        Kd = Pd,
        Ia = E,
        PoreRatio = Wsat,
        Sr1 = Sr,
        Sr2 = N,
        Temperature = Pr,
        EswId = Esw,
        WswId = Wsw,
        PswId = Psw,
        Ws = Wh,
        IrEr = Ir,
        W95 = IlLess2,
        W05Frozen = W05,
        Zs_1 = PdMin,
        Zs_2 = PdMax,
        Zs_cd = Mt,
        Eps_zp = K1,
        Eps_zs = Kwrt,
        Zp_cp = Kf,
        Ro_zd = Kl,
        Zs_cp_raw = Ke,
        U = KpkRk,
        Vs = R,
        Ss = Rw,
        Zp_cp_raw = FiN1,
        Zs = FiN2,
        Bp_off = FiNNdDniis,
        Bp_cp = FiKdDniis,
        Bs_off = CNnDniis,
        Bs_cp = CKdDniis,
        Zs_cp = TriaxE,
        Sigma = Kfr,
        // The reports' names of the physical, water, filtration, rock and organic values, read where
        // the layer statistics and the probes grid key each value.
        AD = Ad,
        AW = Aw,
        AdLo = Ad,
        AwLo = Aw,
        CACO3 = CaCo3,
        CEQ = Ceq,
        CoeffSaturation = Sr,
        DAS = Das,
        DDP = Ddp,
        DSAL = Dsal,
        DensityDry = Pd,
        DensityDrySoilHi = MaxDensityDrySoil,
        DensityParticles = Ps,
        DensityWetLoWopt = OptimalWet,
        FiltrationCoef = Kf,
        HUMUS = Humus,
        ILSAT = Ilsat,
        IL_LESS2 = IlLess2,
        IP = Ip,
        IR = Ir,
        IndexRock = Ir,
        KF = Kf,
        KFR = Kfr,
        KSOF = Ksof,
        KWR = Kwr,
        KWRT = Kwrt,
        KfrTestB = Kfr,
        LiquidLimit = Wl,
        LiquidityIndexL2 = IlLess2,
        MAX_DENSITY_DRY_SOIL = MaxDensityDrySoil,
        MacroPorosity = Kwrt,
        Moist = W,
        OPTIMAL_WET = OptimalWet,
        PD = Pd,
        PMAX = PmaxParam,
        PMIN = PminParam,
        PS = Ps,
        PSAT = Psat,
        PlasticLimit = Wp,
        PressReserveHi = PmaxParam,
        PressReserveLo = PminParam,
        RC = Rc,
        RCW = RcW,
        SR = Sr,
        WADM090 = Wadm090,
        WADM093 = Wadm093,
        WADM095 = Wadm095,
        WADM096 = Wadm096,
        WADM098 = Wadm098,
        WADM100 = Wadm100,
        WSAT = Wsat,
        W_LESS2 = PsSigNyLess2,
        W_MORE2 = PsSigNyMore2,
        // The reports' names of the grain-size fractions and Cu, read where the layer statistics and
        // the probes grid key each fraction.
        DIA001_005 = Gw0010N,
        DIA005_01 = Gw0050N,
        DIA01_025 = Gw0101N,
        DIA025_05 = Gw0251N,
        DIA05_1 = Gw0510N,
        DIA1_2 = Gw210N,
        DIA2_5 = Gw2520N,
        DIA5_10 = Gw51020N,
        DIA10_20 = Gw1020N,
        DIA20_40 = Gw2040N,
        DIA40_60 = Gw4060N,
        DIA10_60 = Gw1060N,
        DIA60_100 = Gw60100N,
        DIA100_200 = Gw100N,
        DIA_more200 = Gw200N,
        DIA01 = Gw050N,
        DIA2_10 = Gw21020N,
        DIA010 = DiameterMore10,
        DIA0005 = DiameterLess0005,
        DIA05 = DiameterLess005,
        DIA05_2 = Gw510N,
        DIA2 = Gw22N,
        DiameterMore200 = Gw200N,
        DiameterFrom100To200 = Gw100N,
        DiameterFrom60To100 = Gw60100N,
        DiameterFrom40To60 = Gw4060N,
        DiameterFrom20To40 = Gw2040N,
        DiameterFrom10To60 = Gw1060N,
        DiameterFrom10To20 = Gw1020N,
        DiameterMore60 = GwMore60N,
        DiameterFrom5To10 = Gw51020N,
        DiameterFrom2To10 = Gw21020N,
        DiameterFrom2To5 = Gw2520N,
        DiameterFrom1To2 = Gw210N,
        DiameterFrom05To1 = Gw0510N,
        DiameterFrom025To05 = Gw0251N,
        DiameterFrom01To025 = Gw0101N,
        DiameterLess01 = Gw050N,
        DiameterFrom005To01 = Gw0050N,
        DiameterFrom001To005 = Gw0010N,
        DiameterLess001 = Gw0101N2,
        DiameterFrom0005To001 = Gw0050N2,
        DiameterLess0001 = Gw0001N7,
        DiameterFrom0001To0005 = Gw0001N5,
        DiameterFrom0001To0002 = Gw0001N3,
        DiameterFrom0002To0005 = Gw00020002N,
        GACU = GaCu,
        // The reports' names of the compression and swelling results, read where the layer statistics
        // and the probes grid key each result.
        PSIG_PR = PsigmaPr,
        PSL = Psl,
        SIG_PR = SigPr,
        ESW = Esw,
        EK = Ek,
        EKW = EkW,
        EKMK = EkMk,
        EKMKW = EkMkW,
        Comp = Ek,
        CompMkSigZ = EkMk,
        CompSigPr = SigPr,
        PsigPr = PsigmaPr,
        // The reports' names of the shear results (c, φ and tg φ of each test's first, second and third
        // curve), read where the layer statistics and the probes grid key each result.
        FiKp1 = ShiftMaxFiKp,
        FiKp2 = ShiftPeekFiKp,
        TanFiKp2 = ShiftPeekTanFiKP,
        CKp3 = ShiftResidualCKp,
        FiKp3 = ShiftResidualFiKp,
        TanFiKp3 = ShiftResidualTanFiKP,
        Angle1Kp = ShiftMaxFiKp,
        Coef1Kp = ShiftMaxCKp,
        Cd_Kp_Fn = ShiftMaxTanFiKP,
        Fi1_Kp_Fn = ShiftMaxFiKp,
        Cd1_Kp_Fn = ShiftMaxCKp,
        Angle1Kv = ShiftMaxFiKv,
        Coef1Kv = ShiftMaxCKv,
        Cd_Kv_Fn = ShiftMaxTanFiKV,
        Fi1_Kv_Fn = ShiftMaxFiKv,
        Cd1_Kv_Fn = ShiftMaxCKv,
        CKzv1 = ShiftMaxCKzv,
        FiKzv1 = ShiftMaxFiKzv,
        TanFiKzv1 = ShiftMaxTanFiKZV,
        CKzv2 = ShiftPeekCKzv,
        FiKzv2 = ShiftPeekFiKzv,
        TanFiKzv2 = ShiftPeekTanFiKZV,
        CKzv3 = ShiftResidualCKzv,
        FiKzv3 = ShiftResidualFiKzv,
        TanFiKzv3 = ShiftResidualTanFiKZV,
        Angle1Kzv = ShiftMaxFiKzv,
        Coef1Kzv = ShiftMaxCKzv,
        Cd_Kzv_Fn = ShiftMaxTanFiKZV,
        Fi1_Kzv_Fn = ShiftMaxFiKzv,
        Cd1_Kzv_Fn = ShiftMaxCKzv,
        Angle1Np = ShiftMaxFiNp,
        Coef1Np = ShiftMaxCNp,
        Cd_Np_Fn = ShiftMaxTanFiNP,
        Fi1_Np_Fn = ShiftMaxFiNp,
        Cd1_Np_Fn = ShiftMaxCNp,
        CNv1 = ShiftMaxCNv,
        FiNv1 = ShiftMaxFiNv,
        TanFiNv1 = ShiftMaxTanFiNV,
        CNv2 = ShiftPeekCNv,
        FiNv2 = ShiftPeekFiNv,
        TanFiNv2 = ShiftPeekTanFiNV,
        CNv3 = ShiftResidualCNv,
        FiNv3 = ShiftResidualFiNv,
        TanFiNv3 = ShiftResidualTanFiNV,
        Angle1Nv = ShiftMaxFiNv,
        Coef1Nv = ShiftMaxCNv,
        Cd_Nv_Fn = ShiftMaxTanFiNV,
        Fi1_Nv_Fn = ShiftMaxFiNv,
        Cd1_Nv_Fn = ShiftMaxCNv,
        CNzv1 = ShiftMaxCNzv,
        FiNzv1 = ShiftMaxFiNzv,
        TanFiNzv1 = ShiftMaxTanFiNZV,
        CNzv2 = ShiftPeekCNzv,
        FiNzv2 = ShiftPeekFiNzv,
        TanFiNzv2 = ShiftPeekTanFiNZV,
        CNzv3 = ShiftResidualCNzv,
        FiNzv3 = ShiftResidualFiNzv,
        TanFiNzv3 = ShiftResidualTanFiNZV,
        Angle1Nzv = ShiftMaxFiNzv,
        Coef1Nzv = ShiftMaxCNzv,
        Cd_Nzv_Fn = ShiftMaxTanFiNZV,
        Fi1_Nzv_Fn = ShiftMaxFiNzv,
        Cd1_Nzv_Fn = ShiftMaxCNzv,
        Cd2_Kp_Fn = ShiftPeekCKp,
        CpoKv1 = ShiftMaxCKv,
        CpoKv2 = ShiftPeekCKv,
        CpoKv3 = ShiftResidualCKv,
        CpoKzv1 = ShiftMaxCKzv,
        Cкзв1кпа = ShiftMaxCKzv,
        Cкзв2 = ShiftPeekCKzv,
        Cкзв3 = ShiftResidualCKzv,
        Cзв1 = ShiftMaxCNv,
        Cзв2 = ShiftPeekCNv,
        Cзв3 = ShiftResidualCNv,
        Cзнв1 = ShiftMaxCNzv,
        Cзнв2 = ShiftPeekCNzv,
        Cзнв3 = ShiftResidualCNzv,
        Сф1 = ShiftMaxCNp,
        Сф2 = ShiftPeekCNp,
        Сф3 = ShiftResidualCNp,
        ТgФiзв1 = ShiftMaxTanFiNV,
        ТgФiзв2 = ShiftPeekTanFiNV,
        ТgФiзв3 = ShiftResidualTanFiNV,
        ТgФiзнв1 = ShiftMaxTanFiNZV,
        ТgФiзнв2 = ShiftPeekTanFiNZV,
        ТgФiзнв3 = ShiftResidualTanFiNZV,
        ТgФiкзв1 = ShiftMaxTanFiKZV,
        ТgФiкзв2 = ShiftPeekTanFiKZV,
        ТgФiкзв3 = ShiftResidualTanFiKZV,
        ТgФiф1 = ShiftMaxTanFiNP,
        ТgФiф2 = ShiftPeekTanFiNP,
        ТgФiф3 = ShiftResidualTanFiNP,
        Фiзв1Град = ShiftMaxFiNv,
        Фiзв2Град = ShiftPeekFiNv,
        Фiзв3Град = ShiftResidualFiNv,
        Фiзнв1Град = ShiftMaxFiNzv,
        Фiзнв2Град = ShiftPeekFiNzv,
        Фiзнв3Град = ShiftResidualFiNzv,
        Фiкзв1Град = ShiftMaxFiKzv,
        Фiф1Град = ShiftMaxFiNp,
        Фiф2Град = ShiftPeekFiNp,
        Фiф3Град = ShiftResidualFiNp,
        // The reports' names of the frozen and thawed soil values, salt frost heave and the frozen
        // compression modulus, read where the layer statistics and the probes grid key each value.
        Tb = TbFrozen,
        PThaw = PThawFrozen,
        PdThaw = PdThawFrozen,
        EThaw = EThawFrozen,
        SrThaw = SrThawFrozen,
        Lambda_F = LambdaF,
        LAMBDAF = LambdaF,
        Lambda_Th = LambdaTh,
        LAMBDATH = LambdaTh,
        CTH = Cth,
        ATH = Ath,
        Raf_FiSmD_T = FreezingSmRaf,
        Raf_FiScD_T = FreezingScRaf,
        Raf_FiSsD_T = FreezingSsRaf,
        EF_bTxtThwTmp = CompressFrozenEf,
        // The reports' names of the DalNIIS results, read where the layer statistics and the probes
        // grid key each result.
        P1_Snd_Exp_Vl = P1,
        P2_Vr = P2,
        MT = Mt,
        KL = Kl,
        KP = Kp,
        CN1 = Cn1,
        EdAl = Edal,
        Ckd = CkdDniis,
        Fikd = FikdDniis,
        Cnn = CnnDniis,
        Finn = FinnDniis,
        CkdDNIIS = CkdDniis,
        CknDNIIS = CnnDniis,
        CpoB2 = Cn2,
        FikdDNIIS = FikdDniis,
        FinDNIIS = FinnDniis
    }
}
