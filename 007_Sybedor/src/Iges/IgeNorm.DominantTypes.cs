using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;
using static Common.Utils.MathUtils;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Experiments.RockySoil.HydrochloricAcid;
using Sybedor.Experiments.RockySoil;
using Sybedor.Probes;
using static Sybedor.Soils.Genesis;

namespace Sybedor.Iges
{
    public sealed partial class IgeNorm
    {
        #region Константы

        #region Нормируемые параметры ИГЭ

        private readonly List<Point2D> _pTauList = new List<Point2D>();

        /// <summary>
        /// Нормативные характеристики грунтов включаемых в ИГЭ
        /// </summary>
        private readonly Dictionary<SoilProbeParams, IParamNormResult> _normatives =
            new Dictionary<SoilProbeParams, IParamNormResult>();

        public IgeNorm(Ige ige)
        {
            _igeObject = ige;
            // The row/column calculator receives this instance, so it reads this object's state
            // during its calculation.
            _normRowColCalc = new RowOrColNormCalc(this);
        }

        #endregion

        #endregion

        /// <summary>
        /// Индексатор для доступа в нормативную характеристику грунтов включаемых в ИГЭ
        /// </summary>
        /// <param name="soilProbeParams">Параметр нормативной характеристики</param>
        /// <returns></returns>
        public IParamNormResult this[SoilProbeParams soilProbeParams]
        {
            get
            {
                // Normatives are computed lazily on first access; an empty dictionary is taken to
                // mean Update has not run yet.
                if (_normatives.Count == 0) Update();
                // A parameter Update did not produce gives null rather than an exception.
                return _normatives.TryGetValue(soilProbeParams, out var result) ? result : null;
            }
        }

        /// <summary>
        /// Определить доминантный тип скального грунта
        /// </summary>
        /// <param name="probes">Список скважин</param>
        /// <returns>Тип скального грунта</returns>
        private static string GetDominatingRockyType(ICollection<SoilProbe> probes)
        {
            // Ставим параметры по умолчанию  
            var count = 0;
            // Stays empty for an empty collection; the majority check then compares 0 <= 0 and
            // returns empty.
            string major = string.Empty;
            ///перебираем скважины
            foreach (SoilProbe p in probes)
            {
                ///проверяем, обнулён ли счётчик, если 
                ///да, то запоминаем тип скального грунта текущей скважины  
                if (count == 0)
                    major = p.RockSoilType;
                // Once the counter has been reset, the current probe always matches here, so it is
                // counted as the new candidate's first vote.
                if (major == p.RockSoilType)
                    count++;
                else count--;
            }
            int numCount = probes.Count(p => p.RockSoilType == major);
            // Boyer–Moore majority vote: the loop only yields a candidate, so this recount checks
            // it holds a strict majority. E.g. 5 probes need at least 3 matches; 2 of 4 is not
            // enough and returns empty.
            if (numCount <= probes.Count / 2)
                return string.Empty;
            return major;
        }

        public bool Frozen { get; private set; }

        public SalinizationDegree.FrozenSalinizationType FrozenSalinizationType { get; private set; }

        public FrozenSoilByCryogenicTexture.Properties FrozenSoilCryogenicTexture { get; private set; }

        public IrOrganicSubstance IrOrganicSubstance { get; private set; }

        public LargeSoilParticlesTypes LargeSoilParticlesType { get; private set; }

        public string RockyType { get; private set; }

        public Types GenesisType { get; private set; }

        public BaseSalinizationDegree.SalinizationType SalinizationType { get; private set; }

        public SoilProbe.SoilType SoilType { get; private set; }

        public ISafetyRatioCalcOptions SafetyRatioParamsOptions { get; set; }

        /// <summary>
        /// Определить доминантный тип генезиса грунта
        /// </summary>
        /// <param name="probes">Список скважин</param>
        /// <returns>Тип генезиса грунта</returns>
        private static Types GetDominatingGenesisType(ICollection<SoilProbe> probes)
        {
            var coll = new Dictionary<Types, int>();
            foreach (var p in probes)
            {
                var type = p.GenesisType;
                if (coll.ContainsKey(type))
                {
                    coll[type]++;
                }
                else
                {
                    coll.Add(type, 1);
                }
            }
            // Starts at zero so only a positive count replaces it. An empty probe list therefore
            // yields None, and ties keep the first type met.
            var maxValue = new KeyValuePair<Types, int>(Types.None, 0);
            foreach (var pair in coll)
            {
                // Strict greater-than keeps the earliest type among equal counts.
                if (pair.Value > maxValue.Value)
                {
                    maxValue = pair;
                }
            }
            return maxValue.Key;
        }

