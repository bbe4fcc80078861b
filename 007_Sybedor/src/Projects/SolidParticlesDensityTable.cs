/*
 * Stores density values for sand grades and for loamy soils and picks one for a classified soil.
 * GetPs reads the dispersive-soil type from the classification: sand maps by grade to one of five
 * stored values, loamy soil interpolates the six LoamyValues over the ip nodes, and anything else
 * yields null.
 */
using System;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Types;
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using System.Xml.Serialization;

namespace Sybedor.Projects
{
    public sealed class SolidParticlesDensityTable
    {
        /// <summary>
        /// Member order is the index into LoamyValues and matches the order of the IpByLoamy nodes,
        /// so reordering or inserting members shifts which stored value each one reads.
        /// </summary>
        public enum IpValues
        {
            Ip003,
            Ip007,
            Ip010,
            Ip017,
            Ip020,
            Ip034
        }

        /// <summary>
        /// Six nodes, one per IpValues member and per default LoamyValues entry; with defaults an
        /// ip of 0.07 sits on the node paired with 2.7.
        /// </summary>
        private static readonly LinearInterpolation IpByLoamy =
            new LinearInterpolation(new double[] { 0.03, 0.07, 0.1, 0.17, 0.2, 0.34 });

        double? GetSandValue(SandByGrade.Properties sandByGrade)
        {
            switch (sandByGrade)
            {
                //Песок гравелистый
                case SandByGrade.Properties.Gravelly:
                    return SandGravellyValue;

                //Песок крупный
                case SandByGrade.Properties.Large:
                    return SandLargeValue;

                //Песок средней крупности
                case SandByGrade.Properties.MediumSize:
                    return SandMediumSizeValue;

                //Песок мелкий
                case SandByGrade.Properties.Fine:
                    return SandFineValue;

                //Песок пылеватый
                case SandByGrade.Properties.Silty:
                    return SandSiltyValue;
            }

            // Reached for any grade not listed above, so the caller gets null rather than a
            // default density.
            return null;
        }

        [XmlElement("SandGravellyValue")]
        public double SandGravellyValue { get; set; }

        [XmlElement("SandLargeValue")]
        public double SandLargeValue { get; set; }

        [XmlElement("SandMediumSizeValue")]
        public double SandMediumSizeValue { get; set; }

        [XmlElement("SandFineValue")]
        public double SandFineValue { get; set; }

        [XmlElement("SandSiltyValue")]
        public double SandSiltyValue { get; set; }

        /// <summary>
        /// Requires LoamyValues to be set with at least six entries; a table built by the
        /// constructor instead of CreateDefault has it null.
        /// </summary>
        public double this[IpValues ipValue]
        {
            get { return LoamyValues[(int)ipValue]; }
            set { LoamyValues[(int)ipValue] = value; }
        }

        [XmlArray("LoamyValues")]
        [XmlArrayItem("Value")]
        public double[] LoamyValues { get; set; }

        public static SolidParticlesDensityTable CreateDefault()
        {
            var table = new SolidParticlesDensityTable();

            table.SandGravellyValue = 2.66;
            table.SandLargeValue = 2.66;
            table.SandMediumSizeValue = 2.66;
            table.SandFineValue = 2.66;
            table.SandSiltyValue = 2.66;

            table.LoamyValues = new[] { 2.66, 2.7, 2.712, 2.74, 2.74, 2.74 };

            return table;
        }

        /// <summary>
        /// Returns null when the classification is null, has no DispersiveSoil type, is sand
        /// without a SandByGrade property, or is loamy without ip.
        /// </summary>
        public double? GetPs(SoilClassificationObj soilClassificationObj, double? ip)
        {
            if (null == soilClassificationObj)
                return null;

            var soilType = soilClassificationObj.GetType<DispersiveSoil>();

            if (null == soilType)
                return null;

            if (soilType.Type == DispersiveSoil.Types.Sand)
            {
                var sand = soilClassificationObj.GetProperty<SandByGrade>();
                if (sand != null)
                    return GetSandValue(sand.Type);
            }

            else if (soilType.IsLoamySoil && ip != null)
            {
                return IpByLoamy.Calculate(ip.Value, LoamyValues);
            }

            return null;
        }


    }
}
