/*
 * Maps Kf onto five permeability bands bounded by 0, 0.005, 0.3, 3 and 30. The bands are checked
 * in rising order so the first matching band wins, and the result is written to the inherited
 * Type.
 */
using Common.EnumExtensions;
using System;
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class SoilByKf : BaseSoilProperty<SoilByKf.Properties>
    {
        private const string Table = "Таблица В.4";
        public override string TableName { get { return Table; } }

        public override void Calculate(SoilParams soilParams)
        {
            Properties type = Properties.None;
            // A null Kf skips every test and leaves None.
            if (soilParams.Kf.HasValue)
            {
                // Bands are tested from lowest to highest and share end points, so a boundary
                // value such as 0.3 goes to whichever earlier range accepts it first.
                if (soilParams.Kf.Value.RangeLeftOpenedRightClosed(0, 0.005, 0.0000001))
                    type = Properties.Waterproof;
                else if (soilParams.Kf.Value.RangeLeftOpenedRightClosed(0.005, 0.3, 0.0000001))
                    type = Properties.PoorlyPermeable;
                else if (soilParams.Kf.Value.RangeLeftOpenedRightClosed(0.3, 3, 0.0000001))
                    type = Properties.Permeable;
                else if (soilParams.Kf.Value.RangeLeftOpenedRightClosed(3, 30, 0.0000001))
                    type = Properties.HighlyPermeable;
                else if (soilParams.Kf > 30)
                    type = Properties.VeryHighlyPermeable;
            }
            Type = type;
        }

        [XmlType(TypeName = "SoilPropertiesByKf")]
        public enum Properties : byte
        {
            [EnumDescriptionPair()]
            None = 0,

            [EnumDescriptionPair("водонепроницаемый", "водонепроницаемая")]
            Waterproof = 1,

            [EnumDescriptionPair("слабоводопроницаемый", "слабоводопроницаемая")]
            PoorlyPermeable = 2,

            [EnumDescriptionPair("водопроницаемый", "водопроницаемая")]
            Permeable = 3,

            [EnumDescriptionPair("сильноводопроницаемый", "сильноводопроницаемая")]
            HighlyPermeable = 4,

            [EnumDescriptionPair("очень сильноводопроницаемый", "очень сильноводопроницаемая")]
            VeryHighlyPermeable = 5
        }
    }
}
