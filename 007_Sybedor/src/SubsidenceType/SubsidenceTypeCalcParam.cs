/*
 * Holds the settings for one subsidence calculation. These are the probe selection algorithm, the
 * chosen holes, the Ige guid, the list of pressures, the water saturation coefficient and the
 * step. Every value lives in the nested CalcParamData, which the outer object reaches through
 * Data, and each wrapper property reads or writes that object directly. CalcParamData carries the
 * XML mapping, so its element names and its enum member names make up the stored format.
 */
using Common.EnumExtensions;
using Sybedor.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.SubsidenceType
{
    public sealed class SubsidenceTypeCalcParam : GeoSyncObject<SubsidenceTypeCalcParam.CalcParamData>, CommonModel.INamedObject
    {
        public ChoiceProbeAlgorithm Algorithm
        {
            get => Data.Algorithm;
            set => Data.Algorithm = value;
        }

        public List<Guid> Holes
        {
            get => Data.Holes;
            set => Data.Holes = value;
        }

        public Guid Ige
        {
            get => Data.Ige;
            set => Data.Ige = value;
        }

        /// <summary>
        /// Only a getter is exposed, but the list it returns is the live one inside Data. Callers
        /// add or remove pressures in place rather than replacing the list.
        /// </summary>
        public List<double> SubsidencePressures => Data.SubsidencePressures;

        public double? WaterSaturationCoefficient
        {
            get => Data.WaterSaturationCoefficient;
            set => Data.WaterSaturationCoefficient = value;
        }

        public double? Step
        {
            get => Data.Step;
            set => Data.Step = value;
        }

        public override string TypeName { get { return "Расчет просадочности"; } }

        public string Name
        {
            get => Data.Name;
            set => Data.Name = value;
        }

        /// <summary>
        /// XmlSerializer writes enum values by member name, not by number. Renaming a member breaks
        /// reading of stored data even though the numeric values are fixed.
        /// </summary>
        public enum ChoiceProbeAlgorithm
        {
            [EnumDescription("По скважине (с заданным шагом по глубине)")]
            ByHoleWithDepthInterval = 0,
            [EnumDescription("По объекту (по совпадению глубин проб)")]
            ByProjectWithDepthProbe = 1,
            [EnumDescription("По объекту (с заданным шагом по абс. отметке)")]
            ByProjectWithAbsElevationInterval = 2,
        }

        [XmlType("CalcParamData")]
        public sealed class CalcParamData
        {
            /// <summary>
            /// The defaults apply to new objects and to any XML that lacks these elements. Both
            /// lists start non-null, the coefficient starts at 1 and the step at 2.
            /// </summary>
            public CalcParamData()
            {
                Name = string.Empty;

                Holes = new List<Guid>();
                WaterSaturationCoefficient = 1;
                Step = 2;
                SubsidencePressures = new List<double>();
            }

            [XmlElement(ElementName = "Name")]
            public string Name { get; set; }

            [XmlElement(ElementName = "Algorithm")]
            public ChoiceProbeAlgorithm Algorithm { get; set; }

            /// <summary>
            /// An XmlElement attribute on a list makes XmlSerializer write one repeated "Holes"
            /// element per guid with no wrapper element. SubsidencePressures instead uses an
            /// XmlArray wrapper with "double" items.
            /// </summary>
            [XmlElement(ElementName = "Holes")]
            public List<Guid> Holes { get; set; }

            [XmlElement(ElementName = "Ige")]
            public Guid Ige { get; set; }

            [XmlArray("SubsidencePressures")]
            [XmlArrayItem("double")]
            public List<double> SubsidencePressures { get; set; }

            [XmlElement(ElementName = "WaterSaturationCoefficient")]
            public double? WaterSaturationCoefficient { get; set; }
            [XmlElement(ElementName = "Step")]
            public double? Step { get; set; }

        }
    }
}
