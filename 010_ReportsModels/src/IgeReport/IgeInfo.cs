using Common.Data;
using JetBrains.Annotations;

namespace Reports.Models.IgeReport
{
    /// <summary>
    /// Класс для отчета 213
    /// </summary>
    [UsedByReports]
    public partial class IgeInfo
    {
        /// <summary>
        /// Every property reads through "?.", so a null layer makes the row show empty values
        /// instead of throwing. The field is protected, so other parts of this partial class or
        /// derived classes can read the same layer.
        /// </summary>
        protected Sybedor.Iges.Ige _ige;
        /// <summary>
        /// Stays null when the two-argument constructor is used. Each ValidCount* getter then
        /// returns 0, so the report cannot tell "no counter supplied" apart from a counter that
        /// reports zero samples.
        /// </summary>
        private SchemeCount _schemeCount;

        /// <summary>
        /// Кол-во данный для характеристики физико-механических свойств 
        /// грунтов при К значим
        /// </summary>
        public int ValidCountKp
        {
            get 
            {
                // The null check is needed because the counter is optional; without it, rows built
                // with the shorter constructor would throw while the report binds this field.
                if (this._schemeCount == null)
                    return 0;
                return this._schemeCount.ValidCountKp;
            }
        }


        /// <summary>
        /// Кол-во данный для характеристики физико-механических свойств 
        /// грунтов при НЕ значим
        /// </summary>
        public int ValidCountNp 
        {
            get 
            {
                if (this._schemeCount == null)
                    return 0;
                return this._schemeCount.ValidCountNp;
            }
        }

        /// <summary>
        /// Кол-во данный для характеристики свойств грунтов и 
        /// их вариабельности при ко значим
        /// </summary>
        public int ValidCountKv 
        {
            get
            {
                if (this._schemeCount == null)
                    return 0;
                return this._schemeCount.ValidCountKv;
            }
        }

        /// <summary>
        /// Кол-во данный для характеристики свойств грунтов и 
        /// их вариабельности при ко значим засоленных грунтов
        /// </summary>
        public int ValidCountKzv
        {
            get 
            {
                if (this._schemeCount == null)
                    return 0;
                return this._schemeCount.ValidCountKzv;
            }
        }

        /// <summary>
        /// Кол-во данный для характеристики свойств грунтов и 
        /// их вариабельности при ко не значим
        /// </summary>
        public int ValidCountNv
        {
            get
            {
                if (this._schemeCount == null)
                    return 0;
                return this._schemeCount.ValidCountNv;
            }
        }
        /// <summary>
        /// Кол-во данный для характеристики свойств грунтов и 
        /// их вариабельности при ко не значим засоленных грунтов
        /// </summary>
        public int ValidCountNzv 
        {
            get
            {
                if (this._schemeCount == null)
                    return 0;
                return this._schemeCount.ValidCountNzv;
            }
        }
        /// <summary>
        /// Кол-во данный для коэффициентов уравнений компрессионной 
        /// зависимости при коэффициенте значимости
        /// </summary>
        private int ValidCountKd
        {
            // Private and backed by the same null-guard rule as the public counts: 0 when no
            // counter was supplied.
            get 
            {
                if (this._schemeCount == null)
                    return 0;
                return this._schemeCount.ValidCountKd;
            }
        }
        /// <summary>
        /// Кол-во данный для коэффициентов уравнений компрессионной 
        /// зависимости при коэффициенте не значимости
        /// </summary>
        private int ValidCountKn 
        {
            get 
            {
                if (this._schemeCount == null)
                    return 0;
                return this._schemeCount.ValidCountKn;
            }
        }
        /// <summary>
        /// Кол-во данный для коэффициентов уравнений компрессионной 
        /// зависимости не засоленных грунтов
        /// </summary>
        private int ValidCountNn
        {
            get
            {
                if (this._schemeCount == null)
                    return 0;
                return this._schemeCount.ValidCountNn;
            }
        }

        /// <summary>
        /// Chains to the full constructor with no counter, so every sample count on this row reads
        /// 0.
        /// </summary>
        public IgeInfo(Sybedor.Iges.Ige ige, int columnNum) : this(ige, null, columnNum) { }

