/*
 * Grades how much gypsum a soil contains from Dgyp, with thresholds that depend on the soil kind.
 * The kind comes from LargeSoilAggregateType when a caller has set it. Otherwise GetGrounType
 * derives the kind from the same SoilParams: it tries the loamy classification, then the
 * incoherent one, and maps the result onto the aggregate type enum. Calculate then picks one of
 * three threshold ladders and writes the Properties value to Type.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    using DispersiveSoil = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil;
    using Types = Sybedor.Calculates.SoilClassification.Types.LargeSoilAggregate.Types;

    public sealed class SoilByDgyp : BaseSoilProperty<SoilByDgyp.Properties>
    {
        private const string Table = "Таблица Б.23";
        /// <summary>
        /// Defaults to None, which makes GetGrounType fall back to classifying from soilParams.
        /// </summary>
        private Types _largeSoilAggregateType;
        public override string TableName
        {
            get
            {
                return Table;
            }
        }

        /// <summary>
        /// Setting a value other than None overrides the classification derived from soilParams on
        /// every later Calculate.
        /// </summary>
        public Types LargeSoilAggregateType
        {
            get
            {
                return _largeSoilAggregateType;
            }

            set
            {
                _largeSoilAggregateType = value;
            }
        }

        /// <summary>
        /// Returns the override when it is set. Otherwise it takes the loamy result, or the
        /// incoherent result when the loamy one is None, and maps it to SandyLoam, Loam, Clay or
        /// Sand; any other result maps to None.
        /// </summary>
        private Types GetGrounType(SoilParams soilParams)
        {
            if (LargeSoilAggregateType != Types.None)
            {
                return LargeSoilAggregateType;
            }
            var type = DispersiveSoil.CalculateLoamySoil(soilParams);
            if (type == DispersiveSoil.Types.None)
            {
                // The incoherent classification is tried only when the soil is not recognised as
                // loamy, so a loamy result always wins.
                type = DispersiveSoil.CalculateIncoherentSoil(soilParams);
            }
            if (type == DispersiveSoil.Types.SandyLoam)
            {
                return Types.SandyLoam;
            }

            if (type == DispersiveSoil.Types.Loam)
            {
                return Types.Loam;
            }

            if (type == DispersiveSoil.Types.Clay)
            {
                return Types.Clay;
            }

            if (type == DispersiveSoil.Types.Sand)
            {
                return Types.Sand;
            }

            return Types.None;
        }

        public override void Calculate(SoilParams soilParams)
        {
            var type = Properties.None;
            if (soilParams.Dgyp != null)
            {
                var value = soilParams.Dgyp.Value;
                // Computed only after Dgyp is known to be non-null, so the classification calls
                // are skipped when there is nothing to grade.
                var newType = GetGrounType(soilParams);
                // Loam and clay share one ladder: ≤ 5, (5, 10], (10, 20], (20, 35] and above 35.
                if (newType == Types.Loam || newType == Types.Clay)
                {
                    if (MathUtils.LessOrEqual(value, 5))
                    {
                        type = Properties.NotGypsum;
                    }
                    else if (MathUtils.RangeLeftOpenedRightClosed(value, 5, 10))
                    {
                        type = Properties.SlightlyGypsum;
                    }
                    else if (MathUtils.RangeLeftOpenedRightClosed(value, 10, 20))
                    {
                        type = Properties.MiddleGypsum;
                    }
                    else if (MathUtils.RangeLeftOpenedRightClosed(value, 20, 35))
                    {
                        type = Properties.HeavilyGypsum;
                    }
                    else if (MathUtils.More(value, 35))
                    {
                        type = Properties.ExcessivelyGypsum;
                    }
                }
                else if (newType == Types.SandyLoam)
                {
                    // Sandy loam uses the same ladder, except that the heavily band ends at 30. So
                    // Dgyp 32 gives ExcessivelyGypsum here but HeavilyGypsum for loam.
                    if (MathUtils.LessOrEqual(value, 5))
                    {
                        type = Properties.NotGypsum;
                    }
                    else if (MathUtils.RangeLeftOpenedRightClosed(value, 5, 10))
                    {
                        type = Properties.SlightlyGypsum;
                    }
                    else if (MathUtils.RangeLeftOpenedRightClosed(value, 10, 20))
                    {
                        type = Properties.MiddleGypsum;
                    }
                    else if (MathUtils.RangeLeftOpenedRightClosed(value, 20, 30))
                    {
                        type = Properties.HeavilyGypsum;
                    }
                    else if (MathUtils.More(value, 30))
                    {
                        type = Properties.ExcessivelyGypsum;
                    }
                }
                else if (newType == Types.Sand)
                {
                    // Sand has lower thresholds: ≤ 3, (3, 7], (7, 10], (10, 15] and above 15; e.g.
                    // Dgyp 8 gives MiddleGypsum.
                    if (MathUtils.LessOrEqual(value, 3))
                    {
                        type = Properties.NotGypsum;
                    }
                    else if (MathUtils.RangeLeftOpenedRightClosed(value, 3, 7))
                    {
                        type = Properties.SlightlyGypsum;
                    }
                    else if (MathUtils.RangeLeftOpenedRightClosed(value, 7, 10))
                    {
                        type = Properties.MiddleGypsum;
                    }
                    else if (MathUtils.RangeLeftOpenedRightClosed(value, 10, 15))
                    {
                        type = Properties.HeavilyGypsum;
                    }
                    else if (MathUtils.More(value, 15))
                    {
                        type = Properties.ExcessivelyGypsum;
                    }
                }
            }

            // Any other soil kind, including None, leaves the result None whatever the value of
            // Dgyp.
            Type = type;
        }

        [XmlType(TypeName = "SoilPropertiesByDgyp")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            [EnumDescriptionPair("незагипсованный", "незагипсованная")]
            NotGypsum,
            [EnumDescriptionPair("слабозагипсованный", "слабозагипсованая")]
            SlightlyGypsum,
            [EnumDescriptionPair("среднезагипсованный", "среднезагипсованная")]
            MiddleGypsum,
            [EnumDescriptionPair("сильнозагипсованный", "сильнозагипсованная")]
            HeavilyGypsum,
            [EnumDescriptionPair("избыточно загипсованный", "избыточно загипсованная")]
            ExcessivelyGypsum
        }
    }
}
