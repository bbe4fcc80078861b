/*
 * Sorts a sample's Emk value into one of four ordered bands and stores the matching Properties
 * value as Type, reporting its table label through TableName. Calculate reads soilParams.Emk and
 * walks the bands from the lowest to the highest; it leaves None when Emk is absent.
 */
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    /// <summary>
    /// Разновидности нескальных грунтов по сжимаемости
    /// </summary>
    public sealed class DispersiveByEmk : BaseSoilProperty<DispersiveByEmk.Properties>
    {       
        private const string Table = "Таблица В.5";        
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {
            Properties result =  Properties.None;
            // A null Emk skips every band. Type is assigned at the end of every call, so a null
            // Emk also resets any grade left from an earlier call to None.
            if (soilParams.Emk != null)
            {
                // Bands are tried in rising order and the first match wins. Going by the helper
                // names, Emk 10 gives HighlyDeformable, 50 gives MidDeformable and 50.1 gives
                // LowDeformable. Negative values also fall into the first band.
                if (soilParams.Emk.Value.LessOrEqual(5))
                    result = Properties.VeryHighlyDeformable;
                else if (soilParams.Emk.Value.RangeLeftOpenedRightClosed(5, 10))
                    result = Properties.HighlyDeformable;
                else if (soilParams.Emk.Value.RangeLeftOpenedRightClosed(10, 50))
                    result = Properties.MidDeformable;
                else if (soilParams.Emk.Value.More(50))
                    result = Properties.LowDeformable;
            }

            Type = result;
        }
       
        /// <summary>
        /// Разновидности нескальных грунтов по сжимаемости
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="DispersivePropertiesByEmk")]
        public enum Properties: byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="очень сильнодеформируемый", AdjectiveItemName="очень сильнодеформируемая")]  VeryHighlyDeformable,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="сильнодеформируемый", AdjectiveItemName="сильнодеформируемая")]  HighlyDeformable,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="среднедеформируемый", AdjectiveItemName="среднедеформируемая")]  MidDeformable,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="слабодеформируемый", AdjectiveItemName="слабодеформируемая")]  LowDeformable
        }
    }
}
