/*
 * Grades a sample by Rcw into seven strength bands, from VeryStrong down to VeryLowStrength, and
 * stores the grade as Type. Grading runs only when Rcw is present and Kfr is absent. In any other
 * case, or when Rcw lies outside every band, Type is set to None.
 */
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    /// <summary>
    /// Разновидности крупнообломочных и скальных грунтов по прочности
    /// </summary>
    public sealed class LargeSoilByRcw : BaseSoilProperty<LargeSoilByRcw.Properties>
    {        
        private const string Table = "Таблица Б.1";        
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {
            Properties result =  Properties.None;
            if (soilParams.Rcw != null)
            {
                // Any non-null Kfr switches off the whole Rcw scale, so a sample that carries both
                // values ends as None here.
                if (soilParams.Kfr == null)
                {
                    // Bands run from the strongest to the weakest. Going by the helper names, each
                    // band includes its lower bound and excludes its upper one, so a boundary
                    // value belongs to the stronger grade: Rcw 50 gives Sturdy, 15 gives
                    // MediumStrength and 4 gives ReducedStrength. Values below 0 match no band and
                    // stay None.
                    if (soilParams.Rcw.Value.GreaterEqual(120))
                        result = Properties.VeryStrong;
                    else if (soilParams.Rcw.Value.RangeLeftClosedRightOpened(50, 120))
                        result = Properties.Sturdy;
                    else if (soilParams.Rcw.Value.RangeLeftClosedRightOpened(15, 50))
                        result = Properties.MediumStrength;
                    else if (soilParams.Rcw.Value.RangeLeftClosedRightOpened(5, 15))
                        result = Properties.SoftStrength;
                    else if (soilParams.Rcw.Value.RangeLeftClosedRightOpened(3, 5))
                        result = Properties.ReducedStrength;
                    else if (soilParams.Rcw.Value.RangeLeftClosedRightOpened(1, 3))
                        result = Properties.LowStrength;
                    else if (soilParams.Rcw.Value.RangeLeftClosedRightOpened(0, 1))
                        result = Properties.VeryLowStrength;
                }
            }

            // This assignment always runs, so a skipped calculation overwrites any earlier grade
            // with None.
            Type = result;
        }
       
        /// <summary>
        /// Разновидности крупнообломочных и скальных грунтов по прочности
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="LargeSoilPropertiesByRcw")]
        public enum Properties: byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="очень прочные")]  VeryStrong,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="прочные")]  Sturdy,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="средней прочности")]  MediumStrength,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="малопрочные")]  SoftStrength,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="пониженной прочности")]  ReducedStrength,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="низкой прочности")]  LowStrength,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="очень низкой прочности")]  VeryLowStrength
        }
    }
}
