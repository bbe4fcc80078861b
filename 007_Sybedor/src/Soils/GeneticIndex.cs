/*
 * Records which genetic origin categories apply to a soil as a set held in a serializable list,
 * plus an optional RTF form. Each category carries a long name, a short code and a display colour
 * in attributes on its enum member. GeneticIndexesString joins the codes, and GetIndexColor reads
 * the colour by reflection. AddIndex keeps the list free of duplicates. Equals and GetHashCode
 * treat the list as a set, so order and repeats do not matter.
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
    public sealed class GeneticIndex : ICloneable, IEquatable<GeneticIndex>
    {
        /// <summary>
        /// Starts with an empty list, so a new instance reads as having no categories.
        /// </summary>
        public GeneticIndex()
        {
            GeneticIndexes = new List<Indexes>();
        }

        /// <summary>
        /// Private attribute that attaches a colour to Indexes members. Alpha is fixed at 255, so
        /// every colour is opaque.
        /// </summary>
        private sealed class IndexColor : Attribute
        {
            private readonly Color _indexColor;

            public IndexColor(byte r, byte g, byte b)
            {
                _indexColor = new Color
                {
                    A = 255,
                    R = r,
                    G = g,
                    B = b
                };
            }

            public Color Color { get { return _indexColor; } }
        }

        /// <summary>
        /// The second value of each member's EnumDescriptionPair is the short code used by
        /// GeneticIndexesString. IndexColor gives the member's display colour.
        /// </summary>
        public enum Indexes
        {
            [EnumDescriptionPair("Элювиальные", "e")][IndexColor(255, 153, 241)]
            Elluvialniye = 0,

            [EnumDescriptionPair("Делювиальные", "d")][IndexColor(255, 150, 84)]
            Deluvialniye = 1,

            [EnumDescriptionPair("Коллювиальные", "c")][IndexColor(194, 68, 68)]
            Kolluvialniye = 2,

            [EnumDescriptionPair("Аллювиальные", "a")][IndexColor(120, 40, 100)]
            Alluvialnie = 3,

            [EnumDescriptionPair("Ледниковые", "g")][IndexColor(181, 163, 111)]
            Lednicovie = 4,

            [EnumDescriptionPair("Флювиогляциальные", "f")][IndexColor(113, 184, 113)]
            Fluviogliacialnie = 5,

            [EnumDescriptionPair("Озерные", "l")][IndexColor(153, 228, 255)]
            Ozernie = 6,

            [EnumDescriptionPair("Пролювиальные", "p")][IndexColor(200, 200, 0)]
            Proluvialniye = 7,

            [EnumDescriptionPair("Солифлюкционные", "s")][IndexColor(255, 102, 168)]
            Soliflukcionniye = 8,

            [EnumDescriptionPair("Морские", "m")][IndexColor(102, 232, 255)]
            Morskiye = 9,

            [EnumDescriptionPair("Эоловые", "v")][IndexColor(251, 255, 130)]
            Eoloviye = 10,

            [EnumDescriptionPair("Химические", "ch")][IndexColor(186, 132, 186)]
            Chimicheskiye = 11,

            [EnumDescriptionPair("Озерно-болотные", "lb")][IndexColor(91, 207, 207)]
            OzernoBolotniye = 12,

            [EnumDescriptionPair("Биогенные", "b")][IndexColor(255, 255, 255)]
            Biogenniye = 13,

            [EnumDescriptionPair("Вулканические", "β")][IndexColor(68, 184, 68)]
            Vulkanicheskiye = 14,
            [EnumDescriptionPair("Грязевулканические", "π")][IndexColor(181, 167, 116)]
            GriazeVulkanicheskiye = 15,

            [EnumDescriptionPair("Искусственные (техногенные)", "t")][IndexColor(211, 255, 99)]
            Iskustvenniye = 16,
        }

        public static IEnumerable<Indexes> AllIndexesList
        {
            get { return Enum.GetValues(typeof(Indexes)).Cast<Indexes>(); }
        }

        [XmlElement("GeneticIndexes")]
        public List<Indexes> GeneticIndexes { get; set; }

        [XmlIgnore]
        public string GeneticIndexesString
        {
            get
            {
                // Aggregate without a seed fails on an empty sequence, hence the Any check. Codes
                // are joined in list order with no separator; for example, [Alluvialnie, Ozernie]
                // gives "al".
                return GeneticIndexes.Any() ? GeneticIndexes.Select(
                    i => i.GetDescriptionPair().Item2).Aggregate((a, b) => a + b) : string.Empty;
            }
        }

        [XmlElement("GeneticIndexRtf")]
        public string GeneticIndexRtf { get; set; }

        /// <summary>
        /// XmlSerializer calls this to decide whether to write GeneticIndexRtf, so a null RTF is
        /// left out of the XML.
        /// </summary>
        [UsedImplicitly]
        public bool ShouldSerializeGeneticIndexRtf()
        {
            return GeneticIndexRtf != null;
        }

        public bool this[Indexes index]
        {
            // A null list reads as "no categories" instead of throwing.
            get { return GeneticIndexes != null && GeneticIndexes.Contains(index); }
        }

        public void AddIndex(Indexes index)
        {
            // Recreates the list if it was left null. Categories already present are skipped, so
            // each appears at most once.
            if (GeneticIndexes == null) GeneticIndexes = new List<Indexes>();
            if (GeneticIndexes.Contains(index)) return;
            GeneticIndexes.Add(index);
        }

        public void RemoveIndex(Indexes index)
        {
            GeneticIndexes.Remove(index);
        }

        public object Clone()
        {
            // Copies the list, so adding to or removing from the clone leaves this instance
            // unchanged. The RTF string reference is shared.
            return new GeneticIndex { GeneticIndexes = new List<Indexes>(GeneticIndexes), GeneticIndexRtf = this.GeneticIndexRtf };
        }

        public bool Equals(GeneticIndex other)
        {
            if (other == null)
                return false;
            // Set comparison: neither list holds an element the other lacks, so [a, d] equals [d,
            // a, a]. The RTF text must also match exactly.
            return !GeneticIndexes.Except(other.GeneticIndexes).Any() && !other.GeneticIndexes.Except(GeneticIndexes).Any() && GeneticIndexRtf == other.GeneticIndexRtf;
        }

        public override bool Equals(object obj)
        {
            return obj != null && Equals(obj as GeneticIndex);
        }

        public override int GetHashCode()
        {
            // XOR over distinct values does not depend on order or repeats, which matches the set
            // semantics of Equals. A null RTF hashes like an empty string.
            return GeneticIndexes.Distinct().Aggregate(0, (h, i) => h ^ i.GetHashCode()) ^ (GeneticIndexRtf ?? string.Empty).GetHashCode();
        }

        public static Color GetIndexColor(Indexes index)
        {
            // Reads the IndexColor attribute from the enum field named by the value. A member
            // without one yields a default Color.
            var attrs = (IndexColor[])index.GetType().GetField(index.ToString()).GetCustomAttributes(typeof(IndexColor), false);
            return attrs.Any() ? attrs[0].Color : new Color();
        }
    }
}
