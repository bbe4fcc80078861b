/*
 * Grades a frozen dispersive sample by ice content into five Properties values and stores the
 * result as Type. Ii is used when it is present; only when Ii is null does Calculate fall back to
 * Itot, which has its own, higher thresholds. When both are null, or the value lies outside every
 * band, Type ends as None.
 */
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Разновидности мерзлых дисперсных грунтов по степени льдистости
    /// </summary>
    public sealed class FrozenDispersiveSoilByIi : BaseSoilProperty<FrozenDispersiveSoilByIi.Properties>
    {
        
        private const string Table = "Таблица Б.26";        
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {
            Properties result =  Properties.None;
            if (soilParams.Ii != null)
            {
                // The nullable value is cast once to a plain double; the null check above means
                // this cast cannot throw.
                double Ii = (double)soilParams.Ii;
                // The first band is closed at both ends and each later band is open below and
                // closed above, so a shared boundary stays with the lower grade: Ii 0.03 gives
                // NotIcy, 0.2 gives SlightIcy and 0.25 gives Icy. A negative Ii matches no band
                // and yields None without trying Itot.
                if (Ii.RangeLeftClosedRightClosed(0, 0.03))
                    result = Properties.NotIcy;
                else if (Ii.RangeLeftOpenedRightClosed(0.03, 0.2))
                    result = Properties.SlightIcy;
                else if (Ii.RangeLeftOpenedRightClosed(0.2, 0.4))
                    result = Properties.Icy;
                else if (Ii.RangeLeftOpenedRightClosed(0.4, 0.8))
                    result = Properties.StrongIcy;
                else if (Ii.More(0.8))
                    result = Properties.VeryStrongIcy; 
            }
            else if (soilParams.Itot != null)
            {
                double Itot = (double)soilParams.Itot;
                // The bands have the same shapes, with cut points at 0.2, 0.35, 0.5 and 0.85: Itot
                // 0.3 gives SlightIcy and 0.9 gives VeryStrongIcy.
                if (Itot.RangeLeftClosedRightClosed(0, 0.2))
                    result = Properties.NotIcy;
                else if (Itot.RangeLeftOpenedRightClosed(0.2, 0.35))
                    result = Properties.SlightIcy;
                else if (Itot.RangeLeftOpenedRightClosed(0.35, 0.5))
                    result = Properties.Icy;
                else if (Itot.RangeLeftOpenedRightClosed(0.5, 0.85))
                    result = Properties.StrongIcy;
                else if (Itot.More(0.85))
                    result = Properties.VeryStrongIcy; 
            }

            Type = result;
        }
       
        /// <summary>
        /// Разновидности мерзлых дисперсных грунтов по степени льдистости
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="FrozenDispersiveSoilPropertiesByIi")]
        public enum Properties : byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="нельдистый", AdjectiveItemName="нельдистая")]  NotIcy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="слабольдистый", AdjectiveItemName="слабольдистая")]  SlightIcy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="льдистый", AdjectiveItemName="льдистая")]  Icy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="сильнольдистый", AdjectiveItemName="сильнольдистая")]  StrongIcy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="ледогрунт", AdjectiveItemName="ледогрунт")]  VeryStrongIcy
        }
    }
}
