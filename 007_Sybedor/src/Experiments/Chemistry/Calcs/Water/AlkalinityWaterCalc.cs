/*
 * Computes general and free alkalinity from HCl titration volumes, a concentration and the probe
 * volume. When UseSourceDataFromHCO3Exp is set, the getters for the concentration, both volumes
 * and ProbeVol read from the linked Hco3Co3WaterCalc. The setters still write the local values,
 * which the getters then ignore.
 */
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class AlkalinityWaterCalc : BaseCalc
    {
        [XmlElement(ElementName = "HclConcentration")]
        private double? _hclConcentration;
    
        [XmlElement(ElementName = "CommonAlkalinityTitrVol")]
        private double? _commonAlkalinityTitrVol;

        private double? _freeAlkalinityTitrVol;

        public double? HclConcentration
        {
            get => UseSourceDataFromHCO3Exp ? ExternalSource.HclConcentration : _hclConcentration;
            set => _hclConcentration = value;
        }

        public double? CommonAlkalinityTitrVol
        {
            get => UseSourceDataFromHCO3Exp ? ExternalSource.HclTitrHco3Volume : _commonAlkalinityTitrVol;
            set => _commonAlkalinityTitrVol = value;
        }

        public override double? ProbeVol
        {
            get => UseSourceDataFromHCO3Exp ? ExternalSource.ProbeVol : base.ProbeVol;
            set => base.ProbeVol = value;
        }

        public double? FreeAlkalinityTitrVol
        {
            get => UseSourceDataFromHCO3Exp ? ExternalSource.HclTitrCo3Volume : _freeAlkalinityTitrVol;
            set => _freeAlkalinityTitrVol = value;
        }

        [XmlIgnore]
        public double? GeneralResult { get; set; }

        [XmlIgnore]
        public double? FreeResult { get; set; }

        [XmlElement(ElementName = "UseSourceDataFromHCO3Exp")]
        public bool UseSourceDataFromHCO3Exp { get; set; }

        /// <summary>
        /// Both results are cleared first. They stay null if ProbeVol fails the zero check or any
        /// factor is null, because nullable arithmetic then yields null. Example: concentration 0.1
        /// and ProbeVol 100 give koeff 1, so volumes 5 and 1 give 5 and 1.
        /// </summary>
        public override void CalcResults()
        {
            GeneralResult = FreeResult = null;
            if (!MathUtils.IsNotZero(ProbeVol)) return;
            double? koeff;
            koeff = HclConcentration * 1000 / ProbeVol;
            GeneralResult = CommonAlkalinityTitrVol * koeff;
            FreeResult = FreeAlkalinityTitrVol * koeff;
        }

        /// <summary>
        /// Must be set whenever UseSourceDataFromHCO3Exp is true, because the getters above
        /// dereference it.
        /// </summary>
        [XmlIgnore]
        public Hco3Co3WaterCalc ExternalSource { get; set; }
    }
}