        /// <summary>
        /// Row without a column number; ColumnNum stays 0 unless the caller sets it.
        /// </summary>
        public IgeInfo(Sybedor.Iges.Ige ige, SchemeCount counter) : this(ige, counter, 0) { }

        /// <summary>
        /// The layer and the counter are stored as given, with no copy and no null check. Later
        /// changes to the layer object show up in the getters, which read it again on every access.
        /// </summary>
        public IgeInfo(Sybedor.Iges.Ige ige, SchemeCount counter, int columnNum)
        {
            this._ige = ige;
            this._schemeCount = counter;
            // ColumnNum is declared outside this file; its value is passed through unchanged.
            this.ColumnNum = columnNum;
        }

        /// <summary>
        /// Имя ИГЭ
        /// </summary>
        public virtual string Ige
        {
            // Virtual, so a derived row can replace the layer name that the report shows; every
            // other property here is non-virtual.
            get { return this._ige?.Name; }
        }

        /// <summary>
        /// Физическая классификация грунтов ИГЭ
        /// </summary>
        public string Classification
        {
            get { return this._ige?.ClassificationString; }
        }

        /// <summary>
        /// Описание ИГЭ
        /// </summary>
        public string Description 
        {
            get { return this._ige?.Description; }
        }

        /// <summary>
        /// Номер ГЭСН
        /// </summary>
        public string NumberGesn 
        {
            get { return this._ige?.NumberGesn; }
        }
        
        /// <summary>
        /// Генетический индекс ИГЭ
        /// </summary>
        public string GeneticIndex 
        {
            // Both GeneticIndex and its string can be absent; either case gives null rather than
            // an exception.
            get { return this._ige?.GeneticIndex?.GeneticIndexesString; } 
        }
        /// <summary>
        /// Геологический возраст ИГЭ
        /// </summary>
        public string GeoAge 
        {
            // Gives null when the layer has no GeoAge object.
            get { return this._ige?.GeoAge?.GeoAgeString; }
        }

        /// <summary>
        /// Расчетное значение условного сопротивления грунта
        /// (графа "показатели свойств связанных грунтов")
        /// </summary>
        public double? CalcedR0 
        {
            // A nullable pass-through: a null layer, or a missing calculated value, reaches the
            // report as null.
            get { return this._ige?.CalcR0; }
        }

        /// <summary>
        /// Расчетное значение условного сопротивления грунта
        /// (графа "показатели свойств трещиноватых
        /// или закарстованных грунтов")
        /// </summary>
        public double? CalcedPressureR 
        {
            get { return this._ige?.CalcPressureR; }
        }

        /// <summary>
        /// Условное сопротивление грунта R0
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? ConditionalR0 
        {
            // Gives null when there is no layer; otherwise the layer's value is passed through
            // unchanged.
            get { return this._ige?.ConditionalR0; }
        }

        /// <summary>
        /// Коэффициент Efh
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? FrostyHeavingEfh
        {
            get
            {
                // Returns the raw coefficient; FrostyHeavingEfhPercent gives the same value times
                // 100.
                return this._ige?.FrostyHeaving?.Efh;
            }
        }

        /// <summary>
        /// Коэффициент Efh в процентах
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? FrostyHeavingEfhPercent
        {
            // Lifted multiplication: if either the layer or FrostyHeaving is null, the result is
            // null rather than 0. With Efh = 0.035 the result is 3.5.
            get { return this._ige?.FrostyHeaving?.Efh * 100; }
        }

        /// <summary>
        /// Термическое сопротивление замерзшего грунта, tb.fr ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? TbfIge 
        {
            // Every SeasonalFreezingThawing property gives null when either the layer or its
            // SeasonalFreezingThawing object is absent.
            get { return this._ige?.SeasonalFreezingThawing?.TbFrozen; }
        }

        /// <summary>
        /// Температура фронта промерзания грунта ИГЭ Tфр
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Tfm 
        {
            // The name differs only by case from tfm below. Report field bindings match names
            // exactly, so renaming either one breaks the other's column binding.
            get { return this._ige?.SeasonalFreezingThawing?.Tfm; }
        }

        /// <summary>
        /// Время, при котором достигается температура tфр ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? tfm 
        {
            // Reads Timefm, not Tfm. The lowercase name is the time and the capitalised name is
            // the temperature.
            get { return this._ige?.SeasonalFreezingThawing?.Timefm; }
        }