        /// <summary>
        /// Определить доминантный тип засоления грунта
        /// </summary>
        /// <param name="probes">Список скважин</param>
        /// <returns>Тип засоления грунта</returns>
        private static Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization.BaseSalinizationDegree.SalinizationType GetDominatingSalinizationType(List<SoilProbe> probes)
        {
            var collections = new Dictionary<BaseSalinizationDegree.SalinizationType, int>();
            foreach(BaseSalinizationDegree.SalinizationType type in EnumUtils.GetEnumValues<BaseSalinizationDegree.SalinizationType>())
            {
                // Probes without chemistry or a salinization result are skipped, not counted under
                // any type.
                collections[type] = probes.Where(p => p.Chemistry != null).Where(p => p.Chemistry.Salinization != null)
                    .Where(p => p.Chemistry.Salinization.SalinizationTypeResult == type).Count();
            }
            // Every enum value is counted, so First never throws, even for an empty list. On a tie
            // or when no probe has salinization data, the result depends on enumeration order,
            // because OrderByDescending is stable.
            return collections.OrderByDescending(i => i.Value).First().Key;
        }

        /// <summary>
        /// Определить доминантный тип грунта по составу
        /// </summary>
        /// <param name="probes"></param>
        /// <returns></returns>
        private static SoilProbe.SoilType GetDominatingSoilType(List<SoilProbe> probes)
        {
            var collections = new Dictionary<SoilProbe.SoilType, int>();
            foreach (SoilProbe.SoilType type in EnumUtils.GetEnumValues<SoilProbe.SoilType>())
            {
                collections[type] = probes.Where(p => p.Type == type).Count();
            }
            // Same as for salinization: with no matching probes, all counts are zero and the first
            // enum value is returned.
            var maxValue = collections.OrderByDescending(i => i.Value).First().Key;
            return maxValue;
        }

        /// <summary>
        /// Определить доминантную реакцию грунта с кислотой 
        /// </summary>
        /// <param name="probes"></param>
        /// <returns>Тип реакции грунта с кислотой</returns>
        private static HydrochloricAcidExperiment.AcidReaction? GetDominatingHClReaction(List<SoilProbe> probes)
        {
            var collections = new Dictionary<HydrochloricAcidExperiment.AcidReaction, int>();
            foreach (HydrochloricAcidExperiment.AcidReaction type in EnumUtils.GetEnumValues<HydrochloricAcidExperiment.AcidReaction>())
            {
                collections[type] = probes.Where(p => p.HCl != null && p.HCl.AcidReactionsType == type).Count();
            }
            var maxCount = collections.Max(pair => pair.Value);
            // On a tie, Last picks the later enum value in dictionary order. If no probe has an
            // HCl result, null is returned instead of an arbitrary reaction.
            return maxCount != 0 ? collections.Last(pair => pair.Value == maxCount).Key : (HydrochloricAcidExperiment.AcidReaction?)null;
        }

        /// <summary>
        /// Определить доминантный тип известняка/доломита 
        /// </summary>
        /// <param name="probes"></param>
        /// <returns>Тип известняка/доломита</returns>
        private static string GetDominatingLimeDolomiteType(List<SoilProbe> probes)
        {
            var collections = new Dictionary<string, int>();
            foreach (var probe in probes)
            {
                var type = probe.LimeDolomiteType;
                if (type != null)
                {
                    if (!collections.ContainsKey(type)) collections[type] = 0;
                    collections[type]++;
                }
            }
            var maxCount = collections.Count > 0 ? collections.Max(pair => pair.Value) : 0;
            // With no probe carrying a type, the result is null; on a tie the last key inserted
            // with the maximum count wins, which follows probe order.
            return maxCount != 0 ? collections.Last(pair => pair.Value == maxCount).Key : null;
        }

        /// <summary>
        /// As for a probe: the normative Il of the fraction below 2 mm when present, else Il.
        /// </summary>
        private double? IlDalniis =>
            _normatives.GetValueOrDefault(SoilProbeParams.il_less2)?[NormParam.Mean]
            ?? _normatives.GetValueOrDefault(SoilProbeParams.il)?[NormParam.Mean];
    }
}
