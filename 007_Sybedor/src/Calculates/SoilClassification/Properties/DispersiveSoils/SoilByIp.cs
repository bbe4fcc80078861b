/*
 * Labels a dispersive soil as sandy loam, loam or clay by taking the result of
 * DispersiveSoil.CalculateLoamySoil and mapping it onto its own enum, which TableName ties to a
 * fixed table label.
 */
using Common.EnumExtensions;
using System;
using System.Xml.Serialization;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class SoilByIp : BaseSoilProperty<SoilByIp.Properties>
    {
        private const string Table = "Таблица Б.13";
        public override string TableName { get { return Table; } }

        public override void Calculate(SoilParams soilParams)
        {
            switch (DispersiveSoil.CalculateLoamySoil(soilParams))
            {
                case DispersiveSoil.Types.SandyLoam:
                    Type = Properties.SandyLoam;
                    break;
                case DispersiveSoil.Types.Loam:
                    Type = Properties.Loamy;
                    break;
                case DispersiveSoil.Types.Clay:
                    Type = Properties.Clay;
                    break;
                // Any other result from the shared classifier, including ones not listed here,
                // becomes None, so Type is always overwritten.
                default:
                    Type = Properties.None;
                    break;
            }
        }

        /// <summary>
        /// Every class here nests an enum named Properties, so the XmlType name keeps their XML
        /// type names apart.
        /// </summary>
        [XmlType(TypeName = "SoilPropertiesByIp")]
        public enum Properties : byte
        {
            [EnumDescriptionPair()]
            None = 0,

            [EnumDescriptionPair("супесчаный", "супесчаная")]
            SandyLoam = 1,

            [EnumDescriptionPair("суглинистый", "суглинистая")]
            Loamy = 2,

            [EnumDescriptionPair("глинистый", "глинистая")]
            Clay = 3
        }
    }
}
