/*
 * Classifies a dispersive soil from SoilParams into one of the Types values through the static
 * Create factory, which returns null when no rule fits. Create checks its rules in a fixed order:
 * coarse fractions, then Ir for peat, then Ip for loamy soils (passed to CreateLoamy), then the
 * sand fraction (passed to CreateSands). The helpers pick a base type and may replace it with
 * Peaty, Loesslike or Sludge. GetProperties then supplies the extra property classes for the
 * chosen type.
 */
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Experiments.Organical.Ir;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Types
{
    /// <summary>
    /// Дисперсные
    /// </summary>
    public sealed class SpDispersiveSoil : BaseSoilType<SpDispersiveSoil.Types>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "SpDispersiveSoilTypes")]
        public enum Types : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            None,

            /// <summary>
            /// Супесь
            /// </summary>
            [EnumDescriptionPair("Супесь")]
            SandyLoam,

            /// <summary>
            /// Суглинок
            /// </summary>
            [EnumDescriptionPair("Суглинок")]
            Loam,

            /// <summary>
            /// Глина
            /// </summary>
            [EnumDescriptionPair("Глина")]
            Clay,

            /// <summary>
            /// Ил
            /// </summary>
            [EnumDescriptionPair("Ил")]
            Sludge,

            /// <summary>
            /// Лессовидный
            /// </summary>
            [EnumDescriptionPair("Лессовидный")]
            Loesslike,

            /// <summary>
            /// Заторфованный
            /// </summary>
            [EnumDescriptionPair("Заторфованный")]
            Peaty,

            /// <summary>
            /// Торф
            /// </summary>
            [EnumDescriptionPair("Торф")]
            Peat,

            /// <summary>
            /// Песок пылеватый
            /// </summary>
            [EnumDescriptionPair("Песок пылеватый")]
            SandSilty,

            /// <summary>
            /// Песок мелкий
            /// </summary>
            [EnumDescriptionPair("Песок мелкий")]
            SandFine,

            /// <summary>
            /// Песок средней крупности
            /// </summary>
            [EnumDescriptionPair("Песок средней крупности")]
            SandMediumSize,

            /// <summary>
            /// Песок крупный
            /// </summary>
            [EnumDescriptionPair("Песок крупный")]
            SandLarge,

            /// <summary>
            /// Галечниковый
            /// </summary>
            [EnumDescriptionPair("Галечниковый")]
            Pebble,

            /// <summary>
            /// Гравийный
            /// </summary>
            [EnumDescriptionPair("Гравийный")]
            Gravel
        }
        
        
        /// <summary>
        /// Возвращает массив всех возможных значений свойств
        /// </summary>
        /// <returns>Массив всех возможных значений свойств</returns>
        public override IEnumerable<BaseSoil> GetProperties()
        {
            // A lazy iterator. Only Peat yields anything, a new SpPeatByDdp on each enumeration;
            // every other type yields an empty sequence.
            if (Type == Types.Peat)
                yield return new SpPeatByDdp();
        }

        /// <summary>
        /// Returns null rather than throwing when the data fits no class, so callers must check the
        /// result.
        /// </summary>
        public static SpDispersiveSoil Create(SoilParams soilParams)
        {
            var diameterMore2 = soilParams.DiameterMore2;
            const double maxPercent = 50;
            // DiameterMore2 above 50 marks a coarse soil; exactly 50 is not coarse. This
            // comparison does not go through MathUtils.
            var isBigSoil = diameterMore2 > maxPercent;
            if (isBigSoil)
            {
                // Pebble is tested before gravel, and either one must exceed 50. If neither does,
                // Create returns null and never reaches the peat, loamy or sand rules.
                if (MathUtils.Greater(soilParams.DiameterFrom10To200, maxPercent, 1e-07))
                    return new SpDispersiveSoil
                    {
                        Type = Types.Pebble
                    };

                if (MathUtils.Greater(soilParams.DiameterFrom2To10, maxPercent, 1e-07))
                    return new SpDispersiveSoil
                    {
                        Type = Types.Gravel
                    };

                return null;
            }

            var ir = soilParams.Ir;
            const double maxPt = 50;
            // Peat needs an Ir that is present and not below 50, so Ir = 50 already counts. This
            // runs before the Ip check, so a peat sample never reaches CreateLoamy.
            var isPeat = ir.HasValue && !MathUtils.Less(soilParams.Ir, maxPt, 1e-07);
            if (isPeat)
                return new SpDispersiveSoil
                {
                    Type = Types.Peat
                };

            // Any Ip of at least 0.01 takes the loamy branch, even when the sand fraction is above
            // 50.
            var isLoamy = MathUtils.GreaterEqual(soilParams.Ip, 0.01, 1e-07);
            if (isLoamy)
                return CreateLoamy(soilParams);

            // Sands need DiameterFrom005To2 above 50. A non-plastic soil below that gets null.
            if (MathUtils.Greater(soilParams.DiameterFrom005To2, maxPercent, 1e-07))
                return CreateSands(soilParams);

            return null;
        }

        private static SpDispersiveSoil CreateSands(SoilParams soilParams)
        {
            var soil = Types.None;
            // Tested from coarsest to finest, and the first match wins. For example,
            // DiameterMore05 = 40 with DiameterMore025 = 60 gives SandMediumSize. Fine and silty
            // sand split at 75 for DiameterMore01.
            if (MathUtils.Greater(soilParams.DiameterMore05, 50, 1e-07))
                soil = Types.SandLarge;
            else if (MathUtils.Greater(soilParams.DiameterMore025, 50, 1e-07))
                soil = Types.SandMediumSize;
            else if (MathUtils.GreaterEqual(soilParams.DiameterMore01, 75, 1e-07))
                soil = Types.SandFine;
            else if (MathUtils.Less(soilParams.DiameterMore01, 75, 1e-07))
                soil = Types.SandSilty;
           
            if (soil == Types.None)
                return null;

            // An Ir above 3 replaces the sand type with Peaty; Ir = 3 exactly does not. When
            // called from Create, Ir is also below 50 here, since higher values already returned
            // Peat.
            var isPeaty = 
                soilParams.Ir.HasValue && 
                !MathUtils.LessEqual(soilParams.Ir, 3, 1e-07);

            return new SpDispersiveSoil
            {
                Type = isPeaty ? Types.Peaty : soil
            };
        }

        private static SpDispersiveSoil CreateLoamy(SoilParams soilParams)
        {
            // IrOrganicSubstance is checked before any plasticity band.
            if (soilParams.IrOrganicSubstance == IrOrganicSubstance.SludgeAndSapropel)
                return new SpDispersiveSoil
                {
                    Type = Types.Sludge
                };

            // All three must hold: E at least 0.9, DiameterLess001 above 30 and Il above 1. When
            // they do, the result is Types.Sludge and the Ip bands are skipped.
            var loessLike =
                
                MathUtils.GreaterEqual(soilParams.E, 0.9, 1e-07) &&
                MathUtils.Greater(soilParams.DiameterLess001, 30, 1e-07) &&
                soilParams.Il > 1;

            if (loessLike)
                return new SpDispersiveSoil
                {
                    Type = Types.Sludge
                };

            var soil = Types.None;
            // Ip bands: [0.01, 0.07] sandy loam, (0.07, 0.17] loam, above 0.17 clay. Boundaries go
            // to the lower band, so Ip = 0.07 gives SandyLoam and Ip = 0.17 gives Loam.
            if (MathUtils.RangeLeftClosedRightClosed(soilParams.Ip, 0.01, 0.07, 1e-07))
                soil = Types.SandyLoam;
            else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Ip, 0.07, 0.17, 1e-07))
                soil = Types.Loam;
            else if (MathUtils.Greater(soilParams.Ip, 0.17, 1e-07))
                soil = Types.Clay;

            if (soil == Types.None)
                return null;
         
            // An Esl of at least 0.01 marks the soil Loesslike; a missing Esl never does.
            var isLoesslike = 
                soilParams.Esl.HasValue && 
                !MathUtils.Less(soilParams.Esl, 0.01, 1e-07);

            var isPeaty = 
                soilParams.Ir.HasValue &&
                !MathUtils.LessEqual(soilParams.Ir, 3, 1e-07);

            // Loesslike wins over Peaty, and both replace the plasticity type. A loam with Esl =
            // 0.02 and Ir = 5 becomes Loesslike.
            return new SpDispersiveSoil
            {
                Type = isLoesslike ? 
                    Types.Loesslike : isPeaty ? 
                    Types.Peaty : 
                    soil
            };
        }
    }
}
