/*
 * Sorts a frozen, non-salted loamy soil into crumbly, firmly or plastically frozen by its
 * temperature T. Calculate first asks DispersiveSoil.CalculateLoamySoil for the loamy subtype and
 * picks a threshold tBegin for it. It then tests SrFrozen, T and Tbf in a fixed order and writes
 * the result to the inherited Type. A missing T, a salted soil or a non-loamy subtype leaves Type
 * at None.
 */
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Types;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Свойства мерзлых незасоленных глинистых грунтов по температуре
    /// </summary>
    public sealed class FrozenNotSaltedLoamySoilByT : BaseSoilProperty<FrozenNotSaltedLoamySoilByT.Properties>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "FrozenNotSaltedLoamySoilPropertiesByT")]
        public enum Properties : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            None,

            /// <summary>
            /// Твердомерзлый
            /// </summary>
            [EnumDescriptionPair("твердомерзлый", "твердомерзлая")]
            FirmlyFrozen,

            /// <summary>
            /// Пластичномерзлый
            /// </summary>
            [EnumDescriptionPair("пластичномерзлый", "пластичномерзлая")]
            PlasticallyFrozen,

            /// <summary>
            /// Сыпучемерзлый
            /// </summary>
            [EnumDescriptionPair("сыпучемерзлый", "сыпучемерзлая")]
            CrumblyFrozen
        }

        /// <summary>
        /// FrozenNotSaltedRockySoilByT reports this same table through its TableName.
        /// </summary>
        private const string Table = "Таблица В.12";

        /// <summary>
        /// Название таблицы в СП 33-335-2015
        /// </summary>
        public override string TableName => Table;

        /// <summary>
        /// Расчет
        /// </summary>
        /// <param name="soilParams">Параметры грунта</param>
        public override void Calculate(SoilParams soilParams)
        {
            // Starting at None means the early return and every unmatched branch still write a
            // defined value to Type.
            var type = Properties.None;
            if (soilParams.T.HasValue && !DispersiveSoil.IsFrozenSoilSalted(soilParams))
            {
                double tBegin;
                // Each loamy subtype gets its own tBegin. Any other subtype, including None,
                // stores None and returns at once.
                switch (DispersiveSoil.CalculateLoamySoil(soilParams))
                {
                    case DispersiveSoil.Types.SandyLoam:
                        tBegin = -0.6;
                        break;
                    case DispersiveSoil.Types.Loam:
                        tBegin = -1.0;
                        break;
                    case DispersiveSoil.Types.Clay:
                        tBegin = -1.5;
                        break;
                    default:
                        Type = type;
                        return;
                }

                // SrFrozen is tested before T, so any SrFrozen below 0.15 gives CrumblyFrozen
                // whatever T is. If SrFrozen is missing, this test is skipped.
                if (soilParams.SrFrozen.HasValue && soilParams.SrFrozen.Value < 0.15)
                {
                    type = Properties.CrumblyFrozen;
                }
                else if (MathUtils.LessOrEqual(soilParams.T.Value, tBegin, 1e-07))
                {
                    // Reached when T is at or below tBegin; for example, a loam with T = -1.2
                    // against tBegin -1.0.
                    type = Properties.FirmlyFrozen;
                }
                else
                {
                    // Plastically frozen needs a Tbf above tBegin and a T strictly between them.
                    // For a loam, T = -0.5 with Tbf = -0.2 gives PlasticallyFrozen. T = -0.1 with
                    // the same Tbf, or a missing Tbf, leaves None.
                    if (soilParams.Tbf.HasValue)
                    {
                        if (soilParams.Tbf.Value > tBegin)
                        {
                            if (MathUtils.RangeLeftOpenedRightOpened(soilParams.T.Value, tBegin, soilParams.Tbf.Value, 1e-07))
                            {
                                type = Properties.PlasticallyFrozen;
                            }
                        }
                    }
                }
            }

            Type = type;
        }
    }
}
