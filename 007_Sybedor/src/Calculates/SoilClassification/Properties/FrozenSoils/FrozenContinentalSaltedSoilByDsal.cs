/*
 * Classifies a frozen sample as salted or not salted from Dsal. The boundary depends on the loamy
 * soil type that DispersiveSoil.CalculateLoamySoil reports. Calculate picks the boundary and
 * CalculateProperty applies it. The result is None unless FrozenSalinizationType is Continental
 * and Dsal has a value.
 */
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Разновидности мерзлых засоленных грунтов континентального и остаточно-континентального типов в зависимости от Dsal
    /// </summary>
    public sealed class FrozenContinentalSaltedSoilByDsal : BaseSoilProperty<FrozenContinentalSaltedSoilByDsal.Properties>
    {        
        private const string Table = "Таблица Б.28 (континентальный)";     
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {
            // SandyLoam uses 0.15, Loam uses 0.2 and Clay uses 0.25. Any other type returned,
            // including one this switch does not list, falls back to 0.1.
            switch (DispersiveSoil.CalculateLoamySoil(soilParams))
            {
                case DispersiveSoil.Types.SandyLoam:
                    Type = CalculateProperty(soilParams, 0.15);
                    break;
                case DispersiveSoil.Types.Loam:
                    Type = CalculateProperty(soilParams, 0.2);
                    break;
                case DispersiveSoil.Types.Clay:
                    Type = CalculateProperty(soilParams, 0.25);
                    break;
                default:
                    Type = CalculateProperty(soilParams, 0.1);
                    break;
            }
        }

        /// <summary>
        /// Every branch of Calculate calls this method. The boundary is the lowest Dsal that counts
        /// as Salted.
        /// </summary>
        private static Properties CalculateProperty(SoilParams soilParams, double boundary)
        {
            Properties result = Properties.None;
            if (soilParams.FrozenSalinizationType == Experiments.Chemistry.Calcs.Soil.Salinization.SalinizationDegree.FrozenSalinizationType.Continental)
            {
                if (soilParams.Dsal.HasValue)
                {
                    // Going by the helper names, the boundary itself counts as Salted and the
                    // upper end of 100 is included. For Loam, Dsal 0.19 gives NotSalted and 0.2
                    // gives Salted. Values below 0 or above 100 stay None.
                    if (soilParams.Dsal.Value.RangeLeftClosedRightOpened(0, boundary))
                        result = Properties.NotSalted;
                    else if (soilParams.Dsal.Value.RangeLeftClosedRightClosed(boundary, 100))
                        result = Properties.Salted;
                }
            }

            return result;
        }

        /// <summary>
        /// Разновидности мерзлых засоленных грунтов континентального и остаточно-континентального типов
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="FrozenContinentalSaltedSoilPropertiesByDsal")]
        public enum Properties: byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="незасоленный", AdjectiveItemName="незасоленная")]  NotSalted,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="засоленный", AdjectiveItemName="засоленная")]  Salted            
        }
    }
}
