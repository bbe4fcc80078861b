/*
 * Describes coarse inclusions in a soil: their kind (Shelly, Pebble, Detrital, Gravel or Grussy)
 * and whether they fall in the 15-25 or the 25-50 band. Create derives both from the DiameterMore2
 * share, the shell flag, and the split between the DiameterFrom2To10 and DiameterMore10 shares
 * combined with particle roundness. AdditionalDescription turns the pair into either a
 * prepositional phrase or an adjective agreeing in gender, while Description stays null. One set
 * of property objects serves frozen and unfrozen soil alike, and the XML, clone and equality
 * members add Percentage to what the base type handles.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Experiments.GranAnalysis.Ga;

namespace Sybedor.Calculates.SoilClassification.Types
{
    public sealed class LargeSoilInclusions : BaseSoilType<LargeSoilInclusions.Types>
    {
        [XmlType(TypeName = "LargeSoilInclusionTypes")]
        public enum Types : byte
        {
            /// <summary>
            /// нет
            /// </summary>
            [EnumDescriptionPair(Text = "нет")]
            None = 0,
            /// <summary>
            /// ракушка
            /// </summary>
            [EnumDescriptionPair(Text = "ракушка")]
            Shelly = 1,
            /// <summary>
            /// галька
            /// </summary>
            [EnumDescriptionPair(Text = "галька")]
            Pebble = 2,
            /// <summary>
            /// щебень
            /// </summary>
            [EnumDescriptionPair(Text = "щебень")]
            Detrital = 3,
            /// <summary>
            /// гравий
            /// </summary>
            [EnumDescriptionPair(Text = "гравий")]
            Gravel = 4,
            /// <summary>
            /// дресва
            /// </summary>
            [EnumDescriptionPair(Text = "дресва")]
            Grussy = 5,
        }

        /// <summary>
        /// Количество включений
        /// </summary>
        public enum PercentageTypes : byte
        {
            /// <summary>
            /// 15 - 25 %
            /// </summary>
            [EnumDescription(Text = "15 - 25")]
            From15To25 = 0,

            /// <summary>
            /// 25 - 50 %
            /// </summary>
            [EnumDescription(Text = "25 - 50")]
            From25To50 = 1,
        }

        /// <summary>
        /// Attribute name shared by ReadXmlAttributes and WriteXml.
        /// </summary>
        private const string InclusionsPercentageXmlAttribute = "Percentage";

        public LargeSoilInclusions()
        { }

        private LargeSoilInclusions(LargeSoilInclusions largeSoilInclusions)
            : base(largeSoilInclusions)
        {
            Percentage = largeSoilInclusions.Percentage;
        }

        /// <summary>
        /// New objects start at From15To25, the zero value of the enum.
        /// </summary>
        public PercentageTypes Percentage { get; set; }

        public static IEnumerable<BaseSoil> Properties
        {
            // A fresh set of three property objects is created on every enumeration, so each
            // caller that calculates them works on its own instances; the same set serves
            // GetProperties and GetFrozenProperties.
            get
            {
                yield return new LargeSoilByKwrt();
                yield return new LargeSoilByKfr();
                yield return new LargeSoilByRcw();
            }
        }

        public override IEnumerable<BaseSoil> GetProperties()
        {
            return Properties;
        }
        
        public override IEnumerable<BaseSoil> GetFrozenProperties()
        {
            return Properties;
        }

        public string AdditionalDescription
        {
            get
            {
                // From15To25 selects a "with ..." phrase; From25To50 selects an adjective whose
                // ending follows Feminine, for example Gravel at 25-50 with Feminine set gives
                // "гравелистая". None or any other type gives null.
                var isFrom15To25Percentage = Percentage == PercentageTypes.From15To25;
                var soilType = string.Empty;
                switch (Type)
                {
                    case Types.Shelly:
                        soilType = isFrom15To25Percentage ? "с ракушкой" : (Feminine ? "ракушечная" : "ракушечный");
                        break;
                    case Types.Pebble:
                        soilType = isFrom15To25Percentage ? "с галькой" : (Feminine ? "галечниковая" : "галечниковый");
                        break;
                    case Types.Detrital:
                        soilType = isFrom15To25Percentage ? "с щебнем" : (Feminine ? "щебенистая" : "щебенистый");
                        break;
                    case Types.Gravel:
                        soilType = isFrom15To25Percentage ? "с гравием" : (Feminine ? "гравелистая" : "гравелистый");
                        break;
                    case Types.Grussy:
                        soilType = isFrom15To25Percentage ? "с дресвой" : (Feminine ? "дресвяная" : "дресвяный");
                        break;
                    default:
                        return null;
                }

                return soilType;
            }
        }

        /// <summary>
        /// Природа грунтов
        /// </summary>
        public override string Description => null;
        

        public static LargeSoilInclusions Create(SoilParams soilParams, bool feminine = false)
        {
            var type = LargeSoilInclusions.Types.None;
            var soilPd = soilParams.DiameterMore2;
            var percentage = PercentageTypes.From15To25;

            // Inclusions exist only when DiameterMore2 lies from 15 to 50 inclusive; when it is
            // outside that range or null, Create returns null.
            if (soilPd.HasValue && MathUtils.RangeLeftClosedRightClosed(soilPd.Value, 15, 50))
            {
                // The upper band starts just above 25, so exactly 25 stays From15To25 and 30
                // becomes From25To50.
                if (MathUtils.RangeLeftOpenedRightClosed(soilPd.Value, 25, 50))
                    percentage = PercentageTypes.From25To50;

                // The shell flag takes precedence over any fraction data; without it, both
                // fraction shares must be present or the type stays None.
                if (soilParams.IsSoilShell) 
                    type = LargeSoilInclusions.Types.Shelly;
                else if (soilParams.DiameterFrom2To10.HasValue && soilParams.DiameterMore10.HasValue)
                {
                    // True when the DiameterMore10 share exceeds the DiameterFrom2To10 share; a
                    // tie counts as false. Example: DiameterMore10 20 and DiameterFrom2To10 10
                    // give Pebble for Round and Detrital for NotRound, while the reverse split
                    // gives Gravel or Grussy.
                    var isSoilFrom2To10 = soilParams.DiameterMore10.Value > soilParams.DiameterFrom2To10.Value;

                    // A particle type other than Round or NotRound leaves the type None, so Create
                    // returns null.
                    switch (soilParams.LargeSoilParticlesType)
                    {
                        case LargeSoilParticlesTypes.Round:
                            type = isSoilFrom2To10 ? Types.Pebble : Types.Gravel;
                            break;
                        case LargeSoilParticlesTypes.NotRound:
                            type = isSoilFrom2To10 ? Types.Detrital : Types.Grussy;
                            break;
                    }
                }
            }

            if (type != LargeSoilInclusions.Types.None)
                return new LargeSoilInclusions { Type = type, Percentage = percentage, Feminine = feminine};
            

            return null;
        }

        protected override void ReadXmlAttributes(XmlReader reader)
        {
            base.ReadXmlAttributes(reader);
            var strPercentageValue = reader.GetAttribute(InclusionsPercentageXmlAttribute);

            var xmlPercentageValue = PercentageTypes.From15To25;
            //некоторые файлы не содержат тег Percentage, если он не Parse, берем значение по умолчанию.
            if (!string.IsNullOrEmpty(strPercentageValue) && System.Enum.TryParse(strPercentageValue, out PercentageTypes val))
                xmlPercentageValue = val;

            Percentage = xmlPercentageValue;
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // Always written, using the enum name, which ReadXmlAttributes parses back with
            // Enum.TryParse.
            writer.WriteAttributeString(InclusionsPercentageXmlAttribute, Percentage.ToString());
        }

        #region Equals

        public override object Clone()
        {
            return new LargeSoilInclusions(this);
        }

        private bool Equals(LargeSoilInclusions other)
        {
            return base.Equals(other) && Percentage.Equals(other.Percentage);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is LargeSoilInclusions && Equals((LargeSoilInclusions)obj);
        }

        public override int GetHashCode()
        {
            // As in the other soil types, the base hash is multiplied by 397 before the Percentage
            // hash is XORed in.
            return base.GetHashCode() * 397 ^ Percentage.GetHashCode();
        }

        #endregion
    }
}
