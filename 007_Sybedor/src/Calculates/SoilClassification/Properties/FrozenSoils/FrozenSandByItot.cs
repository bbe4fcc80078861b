/*
 * Grades a frozen sand by Itot into five ice levels and stores the grade as Type; it gives None
 * when Itot is null or lies outside 0 to 1.
 */
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Разновидности мерзлых песков (в том числе крупнообломочных с песчаным заполнителем) по показателю суммарной льдистости
    /// </summary>
    public sealed class FrozenSandByItot : BaseSoilProperty<FrozenSandByItot.Properties>
    {
        private const string Table = "Таблица Б.27";        
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {
            Properties result =  Properties.None;
            if (soilParams.Itot != null)
            {
                // The nullable value is cast once to a plain double; the null check above means
                // this cast cannot throw.
                double Itot = (double)soilParams.Itot;
                // The bands step by 0.2. The first is closed at both ends and the rest are open
                // below, so each boundary joins the lower grade: Itot 0.4 gives SlightIcy, 0.41
                // gives Icy, 1 gives VeryStrongIcy and 1.2 gives None.
                if (Itot.RangeLeftClosedRightClosed(0, 0.2))
                    result = Properties.NotIcy;
                else if (Itot.RangeLeftOpenedRightClosed(0.2, 0.4))
                    result = Properties.SlightIcy;
                else if (Itot.RangeLeftOpenedRightClosed(0.4, 0.6))
                    result = Properties.Icy;
                else if (Itot.RangeLeftOpenedRightClosed(0.6, 0.8))
                    result = Properties.StrongIcy;
                else if (Itot.RangeLeftOpenedRightClosed(0.8, 1))
                    result = Properties.VeryStrongIcy;
            }

            Type = result;
        }

        /// <summary>
        /// Разновидности мерзлых песков (в том числе крупнообломочных с песчаным заполнителем) по показателю суммарной льдистости
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="FrozenSandPropertiesByItot")]
        public enum Properties: byte
        { 
            /// <summary>
            /// The declaration order differs from the grading order, with NotIcy placed fourth, so
            /// the byte values of this enum do not rise with ice content.
            /// </summary>
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="слабольдистый")]  SlightIcy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="льдистый")]  Icy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="сильнольдистый")]  StrongIcy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="нельдистый")]  NotIcy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="ледогрунт")]  VeryStrongIcy
        }
    }
}