        /// <summary>
        /// Скрытая теплота фазового перехода замерзания-таяния грунта ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? CfIge 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Cf; }
        }

        /// <summary>
        /// Коэффициент теплопроводности грунта в замерзшем состоянии ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? LambdaFIge 
        {
            get { return this._ige?.SeasonalFreezingThawing?.LambdaF; }
        }

        /// <summary>
        /// Удельная теплота фазового перехода замерзания-таяния ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Q2 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Q2; }
        }

        /// <summary>
        /// Расчетное значение глубины промерзания ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Df 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Df; }
        }

        /// <summary>
        /// Нормативное значение глубины сезонного промерзания ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Dfn 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Dfn; }
        }

        /// <summary>
        /// Температура грунта на поверхности земли ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? T0 
        {
            get { return this._ige?.SeasonalFreezingThawing?.T0; }
        }

        /// <summary>
        /// Среднегодовая температура расчетного слоя грунта ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MidT 
        {
            get { return this._ige?.SeasonalFreezingThawing?.MidT; }
        }

        /// <summary>
        /// Температура начала оттаивания слоя грунта ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Tthm
        {
            // Paired with tthm below, which holds the time; only the case of the names tells them
            // apart.
            get { return this._ige?.SeasonalFreezingThawing?.Tthm; }
        }

        /// <summary>
        /// Продолжительность прогревания грунта до глубины промерзания ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? tthm
        {
            // Reads Timethm, the counterpart to the temperature in Tthm.
            get { return this._ige?.SeasonalFreezingThawing?.Timethm; }
        }

        /// <summary>
        /// Температура конца оттаивания слоя грунта ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Tthc
        {
            // Paired with tthc below, which reads Timethc.
            get { return this._ige?.SeasonalFreezingThawing?.Tthc; }
        }

        /// <summary>
        /// Продолжительность оттаивания грунта ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? tthc
        {
            // Reads Timethc. The name differs from Tthc only in case.
            get { return this._ige?.SeasonalFreezingThawing?.Timethc; }
        }

        /// <summary>
        /// Продолжительность периода восстановления отрицательной температуры ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? t1 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Time1; }
        }

        /// <summary>
        /// Продолжительность периода оттаивания ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? t2 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Time2; }
        }

        /// <summary>
        /// Время восстановления отрицательной температуры ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? ty 
        {
            get { return this._ige?.SeasonalFreezingThawing?.TimeY; }
        }

        /// <summary>
        /// Расчетное значение глубины сезонного оттаивания ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? ds 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Ds; }
        }

        /// <summary>
        /// Термическое сопротивление грунта слоя сезонного оттаивания ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Ros 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Ros; }
        }

        /// <summary>
        /// Коэффициент теплопроводности грунта в оттаявшем состоянии ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? LambdaS 
        {
            get { return this._ige?.SeasonalFreezingThawing?.LambdaS; }
        }

        /// <summary>
        /// Термическое сопротивление оттаившего грунта ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Rs 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Rs; }
        }

        /// <summary>
        /// Объемная теплоемкость пород в оттаявшем состоянии ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? CthIge 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Cth; }
        }

        /// <summary>
        /// Коэффициент теплопроводности грунта в мерзлом при давлении 200 кПа и
        /// при давлении 10 кПа ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? LambdaThIge 
        {
            get { return this._ige?.SeasonalFreezingThawing?.LambdaTh; }
        }

        /// <summary>
        /// Коэффициент линейного расширения грунта в мерзлом состоянии ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? LvIge 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Lnu; }
        }

        /// <summary>
        /// Безразмерный коэффициент, учитывающий влияние вечномерзлых
        /// грунтов, примыкающих к талику ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Km 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Km; }
        }

        /// <summary>
        /// Нормативное значение глубины сезонного оттаивания ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Dthn 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Dthn; }
        }

        /// <summary>
        /// Удельная теплота фазового перехода оттаивания-замерзания водонасыщенного грунта ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Q1 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Q1; }
        }

        /// <summary>
        /// Удельная теплота фазового перехода оттаивания/замерзания влагонасыщенного грунта ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Q 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Q; }
        }

        /// <summary>
        /// Расчетное значение глубины сезонного оттаивания грунта ИГЭ
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Dth 
        {
            get { return this._ige?.SeasonalFreezingThawing?.Dth; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? NormativeW 
        { 
            // Both indexers are inside the "?." chain, so a null layer short-circuits before
            // Normatives is touched. If Normatives itself is null, that is not guarded and it
            // throws.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.NormativeValue]; } 
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Число определений
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? CountW
        {
            // The count is exposed as double?, in the same form as the statistics, so a count of 5
            // comes back as 5.0.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Count]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// максимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MaxW 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.MaxValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта:
        /// минимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MinW 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.MinValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Среднее
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? AverageW 
        {
            // This reads the MedianValue entry even though the property and its summary call it
            // the average. Every Average* property in this class follows the same rule.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.MedianValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Коэффициент вариации
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? VariationW 
        {
            // Returned raw; VariationWPercent scales the same value by 100, for example 0.12 to
            // 12.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.CoefficientOfVariation]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced085W 
        {
            // The Value_* and Coefficient_* pairs share a confidence level. Changing the key for
            // one property of a pair without its partner mixes levels within a single report row.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_85]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK085W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_85]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// Расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced090W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_90]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK090W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_90]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// Расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced095W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_95]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK095W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_95]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// Расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced0975W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_975]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK0975W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_975]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// Расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced098W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_98]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK098W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_98]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99%
        /// Расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced099W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_99]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта:
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK099W 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_99]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе текучести грунта
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? NormativeWPercent 
        {
            // Unlike NormativeW, this value is multiplied by 100, so a stored fraction of 0.32
            // appears as 32. A missing layer or missing value stays null, because lifted
            // multiplication on a null double? gives null, never 0.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.NormativeValue] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Число определений
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? CountWPercent 
        {
            // Not scaled by 100, unlike its Percent neighbours: a count of 12 determinations stays
            // 12 here, so this returns the same value as CountW.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Count]; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// максимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MaxWPercent 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.MaxValue] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// минимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MinWPercent 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.MinValue] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Среднее
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? AverageWPercent 
        {
            // Scaled from the MedianValue entry, so a median of 0.28 is shown as 28.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.MedianValue] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Коэффициент вариации
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? VariationWPercent 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.CoefficientOfVariation] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced085WPercent
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_85] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK085WPercent 
        {
            // Not scaled by 100 even though the property name ends in Percent. A safety factor of
            // 1.05 stays 1.05, the same value SafetyK085W returns.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_85]; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced090WPercent 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_90] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK090WPercent 
        {
            // Same as the 85% case: the safety factor is passed through unscaled, unlike
            // Calced090WPercent just above.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_90]; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced095WPercent 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_95] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK095WPercent 
        {
            // The safety factor is not multiplied by 100, so it matches SafetyK095W exactly.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_95]; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced0975WPercent 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_975] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK0975WPercent 
        {
            // The safety factor is not multiplied by 100, so it matches SafetyK0975W exactly.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_975]; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced098WPercent 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_98] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK098WPercent 
        {
            // The safety factor is not multiplied by 100, so it matches SafetyK098W exactly.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_98]; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced099WPercent 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Value_99] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе текучести грунта
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK099WPercent 
        {
            // The safety factor is not multiplied by 100, so it matches SafetyK099W exactly.
            get { return this._ige?.Normatives[SoilProbeParams.W_Limit_Fluidity][NormParam.Coefficient_99]; }
        }


        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? NormativeWLess2 
        {
            // This and the following W_Less2_Fluidity properties read a separate key from
            // W_Limit_Fluidity, and none of them are scaled by 100.
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.NormativeValue]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Число определений
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? CountWLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Count]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// максимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MaxWLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.MaxValue]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// минимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MinWLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.MinValue]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Среднее
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? AverageWLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.MedianValue]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Коэффициент вариации
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? VariationWLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.CoefficientOfVariation]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced085WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Value_85]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK085WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Coefficient_85]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced090WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Value_90]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK090WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Coefficient_90]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced095WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Value_95]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK095WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Coefficient_95]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced0975WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Value_975]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK0975WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Coefficient_975]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced098WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Value_98]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK098WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Coefficient_98]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced099WLess2
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Value_99]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &lt; 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK099WLess2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Less2_Fluidity][NormParam.Coefficient_99]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? NormativeWMore2 
        {   
            // Reads the W_More2_Fluidity set; the summary's &gt;= 2 case is the counterpart of the
            // &lt; 2 set above.
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.NormativeValue]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Число определений
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? CountWMore2
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Count]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// максимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MaxWMore2
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.MaxValue]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// минимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MinWMore2
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.MinValue]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Среднее
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? AverageWMore2
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.MedianValue]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Коэффициент вариации
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? VariationWMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.CoefficientOfVariation]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced085WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Value_85]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK085WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Coefficient_85]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced090WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Value_90]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK090WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Coefficient_90]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced095WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Value_95]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK095WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Coefficient_95]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced0975WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Value_975]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK0975WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Coefficient_975]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced098WMore2
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Value_98]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK098WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Coefficient_98]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced099WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Value_99]; }
        }

        /// <summary>
        /// [Wl] Нормативные значения влажности на границе текучести грунта при коэффициенте значимости &gt;= 2
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK099WMore2 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_More2_Fluidity][NormParam.Coefficient_99]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? NormativeWl 
        {
            // Despite the Wl suffix, this reads W_Rolling_Fluidity, not W_Limit_Fluidity.
            // NormativeW reads the W_Limit_Fluidity value.
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.NormativeValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Число определений
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? CountWl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Count]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// максимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MaxWl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.MaxValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// минимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MinWl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.MinValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Среднее
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? AverageWl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.MedianValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Коэффициент вариации
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? VariationWl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.CoefficientOfVariation]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced085Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Value_85]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK085Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Coefficient_85]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced090Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Value_90]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK090Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Coefficient_90]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced095Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Value_95]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK095Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Coefficient_95]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced0975Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Value_975]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK0975Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Coefficient_975]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced098Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Value_98]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK098Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Coefficient_98]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced099Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Value_99]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж):
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK099Wl 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Coefficient_99]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? NormativeWp 
        {
            // The Wp properties read W_Rolling_Plastic_Fluidity, a key distinct from the Wl set
            // even though both summaries name the rolling limit.
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.NormativeValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Число определений
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? CountWp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Count]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// максимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MaxWp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.MaxValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// минимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MinWp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.MinValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Среднее
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? AverageWp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.MedianValue]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Коэффициент вариации
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? VariationWp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.CoefficientOfVariation]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced085Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Value_85]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 85%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK085Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Coefficient_85]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced090Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Value_90]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 90%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK090Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Coefficient_90]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced095Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Value_95]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 95%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK095Wp
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Coefficient_95]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced0975Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Value_975]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 97,5%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK0975Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Coefficient_975]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced098Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Value_98]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 98%
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK098Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Coefficient_98]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp)
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99%
        /// расчетное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? Calced099Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Value_99]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (Wp):
        /// Нормативное значение для расчетов по предельным состояниям первой группы - 99
        /// Коэффициент безопасности по грунту
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? SafetyK099Wp 
        {
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Plastic_Fluidity][NormParam.Coefficient_99]; }
        }

        /// <summary>
        /// Нормативные значения влажности на границе раскатывания грунта (нелж)
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? NormativeWlPercent 
        {
            // Scales the W_Rolling_Fluidity value by 100, for example 0.19 to 19; null passes
            // through unchanged.
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.NormativeValue] * 100; }
        }

        /// <summary>
        /// Нормативная влажности на границе раскатывания грунта (нелж)
        /// Число определений
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? CountWlPercent 
        {
            // Not scaled by 100: a count of 8 stays 8, the same value as CountWl.
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.Count]; }
        }

        /// <summary>
        /// Нормативная влажности на границе раскатывания грунта (нелж)
        /// максимальное
        /// ВСЕ СВОЙСТВА
        /// </summary>
        public double? MaxWlPercent 
        {
            // Scaled by 100, like the other value-type Percent properties; only counts and safety
            // factors are left unscaled.
            get { return this._ige?.Normatives[SoilProbeParams.W_Rolling_Fluidity][NormParam.MaxValue] * 100; }
        }
    }
}
