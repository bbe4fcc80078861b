/*
 * Builds the column catalogue for the Ige table. Each Ige parameter is registered once with its
 * display name, an optional subscript and superscript, a description, a default column width and a
 * read-only flag. Eleven soil-probe columns are mixed in by reusing the entries already defined in
 * ParamsInfoHolder.SoilParams. One constructor pass fills two dictionaries: AllParams, keyed by
 * holder objects, for code that walks every column, and _params, keyed by the enum, for
 * GetParamInfo. The soil entries come from ParamsInfoHolder.SoilParams, so that instance must
 * exist before this constructor runs.
 */
using Common.Data;
using Options.UI.ParamsGroups;
using System.Collections.Generic;

namespace Options.UI.ParamsInfo
{
    public class IgeParamsInfo : IParamsManager<IgeParams>
    {
        /// <summary>
        /// Default width used when AddParam gets no collWidth. The two larger constants serve wider
        /// columns, and a few columns pass literal widths of 100, 250 or 300.
        /// </summary>
        private const double MainColsWidth = 45D;
        private const double BigerColsWidth = 60D;
        private const double BiggestColsWidth = 80D;

        /// <summary>
        /// Holds only the Ige entries, so GetParamInfo never returns the soil-probe columns, which
        /// live only in AllParams.
        /// </summary>
        private readonly Dictionary<IgeParams, ParamInfo> _params;

        public const int LastFixedColumnPos = 0;

        /// <summary>
        /// Registers one Ige column in both dictionaries with the same ParamInfo instance. Columns
        /// default to read-only and MainColsWidth, so AddParam(IgeParams.Wcr, "Wcr", ...) yields a
        /// read-only column 45 wide. The fourth and fifth strings become the subscript and
        /// superscript, for example "cp" under "d" for the mean particle diameter. Registering the
        /// same IgeParams twice makes _params.Add throw ArgumentException.
        /// </summary>
        private void AddParam(IgeParams param, string name, string description, string nameSubscript = null, string nameSuperscript = null,
                             double? collWidth = null, bool isReadOnly = true)
        {
            var p = new ParamInfo(name, nameSubscript, nameSuperscript, description, collWidth ?? MainColsWidth, isReadOnly);
            AllParams.Add(new IgeParamHolder(param, this), p);
            _params.Add(param, p);
        }

        /// <summary>
        /// Wraps the parameter in SoilProbeParamHolder and shares the ParamInfo already built by
        /// ParamsInfoHolder.SoilParams, so the name, width and flags come from there and nothing is
        /// added to _params.
        /// </summary>
        private void AddParam(SoilProbeParams param)
        {
            AllParams.Add(new SoilProbeParamHolder(param), ParamsInfoHolder.SoilParams.GetParamInfo(param));
        }

        /// <summary>
        /// True only for an IgeParamHolder whose parameter is IndexNumber; soil-probe holders and
        /// every other Ige column give false.
        /// </summary>
        public static bool IsParamFixed(IParamHolder holder) => holder is IgeParamHolder p && p.Param == IgeParams.IndexNumber;

