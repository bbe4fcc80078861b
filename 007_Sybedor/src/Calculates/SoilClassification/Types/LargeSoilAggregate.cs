/*
 * Describes the fine filler of a coarse soil: whether it is sand, sandy loam, loam or clay, and
 * what share of the soil it makes up. Create derives both from the SoilParams. CanShowProperties
 * then judges by that share whether the filler is described in full, which moves the percentage
 * between Description and AdditionalDescription. GetProperties and GetFrozenProperties supply the
 * property objects to calculate for the filler type. The XML, clone and equality members carry the
 * extra ParticlesOfSoil value alongside what the base type handles.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;

namespace Sybedor.Calculates.SoilClassification.Types
{
    public sealed class LargeSoilAggregate : BaseSoilType<LargeSoilAggregate.Types>
    {
        /// <summary>
        /// Опредление крупнообломочных грунтов с заполнителем
        /// </summary>
        public const string PrefixName = "Заполнитель";
        /// <summary>
        /// Тип крупнообломочных грунтов с заполнителем
        /// </summary>
        [XmlType(TypeName = "LargeSoilAggregateTypes")]
        public enum Types : byte
        {
            /// <summary>
            /// нет
            /// </summary>
            [EnumDescriptionPair(Text = "нет")]
            None = 0,
            /// <summary>
            /// песок
            /// </summary>
            [EnumDescriptionPair(Text = "песок")]
            Sand = 1,
            /// <summary>
            /// супесь
            /// </summary>
            [EnumDescriptionPair(Text = "супесь")]
            SandyLoam = 2,
            /// <summary>
            /// суглинок
            /// </summary>
            [EnumDescriptionPair(Text = "суглинок")]
            Loam = 3,
            /// <summary>
            /// глина
            /// </summary>
            [EnumDescriptionPair(Text = "глина")]
            Clay = 4,
        }

        /// <summary>
        /// Attribute name shared by ReadXmlAttributes and WriteXml, so the share round-trips under
        /// one name.
        /// </summary>
        private const string ParticlesOfSoilXmlAttributeName = "ParticlesOfSoil";

        public LargeSoilAggregate()
        { }

        /// <summary>
        /// Copy constructor used by Clone; passes the source to the base constructor and copies the
        /// share itself.
        /// </summary>
        private LargeSoilAggregate(LargeSoilAggregate largeSoilAggregate)
            : base(largeSoilAggregate)
        {
            ParticlesOfSoil = largeSoilAggregate.ParticlesOfSoil;
        }

        /// <summary>
        /// Filler share in percent, taken from DiameterLess2 or DiameterFrom005To2 in Create; null
        /// when not set.
        /// </summary>
        public double? ParticlesOfSoil { get; set; }

        public string AdditionalDescription
        {
            get
            {
                string soilType;
                // Only the four filler types produce text; None or any other value gives null.
                switch (Type)
                {
                    case Types.Sand:
                        soilType = "песчаным";
                        break;
                    case Types.SandyLoam:
                        soilType = "супесчаным";
                        break;
                    case Types.Loam:
                        soilType = "суглинистым";
                        break;
                    case Types.Clay:
                        soilType = "глинистым";
                        break;
                    default:
                        return null;
                }

                // The percentage is appended here only when CanShowProperties is false; otherwise
                // it appears in Description instead. For example, a clay filler at 25 gets the
                // clay phrase followed by "(25%)", while at 35 the phrase has no percentage.
                return CanShowProperties ? $"c {soilType} заполнителем" : $"c {soilType} заполнителем {ParticlesStr}";
            }
        }

        /// <summary>
        /// Строка с заполнителем
        /// </summary>
        private string ParticlesStr => $"({(ParticlesOfSoil.HasValue ? Math.Round(ParticlesOfSoil.Value).ToString(CultureInfo.InvariantCulture) : null)}%)";

        /// <summary>
        /// ParticlesStr rounds the share with Math.Round's default midpoint-to-even rule and
        /// invariant culture, so 42.5 shows as "(42%)" and 43.5 as "(44%)"; a null share gives
        /// "(%)". Description exists only when CanShowProperties is true, and then joins the
        /// prefix, that share and the base description.
        /// </summary>
        public override string Description => CanShowProperties ? $"{PrefixName} {ParticlesStr} - {base.Description}" : null;

        public override IEnumerable<BaseSoil> GetProperties()
        {
            // Each filler type yields its own fresh property objects; None yields nothing.
            // Feminine is set for sandy loam and clay, whose Russian nouns are feminine, and
            // SoilByDgyp is given the filler type. Sand gets SandByGrade where the loamy types get
            // their T17 and Il properties.
            switch (Type)
            {
                case Types.Sand:
                    yield return new SandByGrade();
                    yield return new SoilByIr();
                    yield return new SoilByDsal();
                    yield return new SoilByDgyp
                    {
                        LargeSoilAggregateType = Type
                    };
                    break;
                case Types.SandyLoam:
                    yield return new SandyLoamByT17();
                    yield return new SandyLoamByIl(true);
                    yield return new SoilByIr { Feminine = true };
                    yield return new SoilByDsal { Feminine = true };
                    yield return new SoilByDgyp { LargeSoilAggregateType = Type, Feminine = true };
                    break;
                case Types.Loam:
                    yield return new LoamByT17();
                    yield return new SoilByIl(true);
                    yield return new SoilByIr();
                    yield return new SoilByDsal();
                    yield return new SoilByDgyp { LargeSoilAggregateType = Type };
                    break;
                case Types.Clay:
                    yield return new ClayByT17();
                    yield return new SoilByIl(true) { Feminine = true };
                    yield return new SoilByIr { Feminine = true };
                    yield return new SoilByDsal { Feminine = true };
                    yield return new SoilByDgyp { LargeSoilAggregateType = Type, Feminine = true };
                    break;
            }
        }

        public override IEnumerable<BaseSoil> GetFrozenProperties()
        {
            // The frozen sets keep the leading properties of the unfrozen ones. They replace
            // SoilByDsal with FrozenContinentalSaltedSoilByDsal and FrozenMarineSaltedSoilByDsal,
            // drop SoilByDgyp, and move the Il property to the end.
            switch (Type)
            {
                case Types.Sand:
                    yield return new SandByGrade();
                    yield return new SoilByIr();
                    yield return new Properties.FrozenSoils.FrozenContinentalSaltedSoilByDsal();
                    yield return new Properties.FrozenSoils.FrozenMarineSaltedSoilByDsal();
                    break;
                case Types.SandyLoam:
                    yield return new SandyLoamByT17();
                    yield return new SoilByIr { Feminine = true };
                    yield return new Properties.FrozenSoils.FrozenContinentalSaltedSoilByDsal() { Feminine = true };
                    yield return new Properties.FrozenSoils.FrozenMarineSaltedSoilByDsal() { Feminine = true };
                    yield return new SandyLoamByIl(true);
                    break;
                case Types.Loam:
                    yield return new LoamByT17();
                    yield return new SoilByIr();
                    yield return new Properties.FrozenSoils.FrozenContinentalSaltedSoilByDsal();
                    yield return new Properties.FrozenSoils.FrozenMarineSaltedSoilByDsal();
                    yield return new SoilByIl(true);
                    break;
                case Types.Clay:
                    yield return new ClayByT17();
                    yield return new SoilByIr { Feminine = true };
                    yield return new Properties.FrozenSoils.FrozenContinentalSaltedSoilByDsal() { Feminine = true };
                    yield return new Properties.FrozenSoils.FrozenMarineSaltedSoilByDsal() { Feminine = true };
                    yield return new SoilByIl(true) { Feminine = true };
                    break;
            }
        }

        public static LargeSoilAggregate Create(SoilParams soilParams)
        {
            LargeSoilAggregate.Types type = LargeSoilAggregate.Types.None;
            double? particles = null;

            // The loamy branch needs Ip of at least 0.01 and a DiameterLess2 share above 0 and up
            // to 100, and it takes precedence over the sand branch whenever both could apply.
            // Example: Ip 0.05 with DiameterLess2 35 takes this branch and keeps 35 as the share.
            if (soilParams.Ip.HasValue && MathUtils.GreaterEqual(soilParams.Ip.Value, 0.01) && soilParams.DiameterLess2.HasValue && MathUtils.RangeLeftOpenedRightClosed(soilParams.DiameterLess2.Value, 0, 100))
            {
                // A loamy result other than sandy loam, loam or clay ends Create with null at once
                // rather than falling back to sand.
                switch (DispersiveSoil.CalculateLoamySoil(soilParams))
                {
                    case DispersiveSoil.Types.SandyLoam:
                        type = LargeSoilAggregate.Types.SandyLoam;
                        break;
                    case DispersiveSoil.Types.Loam:
                        type = LargeSoilAggregate.Types.Loam;
                        break;
                    case DispersiveSoil.Types.Clay:
                        type = LargeSoilAggregate.Types.Clay;
                        break;
                    default:
                        return null;
                }
                particles = soilParams.DiameterLess2;
            }
            else if (soilParams.DiameterFrom005To2.HasValue && MathUtils.RangeLeftOpenedRightClosed(soilParams.DiameterFrom005To2.Value, 0, 100))
            {
                // Reached only when the loamy conditions fail; for example, with Ip missing and
                // DiameterFrom005To2 at 45, the result is a sand filler with share 45.
                type = LargeSoilAggregate.Types.Sand;
                particles = soilParams.DiameterFrom005To2;
            }

            // With neither branch taken the type stays None and no filler is created.
            if (type != LargeSoilAggregate.Types.None)
                return new LargeSoilAggregate { Type = type, ParticlesOfSoil = particles };

            return null;
        }

        protected override void ReadXmlAttributes(XmlReader reader)
        {
            base.ReadXmlAttributes(reader);

            var particlesOfSoilStr = reader.GetAttribute(ParticlesOfSoilXmlAttributeName);
            // Missing or unparsable text leaves the value null. Parsing uses the invariant culture,
            // just as ToString does in WriteXml; a comma decimal separator is also accepted.
            ParticlesOfSoil = string.IsNullOrEmpty(particlesOfSoilStr) || !double.TryParse(particlesOfSoilStr.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var val) ? (double?)null : val;
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // The attribute is omitted for a null share, which ReadXmlAttributes reads back as
            // null; invariant culture keeps a point as the decimal separator.
            if (ParticlesOfSoil.HasValue)
                writer.WriteAttributeString(ParticlesOfSoilXmlAttributeName, ParticlesOfSoil.Value.ToString(CultureInfo.InvariantCulture));
        }

        #region Equals

        public override object Clone()
        {
            return new LargeSoilAggregate(this);
        }

        private bool Equals(LargeSoilAggregate other)
        {
            // Nullable equality treats two null shares as equal, and a null and a value as
            // different.
            return base.Equals(other) && ParticlesOfSoil.Equals(other.ParticlesOfSoil);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is LargeSoilAggregate && Equals((LargeSoilAggregate)obj);
        }

        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so the base hash is scaled by 397 before the
            // share's hash is mixed in; a null share hashes as 0.
            return base.GetHashCode() * 397 ^ ParticlesOfSoil.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Возможность показывать св-ва грунта
        /// </summary>
        public bool CanShowProperties
        {
            get
            {
                // The filler counts as showable only above a threshold share: more than 40 for
                // sand and more than 30 for the loamy types; None gives false. For example, sand
                // at 40 gives false and at 41 true; clay at 30 gives false and at 31 true.
                switch (Type)
                {
                    case Types.Sand:
                        return !MathUtils.LessEqual(ParticlesOfSoil, 40);
                    case Types.SandyLoam:
                    case Types.Loam:
                    case Types.Clay:
                        return !MathUtils.LessEqual(ParticlesOfSoil, 30);
                    default:
                        return false;
                }
            }
        }
    }
}
