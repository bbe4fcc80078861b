/*
 * Grades a frozen coarse sample by Ii into three ice levels and stores the grade as Type; a null
 * Ii, or a value outside 0 to 1, leaves None.
 */
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Разновидности мерзлых крупнообломочных грунтов (без заполнителя) по степени льдистости
    /// </summary>
    public sealed class FrozenRockySoilByIi : BaseSoilProperty<FrozenRockySoilByIi.Properties>
    {       
        private const string Table = "Таблица Б.25";        
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {
            Properties result =  Properties.None;
            if (soilParams.Ii != null)
            {
                // The first band is closed at both ends and the later bands are open below, so
                // each boundary goes to the lower grade: Ii 0.01 gives SlightIcy, 0.05 gives Icy
                // and 0.06 gives StrongIcy. This scale has no NotIcy member, so even Ii 0 counts
                // as SlightIcy.
                if (soilParams.Ii.Value.RangeLeftClosedRightClosed(0, 0.01))
                    result = Properties.SlightIcy;
                else if (soilParams.Ii.Value.RangeLeftOpenedRightClosed(0.01, 0.05))
                    result = Properties.Icy;
                else if (soilParams.Ii.Value.RangeLeftOpenedRightClosed(0.05, 1))
                    result = Properties.StrongIcy; 
            }

            Type = result;
        }
        
        /// <summary>
        /// Разновидности мерзлых крупнообломочных грунтов (без заполнителя) по степени льдистости
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="FrozenRockySoilPropertiesByIi")]
        public enum Properties: byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="слабольдистый")]  SlightIcy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="льдистый")]  Icy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="сильнольдистый")]  StrongIcy
        }
    }
}