        public IgeParamsInfo()
        {
            // Both dictionaries must exist before the first AddParam call, which writes to each of
            // them.
            AllParams = [];
            _params = [];

            // 0
            AddParam(IgeParams.Number, "Порядок", "Порядок следования ИГЭ в легенде и отчетных ведомостях", collWidth: BigerColsWidth, isReadOnly: false);
            // Together with Number above and IsometryStyle below, this is one of three Ige columns
            // registered with isReadOnly: false; every other Ige column stays read-only.
            AddParam(IgeParams.IndexNumber, "Номер", "Номер ИГЭ", collWidth: BigerColsWidth, isReadOnly: false);
            AddParam(IgeParams.GesnNumber, "Номер по ГЭСН", "Распределение грунтов на группы в зависимости от трудности разработки ГЭСН 2001-01", collWidth: 100D);
            AddParam(IgeParams.GeologicalAge, "Возраст", "Геологический возраст грунта", collWidth: BigerColsWidth);
            AddParam(IgeParams.GeneticIndex, "Генезис", "Генетический индекс грунта", collWidth: BigerColsWidth);
            AddParam(IgeParams.IsometryStyle, "Стиль ИГЭ", "Название стиля ИГЭ для проектов модуля Инженерная геология (GeoDraw)", collWidth: BiggestColsWidth, isReadOnly: false);
            AddParam(IgeParams.ClassName, "Классификация", "Классификация грунта по ИГЭ", collWidth: 300D);
            AddParam(IgeParams.ClassificationSP, "Классификация СП", "Классификация СП 86.13330.2014, СП 104-34-96", collWidth: 250D);
            // 8
            AddParam(SoilProbeParams.Ip);
            AddParam(SoilProbeParams.Il);
            AddParam(SoilProbeParams.E);
            AddParam(SoilProbeParams.C);
            AddParam(SoilProbeParams.Fi);
            AddParam(SoilProbeParams.P);
            AddParam(SoilProbeParams.Ps);
            AddParam(SoilProbeParams.N);
            AddParam(SoilProbeParams.Sr);
            AddParam(SoilProbeParams.W);
            AddParam(SoilProbeParams.WaterCut);
            // 19
            AddParam(IgeParams.Wcr, "Wcr", "Критическая влажность, ниже значения которой прекращается перераспределение влаги в промерзающем грунте, д.е.");
            AddParam(IgeParams.Mo, "Mo", "Cумма абсолютных значений среднемесячных отрицательных температур за зиму");
            AddParam(IgeParams.Rodst, "ρd/1.5", "Плотность сухого грунта деленная на 1.5, г/см3");
            // Rf is registered twice, here as a fraction and next as the same parameter times 100,
            // shown in percent.
            AddParam(IgeParams.cR, "Rf", "Параметр морозоопасности, д.е.");
            AddParam(IgeParams.бRX100, "Rf*100", "Параметр морозоопасности, %");
            // 24
            AddParam(IgeParams.K, "K", "Коэффициент дисперсности, см²");
            AddParam(IgeParams.cp_d, "d", "Средний диаметр частиц, см", "cp");
            AddParam(IgeParams.cp_D, "D", "Показатель дисперсности");
            AddParam(IgeParams.Puchinistost, "Пучинистость", "Описание морозной пучинистости", collWidth: 100D);
            // 28
            AddParam(IgeParams.SamplesCount, "К-во проб", "Количество проб принадлежащих текущему ИГЭ", collWidth: BigerColsWidth);
            AddParam(IgeParams.BoreholesCountOfLayers, "К-во скважин", "Количество скважин в слоях которых встречается текущее ИГЭ");
            AddParam(IgeParams.BoreholesNamesOfLayers, "Имена скважин", "Имена скважин в слоях которых встречается текущее ИГЭ");
            AddParam(IgeParams.LayersTopMin, "Кровля мин.", "Минимальная глубина кровли среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersTopMax, "Кровля макс.", "Максимальная глубина кровли среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersSoleMin, "Подошва мин.", "Минимальная глубина подошвы среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersSoleMax, "Подошва макс.", "Максимальная глубина подошвы среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersAltTopMin, "Отм. кровли мин.", "Минимальная отметка кровли среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersAltTopMax, "Отм. кровли макс.", "Максимальная отметка кровли среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersAltSoleMin, "Отм. подошвы мин.", "Минимальная отметка подошвы среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersAltSoleMax, "Отм. подошвы макс.", "Максимальная отметка подошвы среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersPowerMin, "Мощность мин.", "Минимальная мощность среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersPowerMax, "Мощность макс.", "Максимальная мощность среди слоев с текущим ИГЭ, м");
            AddParam(IgeParams.LayersPowerAvg, "Мощность ср.", "Средняя мощность среди слоев с текущим ИГЭ, м");
            #region Охлаждение

            // From here on most entries pass a subscript as the fourth string, so several columns
            // share a name such as t or T and are told apart only by it, for example t with
            // subscript 1 versus 2.
            AddParam(IgeParams.T1, "t", "Время, ч", "1");
            AddParam(IgeParams.t2, "t", "Время, ч", "2");
            AddParam(IgeParams.ty, "t", "Продолжительность года, ч", "y");
            AddParam(IgeParams.Tcp_f_m, "T", "Средняя по многолетним данным температура воздуха за период отрицательных температур, °C", "f,m");
            AddParam(IgeParams.t_f_m, "t", "Продолжительность периода с отрицательными температурами, ч", "f,m");
            AddParam(IgeParams.Tcp_th_m, "T", "Средняя по многолетним данным температура воздуха за период положительных температур, °C", "th,m");
            AddParam(IgeParams.t_th_m, "t", "Продолжительность периода с положительными температурами, ч", "th,m");
            AddParam(IgeParams.Trp_th_c, "T", "Расчетная температура поверхности грунта в летний период, °C", "th,c");
            AddParam(IgeParams.trp_th_c, "t", "Расчетный период положительных температур, ч", "th,c");
            AddParam(IgeParams.dn_th_n, "d", "Нормативная глубина сезонного оттаивания (по карте), м", "th,n");
            AddParam(IgeParams.H_s, "d", "Среднезимняя высота снегового покрова, м", "s");
            AddParam(IgeParams.p_s, "ρ", "Среднезимняя плотность снегового покрова, т/м³", "s");
            AddParam(IgeParams.m_d, "m", "Пересчетный множитель, м²*Вт/(т*°C)", "d");
            AddParam(IgeParams.acp_s, "λ", "Среднезимняя теплопроводность снегового покрова, Вт/м²*°C", "s");
            AddParam(IgeParams.R_s, "R", "Термическое сопротивление снегового покрова, м²*°C/Вт", "s");
            AddParam(IgeParams.Trp_bf, "T", "Температура начала замерзания грунта, °C", "bf");
            AddParam(IgeParams.Tcp_0, "T", "Расчетная среднегодовая температура многолетнемерзлого грунта, °C", "0");
            // The name is the mathematical italic 𝑻 character, not ASCII T, and has no subscript.
            AddParam(IgeParams.T, "𝑻", "Средняя температура грунта, °C");
            AddParam(IgeParams.k_m, "k", "Коэффициент для расчета Q", "m");
            AddParam(IgeParams.lambda_f, "λ", "Коэффициент теплопроводности мерзлого грунта, Вт/м°C", "f");
            AddParam(IgeParams.lambda_th, "λ", "Коэффициент теплопроводности талого грунта, Вт/м°C", "th");
            AddParam(IgeParams.Cv_f, "C", "Объемная теплоемкость мерзлого грунта, Дж/м³°C", "f");
            AddParam(IgeParams.Cv_th, "C", "Объемная теплоемкость талого грунта, Дж/м³°C", "th");
            AddParam(IgeParams.L_nu, "L", "Теплота таяния (замерзания) грунта, Дж/м³", "ν");
            AddParam(IgeParams.q1, "q", "Значение для расчета глубины сезонного оттаивания", "1");
            AddParam(IgeParams.q2, "q", "Значение для расчета глубины сезонного промерзания", "2");
            AddParam(IgeParams.QOtt, "Q", "Значение для расчета глубины сезонного оттаивания");
            AddParam(IgeParams.df, "d", "Нормативная глубина сезонного промерзания, м", "f");
            AddParam(IgeParams.dth, "d", "Нормативная глубина сезонного оттаивания, м", "th");
            #endregion
        }

        /// <summary>
        /// Keyed by holder objects rather than an enum, so Ige and soil-probe columns share one
        /// dictionary; IgeParamHolder entries also carry a reference back to this instance.
        /// </summary>
        public Dictionary<IParamHolder, ParamInfo> AllParams { get; private set; }

        /// <summary>
        /// Returns null for an Ige parameter that was never registered, because TryGetValue leaves
        /// value at its default; callers must handle that.
        /// </summary>
        public ParamInfo GetParamInfo(IgeParams param)
        {
            _params.TryGetValue(param, out var value);

            return value;
        }
    }
}
