/*
 * Wraps a CodificatorData record, the part written by XmlSerializer, behind properties for a name,
 * a description, a color, a soil type with its description, a number, a drawing style and a Soil.
 * Soil is created on first access and also holds the SpClassification value. CalculateSimilarity
 * scores how closely an Ige matches this entry's soil by geo age, genetic index and classification
 * words, and returns a percentage from 0 to 100.
 */
namespace Sybedor.Codificator
{
    using System.Xml.Serialization;
    using System.Windows.Media;
    using System.Linq;
    using CommonModel;
    using Common;
    using Soils;
    using Iges;
    using Calculates.SoilClassification;

    public sealed class Codificator : GeoSyncObject<Codificator.CodificatorData>, INamedObject
    {
        #region TypeName

        public override string TypeName => "Код ИГЭ";

        #endregion

        public string Name
        {
            get => Data.IgeName;
            set
            {
                Data.IgeName = value;
            }
        }

        /// <summary>
        /// Creates an empty Soil and stores it in Data on first read, so SpClassification and
        /// CalculateSimilarity never get null here, even when deserialized data had no Soil
        /// element.
        /// </summary>
        public Soil Soil => Data.Soil ?? (Data.Soil = new Soil());

        public string Description
        {
            get => Data.Description;
            set
            {
                Data.Description = value;
            }
        }

        /// <summary>
        /// Returns the percentage of this entry's features that are found in the given Ige. Geo age
        /// and genetic index each count once when set on this Soil, and each space-separated word
        /// of the classification string counts once. Example: geo age is set and matches, and
        /// classification "a b c" is compared with "b c d"; the total is 1 + 3 = 4, the matches are
        /// 1 + 2 = 3, and the result is 75.
        /// </summary>
        public double CalculateSimilarity(Ige ige)
        {
            if (ige == null)
            {
                return 0d;
            }

            int totalCount = 0;

            if (Soil.GeoAge != null && !string.IsNullOrEmpty(Soil.GeoAge.GeoAgeString))
            {
                totalCount++;
            }

            if (Soil.GeneticIndex != null && !string.IsNullOrEmpty(Soil.GeneticIndex.GeneticIndexesString))
            {
                totalCount++;
            }

            // A missing classification on either side returns 0 before any words are counted, even
            // when age and index would match.
            if (Soil.SoilClassification == null)
            {
                return 0.0;
            }

            if (ige.Classification == null)
            {
                return 0.0;
            }

            totalCount += Soil.SoilClassification.ClassificationString.Split(' ').Count();

            int matchCount = 0;

            if (Soil.GeoAge != null && !string.IsNullOrEmpty(Soil.GeoAge.GeoAgeString) && Soil.GeoAge.GeoAgeString == ige.GeoAge.GeoAgeString)
            {
                matchCount++;
            }

            if (Soil.GeneticIndex != null && !string.IsNullOrEmpty(Soil.GeneticIndex.GeneticIndexesString) && Soil.GeneticIndex.GeneticIndexesString == ige.GeneticIndex.GeneticIndexesString)
            {
                matchCount++;
            }

            // Intersect yields distinct words, so a word repeated in this classification adds to
            // the total at each occurrence but matches only once.
            matchCount += Soil.SoilClassification.ClassificationString.Split(' ').Intersect(ige.Classification.ClassificationString.Split(' ')).Count();

            return (matchCount * 100.0) / totalCount;
        }

        public Color Color
        {
            get => Data.Color;
            set { Data.Color = value; }
        }

        /// <summary>
        /// Номер (код) грунта по ГЭСН.
        /// </summary>
        public string NumberGesn
        {
            get => Data.NumberGesn;
            // A null assignment is stored as an empty string.
            set { Data.NumberGesn = value == null ? string.Empty : value; }
        }

        public IgeSoilType IgeSoilType
        {
            get => Data.IgeSoilType;
            set { Data.IgeSoilType = value; }
        }

        public string IgeSoilTypeDescription
        {
            get => Data.IgeSoilTypeDescription;
            set { Data.IgeSoilTypeDescription = value; }
        }

        public SpSoilClassificationObj SpClassification
        {
            get => Soil.SpSoilClassification;
            set { Soil.SpSoilClassification = value; }
        }

        public string DwgStyle
        {
            get => Data.DwgStyle;
            set { Data.DwgStyle = value; }
        }

        /// <summary>
        /// XmlSerializer reads and writes this class under fixed element names, so changing an
        /// ElementName or the XmlType means data already written can no longer be read.
        /// </summary>
        [XmlType("CodificatorData")]
        public sealed class CodificatorData
        {
            [XmlElement(ElementName = "IgeName")]
            public string IgeName { get; set; }

            [XmlElement(ElementName = "Soil")]
            public Soil Soil { get; set; }

            [XmlElement(ElementName = "Description")]
            public string Description { get; set; }

            [XmlElement(ElementName = "Color")]
            public Color Color { get; set; }

            [XmlElement(ElementName = "IgeSoilType")]
            public IgeSoilType IgeSoilType { get; set; }

            [XmlElement(ElementName = "IgeSoilTypeDescription")]
            public string IgeSoilTypeDescription { get; set; }

            [XmlElement(ElementName = "NumberGesn")]
            public string NumberGesn { get; set; }

            [XmlElement(ElementName = "DwgStyle")]
            public string DwgStyle { get; set; }
        }
    }
}
