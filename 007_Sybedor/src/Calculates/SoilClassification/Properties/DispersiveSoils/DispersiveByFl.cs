/*
 * Splits samples into two Properties values by comparing Fl with a single threshold of 1.15, and
 * stores the result as Type; a missing Fl leaves None.
 */
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    /// <summary>
    /// Разновидности глинистых грунтов по разжижаемости
    /// </summary>
    public sealed class DispersiveByFl : BaseSoilProperty<DispersiveByFl.Properties>
    {       
        private const string Table = "Пункт В.2.6";        
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {
            Properties result =  Properties.None;
            if (soilParams.Fl != null)
            {
                // The threshold itself belongs to Dissolved: Fl 1.15 gives Dissolved and 1.16
                // gives NotDissolved. When Fl is null, the assignment below still runs, so Type is
                // reset to None.
                if (soilParams.Fl.Value.LessOrEqual(1.15))
                    result = Properties.Dissolved;
                else if (soilParams.Fl.Value > 1.15)
                    result = Properties.NotDissolved;
            }

            Type = result;
        }
       
        /// <summary>
        /// Разновидности глинистых грунтов по разжижаемости
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="DispersivePropertiesByFl")]
        public enum Properties: byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="разжижаемый", AdjectiveItemName="разжижаемая")]  Dissolved,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="неразжижаемый", AdjectiveItemName="неразжижаемая")]  NotDissolved
        }
    }
}
