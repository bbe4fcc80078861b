/*
 * Grades a frozen sample of the marine salinization type into four salinity levels from Dsal. The
 * three cut points are chosen by the loamy soil type that DispersiveSoil.CalculateLoamySoil
 * returns. Calculate only selects the cut points; CalculateProperty checks the salinization type
 * and Dsal and returns the grade, which Calculate stores as Type. Samples of any other
 * FrozenSalinizationType, or without Dsal, get None.
 */
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Разновидности мерзлых засоленных грунтов морского и остаточно-морского типов в зависимости от Dsal
    /// </summary>
    public sealed class FrozenMarineSaltedSoilByDsal : BaseSoilProperty<FrozenMarineSaltedSoilByDsal.Properties>
    {        
        private const string Table = "Таблица Б.28 (морской)";        
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {
            Properties result = Properties.None;
            // SandyLoam uses 0.15, 0.35 and 0.6. Loam and Clay share 0.2, 0.4 and 0.8. Every other
            // type returned falls back to 0.05, 0.15 and 0.3.
            switch (DispersiveSoil.CalculateLoamySoil(soilParams))
            {
                case DispersiveSoil.Types.SandyLoam:
                    result = CalculateProperty(soilParams, 0.15, 0.35, 0.6);
                    break;
                case DispersiveSoil.Types.Loam:
                case DispersiveSoil.Types.Clay:
                    result = CalculateProperty(soilParams, 0.2, 0.4, 0.8);
                    break;
                default:
                    result = CalculateProperty(soilParams, 0.05, 0.15, 0.3);
                    break;
            }

            Type = result;
        }
        /// <summary>
        /// The three boundaries must rise strictly. Each one is the lowest Dsal of its grade, so
        /// equal or reversed values would leave a band that no value can reach.
        /// </summary>
        private static Properties CalculateProperty(SoilParams soilParams, 
            double slightlySaltedBoundary, double middleSaltedBoundary, double heavilySaltedBoundary)
        {
            Properties result = Properties.None;
            if (soilParams.FrozenSalinizationType == Experiments.Chemistry.Calcs.Soil.Salinization.SalinizationDegree.FrozenSalinizationType.Marine)
            {
                if (soilParams.Dsal.HasValue)
                {
                    double Dsal = soilParams.Dsal.Value;
                    // Going by the helper name, each band includes its lower bound and excludes
                    // its upper one, and the last band stops short of 100. For SandyLoam, Dsal
                    // 0.35 gives MiddleSalted and 0.6 gives HeavilySalted, while 100 or any
                    // negative value gives None.
                    if (Dsal.RangeLeftClosedRightOpened(0, slightlySaltedBoundary))
                        result = Properties.NotSalted;
                    else if (Dsal.RangeLeftClosedRightOpened(slightlySaltedBoundary, middleSaltedBoundary))
                        result = Properties.SlightlySalted;
                    else if (Dsal.RangeLeftClosedRightOpened(middleSaltedBoundary, heavilySaltedBoundary))
                        result = Properties.MiddleSalted;
                    else if (Dsal.RangeLeftClosedRightOpened(heavilySaltedBoundary, 100))
                        result = Properties.HeavilySalted; 
                }
            }

            return result;
        }

        /// <summary>
        /// Разновидности мерзлых засоленных грунтов морских и остаточно-морских типов
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="FrozenMarineSaltedSoilPropertiesByDsal")]
        public enum Properties: byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="незасоленный", AdjectiveItemName="незасоленная")]  NotSalted,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="слабозасоленный", AdjectiveItemName="слабозасоленная")]  SlightlySalted,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="среднезасоленный", AdjectiveItemName="среднезасоленная")]  MiddleSalted,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="сильнозасоленный", AdjectiveItemName="сильнозасоленная")]  HeavilySalted            
        }
    }
}
