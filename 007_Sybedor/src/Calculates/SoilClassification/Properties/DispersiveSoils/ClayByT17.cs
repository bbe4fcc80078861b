/*
 * Classifies a clay sample into one of three Properties values from its plasticity index Ip and,
 * for the lighter band, from the share of particles in the 0.05–2 size range. Calculate writes the
 * result into the inherited Type, and gives None when an input is null or falls outside every
 * band.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class ClayByT17 : BaseSoilProperty<ClayByT17.Properties>
    {
        private const string Table = "Таблица Б.14";
        public override string TableName
        {
            get
            {
                return Table;
            }
        }

        public override void Calculate(SoilParams soilParams)
        {
            var type = Properties.None;
            if (soilParams.Ip != null)
            {
                // Light clay is the band 0.17 < Ip ≤ 0.27, going by the helper's name. The
                // particle share matters only inside this band.
                if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Ip.Value, 0.17, 0.27))
                {
                    if (soilParams.DiameterFrom005To2 != null)
                    {
                        // A share of 40 to 100 inclusive gives LightSandy and 0 < share < 40 gives
                        // LightPulverescent; e.g. Ip 0.2 with share 55 gives LightSandy. A share
                        // of exactly 0, a share above 100 or a null share leaves None.
                        if (MathUtils.RangeLeftClosedRightClosed(soilParams.DiameterFrom005To2.Value, 40, 100))
                        {
                            type = Properties.LightSandy;
                        }
                        else if (MathUtils.RangeLeftOpenedRightOpened(soilParams.DiameterFrom005To2.Value, 0, 40))
                        {
                            type = Properties.LightPulverescent;
                        }
                    }
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Ip.Value, 0.27, 1))
                {
                    // Reached for 0.27 < Ip ≤ 1. Ip at or below 0.17 or above 1 stays None.
                    type = Properties.Heavy;
                }
            }

            Type = type;
        }

        [XmlType(TypeName = "ClayPropertiesByT17")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            [EnumDescriptionPair("легкая песчанистая")]
            LightSandy,
            [EnumDescriptionPair("легкая пылеватая")]
            LightPulverescent,
            [EnumDescriptionPair("тяжелая")]
            Heavy
        }
    }
}
