/*
 * Holds per-project survey settings serialized as XML elements: work dates, descriptive site
 * texts, the solid-particle density table, water-formula thresholds and two calculation switches.
 * CreateDefault builds a filled instance, while OnSettingsLoaded repairs an instance whose tables
 * came back null.
 */
using System;
using System.Xml.Serialization;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Projects
{
    public sealed class ProjectSettings
    {
        private bool _calcFrozenSoilBySnip;

        [XmlElement(ElementName = "StartWorksDate")]
        public DateTime? StartWorksDate { get; set; }

        [XmlElement(ElementName = "EndWorksDate")]
        public DateTime? EndWorksDate { get; set; }

        [XmlElement(ElementName = "GeomorphologicalPosition")]
        public string GeomorphologicalPosition { get; set; }

        [XmlElement(ElementName = "Relief")]
        public string Relief { get; set; }

        [XmlElement(ElementName = "Hydrography")]
        public string Hydrography { get; set; }

        [XmlElement(ElementName = "Region")]
        public string Region { get; set; }

        [XmlElement(ElementName = "PsTable")]
        public SolidParticlesDensityTable PsTable { get; set; }

        [XmlElement(ElementName = "WaterFormulaTable")]
        public WaterFormulaSettings WaterFormulaTable { get; set; }


        /// <summary>
        /// Initialized to true so an instance made by the parameterless constructor, as
        /// XmlSerializer does, keeps true when the XML has no CalcDalNiisByFormula element; the
        /// frozen-soil switch instead defaults to false.
        /// </summary>
        private bool _calcDalniisByFormula = true;
        [XmlElement(ElementName = "CalcDalNiisByFormula")]
        public bool CalcDalNiisByFormula
        {
            get { return _calcDalniisByFormula; }
            set { _calcDalniisByFormula = value; }
        }

        [XmlElement(ElementName = "CalcFrozenSoilBySnip")]
        public bool CalcFrozenSoilBySnip
        {
            get { return _calcFrozenSoilBySnip; }
            set { _calcFrozenSoilBySnip = value; }
        }

        /// <summary>
        /// Only null tables are replaced; tables already present keep their loaded values, and the
        /// switches, dates and text fields are not touched.
        /// </summary>
        public void OnSettingsLoaded()
        {
            if (null == PsTable)
                PsTable = SolidParticlesDensityTable.CreateDefault();

            if (null == WaterFormulaTable)
                WaterFormulaTable = WaterFormulaSettings.CreateDefault();
        }

        /// <summary>
        /// Sets the two switches to the same values their field initializers already give.
        /// </summary>
        public static ProjectSettings CreateDefault()
        {
            return new ProjectSettings
            {
                PsTable = SolidParticlesDensityTable.CreateDefault(),
                WaterFormulaTable = WaterFormulaSettings.CreateDefault(),
                CalcFrozenSoilBySnip = false,
                CalcDalNiisByFormula = true
            };
        }
    }
}
