/*
 * Describes a soil's geological age as a range of epochs from PeriodStart to PeriodEnd, where
 * either end may be missing, plus an optional RTF form. The Epoch enum numbers epochs from 0
 * upward. Both the membership indexer and GeoAgeString rely on that numeric order and accept the
 * two ends in either order. Each epoch carries a display colour, a short mark and a pair of names
 * in attributes, read back by reflection in GetEpochColor and GetEpochMark. Equality compares the
 * stored ends and the RTF, not the span they cover.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;
using Common.EnumExtensions;
using JetBrains.Annotations;

namespace Sybedor.Soils
{
    public sealed class GeoAge : ICloneable, IEquatable<GeoAge>
    {
        /// <summary>
        /// Private attribute that attaches an opaque display colour (alpha fixed at 255) to an
        /// Epoch member. It is read only through GetEpochColor.
        /// </summary>
        private sealed class EpochColor : Attribute
        {
            private readonly Color _epochColor;

            public EpochColor(byte r, byte g, byte b)
            {
                _epochColor = new Color
                {
                    A = 255,
                    R = r,
                    G = g,
                    B = b
                };
            }

            public Color Color { get { return _epochColor; } }
        }

        /// <summary>
        /// Private attribute that attaches the short mark text to an Epoch member. It is read by
        /// GetEpochMark and therefore by GeoAgeString.
        /// </summary>
        private class EpochMark : Attribute
        {
            private readonly string _mark;

            public EpochMark(string mark)
            {
                _mark = mark;
            }

            public string Mark { get { return _mark; } }
        }

        /// <summary>
        /// Range checks and GeoAgeString compare these numeric values. Renumbering or reordering
        /// members changes which epochs fall inside a stored range, even though XmlSerializer
        /// writes enum values by member name.
        /// </summary>
        public enum Epoch
        {
            #region Квартер

            [EpochColor(255, 242, 211)][EpochMark("QIV")][EnumDescriptionPair("Современная", "современный")]
            Sovremennaya = 0,

            [EpochColor(255, 242, 199)][EpochMark("QIII")][EnumDescriptionPair("Позднечетвертичная", "верхнечетвертичный")]
            PozdneChetvertichnaya = 1,

            [EpochColor(255, 242, 186)][EpochMark("QII")][EnumDescriptionPair("Среднечетвертичная", "среднечетвертичный")]
            SredneChetvertichnaya = 2,

            [EpochColor(255, 237, 179)][EpochMark("QI")][EnumDescriptionPair("Раннечетвертичная", "нижнечетвертичный")]
            RanneChetvertichnaya = 3,

            #endregion

            #region Неоген

            [EpochColor(255, 255, 153)][EpochMark("N2")][EnumDescriptionPair(
                "Поздненеогеновая/плиоценовая", "плиоценовый")]
            PozdneNeogenovaya = 4,

            [EpochColor(255, 255, 0)][EpochMark("N1")][EnumDescriptionPair("Ранненеогеновая/миоценовая", "миоценовый")]
            RanneNeogenovaya = 5,

            #endregion

            #region Палеоген

            [EpochColor(253, 192, 122)][EpochMark("P3")][EnumDescriptionPair(
                "Позднепалеогеновая/олигоценовая", "олигоценовый")]
            PozdnePaleogenovaya = 6,

            [EpochColor(253, 180, 108)][EpochMark("P2")][EnumDescriptionPair("Среднепалеогеновая/эоценовая", "эоценовый")]
            SrednePaleogenovaya = 7,

            [EpochColor(253, 167, 95)][EpochMark("P1")][EnumDescriptionPair(
                "Раннепалеогеновая/палеоценовая", "палеоценовый")]
            RannePaleogenovaya = 8,

            #endregion

            #region Мел

            [EpochColor(166, 216, 74)][EpochMark("K2")][EnumDescriptionPair("Позднемеловая", "верхнемеловой")]
            PozdneMelovaya = 9,

            [EpochColor(140, 205, 87)][EpochMark("K1")][EnumDescriptionPair("Раннемеловая", "нижнемеловой")]
            RanneMelovaya = 10,

            #endregion

            #region Юра

            [EpochColor(179, 227, 238)][EpochMark("I3")][EnumDescriptionPair("Позднеюрская", "верхнеюрский")]
            PozdneYurskaya = 11,

            [EpochColor(128, 207, 216)][EpochMark("I2")][EnumDescriptionPair("Cреднеюрская", "среднеюрский")]
            SredneYurskaya = 12,

            [EpochColor(66, 174, 208)][EpochMark("I1")][EnumDescriptionPair("Раннеюрская", "нижнеюрский")]
            RanneYurskaya = 13,

            #endregion

            #region Триас

            [EpochColor(189, 140, 195)][EpochMark("T3")][EnumDescriptionPair("Позднетриасовая", "верхнетриасовый")]
            PozdneTriasovaya = 14,

            [EpochColor(177, 104, 177)][EpochMark("Т2")][EnumDescriptionPair("Среднетриасовая", "среднетриасовый")]
            SredneTriasovaya = 15,

            [EpochColor(152, 57, 153)][EpochMark("Т1")][EnumDescriptionPair("Раннетриасовая", "нижнетриасовый")]
            RanneTriasovaya = 16,

            #endregion

            #region Пермь

            [EpochColor(251, 167, 148)][EpochMark("Ᵽ2")][EnumDescriptionPair("Позднепермская", "верхнепермский")]
            PozdnePermskaya = 17,

            [EpochColor(251, 116, 92)][EpochMark("Ᵽ1")][EnumDescriptionPair("Раннепермская", "нижнепермский")]
            RannePermskaya = 18,

            [EpochColor(126, 171, 121)][EpochMark("C3")][EnumDescriptionPair(
                "Позднекаменноугольная", "верхнекаменноугольный")]
            PozdneKamennougolnaya = 19,

            [EpochColor(140, 191, 136)][EpochMark("C2")][EnumDescriptionPair(
                "Среднекаменноугольная", "среднекаменноугольный")]
            SredneKamennougolnaya = 20,

            [EpochColor(153, 209, 148)][EpochMark("C1")][EnumDescriptionPair(
                "Раннекаменноугольная", "нижнекаменноугольный")]
            RanneKamennougolnaya = 21,

            #endregion

            #region Девон

            [EpochColor(241, 225, 157)][EpochMark("D3")][EnumDescriptionPair("Позднедевонская", "верхнедевонский")]
            PozdneDevonskaya = 22,

            [EpochColor(241, 200, 104)][EpochMark("D2")][EnumDescriptionPair("Среднедевонская", "среднедевонский")]
            SredneDevonskaya = 23,

            [EpochColor(229, 172, 77)][EpochMark("D1")][EnumDescriptionPair("Раннедевонская", "нижнедевонский")]
            RanneDevonskaya = 24,

            #endregion

            #region Силур

            [EpochColor(191, 230, 207)][EpochMark("S2")][EnumDescriptionPair(
                "Позднесилурийская", "верхнесилурийский")]
            PozdneSiluriyskaya = 25,

            [EpochColor(153, 215, 179)][EpochMark("S1")][EnumDescriptionPair(
                "Раннесилурийская", "нижнесилурийский")]
            RanneSiluriyskaya = 26,

            #endregion

            #region Ордовик

            [EpochColor(127, 202, 147)][EpochMark("О3")][EnumDescriptionPair(
                "Позднеордовикская", "верхнеордовикский")]
            PozdneOrdovikskaya = 27,

            [EpochColor(77, 180, 126)][EpochMark("О2")][EnumDescriptionPair(
                "Среднеордовикская", "среднеордовикский")]
            SredneOrdovikskaya = 28,

            [EpochColor(26, 157, 111)][EpochMark("O1")][EnumDescriptionPair(
                "Раннеордовикская", "нижнеордовикский")]
            RanneOrdovikskaya = 29,

            #endregion

            #region Кембрий

            [EpochColor(179, 224, 149)][EpochMark("€3")][EnumDescriptionPair("Позднекембрийская", "верхнекембрийский")]
            PozdneKembriyskaya = 30,

            [EpochColor(159, 200, 127)][EpochMark("€2")][EnumDescriptionPair("Среднекембрийская", "среднекембрийский")]
            SredneKembriyskaya = 31,

            [EpochColor(140, 176, 108)][EpochMark("€1")][EnumDescriptionPair("Раннекембрийская", "нижнекембрийский")]
            RanneKembriyskaya = 32,

            #endregion
        }

        public bool this[Epoch epoch]
        {
            get
            {
                // With neither end set, no epoch belongs to the age.
                if (PeriodStart == null && PeriodEnd == null)
                    return false;

                if (PeriodStart != null && PeriodEnd != null)
                {
                    // Accepts the ends in either order: the first clause covers Start below End,
                    // the second covers End at or below Start. Example: Start = 13, End = 11 makes
                    // the first clause false and the second true for 11, 12 and 13. Equal ends
                    // match only that one epoch.
                    return (PeriodStart < PeriodEnd && (epoch >= PeriodStart && epoch <= PeriodEnd)) || (epoch >= PeriodEnd && epoch <= PeriodStart);
                }

                // With one end set, the age is that single epoch.
                return epoch == (PeriodStart ?? PeriodEnd);
            }
        }

        public static IEnumerable<Epoch> AllEpochs
        {
            get { return Enum.GetValues(typeof(Epoch)).Cast<Epoch>(); }
        }

        /// <summary>
        /// Both ends are nullable, so an empty or one-sided age can be stored and round-tripped
        /// through XML.
        /// </summary>
        [XmlElement("PeriodStart")]
        public Epoch? PeriodStart { get; set; }

        [XmlElement("PeriodEnd")]
        public Epoch? PeriodEnd { get; set; }

        [XmlIgnore]
        public string GeoAgeString
        {
            get
            {
                if (PeriodStart == null && PeriodEnd == null)
                    return string.Empty;
                // Only one end is set: the result is just its mark, with no hyphen.
                if (PeriodStart == null || PeriodEnd == null)
                    return GetEpochMark(this.PeriodStart ?? this.PeriodEnd ?? Epoch.Sovremennaya);
                // Both ends set: the mark of the higher-numbered epoch always comes first,
                // whichever end holds it. Example: Start = 11, End = 13 takes the last branch and
                // gives mark(13), a hyphen, then mark(11). Equal ends give the same mark twice.
                if (PeriodStart > PeriodEnd)
                    return GetEpochMark(this.PeriodStart.Value) + "-" + GetEpochMark(this.PeriodEnd ?? Epoch.Sovremennaya);
                return GetEpochMark(this.PeriodEnd.Value) + "-" + GetEpochMark(this.PeriodStart ?? Epoch.Sovremennaya);
            }
        }

        [XmlElement("GeoAgeRtf")]
        public string GeoAgeRtf { get; set; }

        /// <summary>
        /// XmlSerializer calls this to skip writing GeoAgeRtf when it is null.
        /// </summary>
        [UsedImplicitly]
        public bool ShouldSerializeGeoAgeRtf()
        {
            return GeoAgeRtf != null;
        }

        public object Clone()
        {
            // Copies both ends and the RTF. These are nullable enums and a string, so the clone
            // shares no mutable state with the original.
            return new GeoAge { PeriodStart = PeriodStart, PeriodEnd = PeriodEnd, GeoAgeRtf = GeoAgeRtf };
        }

        public bool Equals(GeoAge other)
        {
            // Compares the stored ends position by position. Start = 11, End = 13 is not equal to
            // Start = 13, End = 11, even though the indexer gives both the same epochs. Lifted
            // nullable comparison treats two missing ends as equal.
            return other != null && PeriodStart == other.PeriodStart && PeriodEnd == other.PeriodEnd && GeoAgeRtf == other.GeoAgeRtf;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            // The reference check short-circuits the field comparison when obj is this same
            // instance.
            return ReferenceEquals(this, obj) || Equals(obj as GeoAge);
        }

        public override int GetHashCode()
        {
            // Every instance returns the same hash, which stays consistent with Equals whatever
            // the fields hold. Hash-based collections therefore tell GeoAge instances apart only
            // through Equals.
            return 7;
        }

        public static Color GetEpochColor(Epoch epoch)
        {
            // Finds the enum field named by the value and reads its EpochColor. A member without
            // one yields a default Color.
            var attrs = (EpochColor[])epoch.GetType().GetField(epoch.ToString()).GetCustomAttributes(typeof(EpochColor), false);
            return attrs.Any() ? attrs[0].Color : new Color();
        }

        public static string GetEpochMark(Epoch epoch)
        {
            var attrs = (EpochMark[])epoch.GetType().GetField(epoch.ToString()).GetCustomAttributes(typeof(EpochMark), false);
            // A member without an EpochMark gives an empty string, which GeoAgeString then joins
            // as-is.
            return attrs.Count() != 0 ? attrs[0].Mark : String.Empty;
        }
    }
}
