/*
 * Declares the holders for default chemistry test inputs: a soil base with dry ground weight,
 * extract volume and probe volume, a water base with only a probe volume, and subclasses that each
 * add one concentration value. Every value is a nullable double, and null is left out on
 * serialization, so unset defaults never appear in stored data.
 */
using System.Runtime.Serialization;

namespace Options.App.ChemistryExperimentDefaults
{
    /// <summary>
    /// Left unsealed so derived soil defaults reuse its three members.
    /// ChemistrySoilExperimentDefaults also uses it directly for So42 and DryResidue.
    /// </summary>
    [DataContract(Name = "ChemistrySoilDefault", Namespace = "")]
    public class ChemistrySoilDefault
    {
        [DataMember(Name = "DryGroundWeight", EmitDefaultValue = false)]
        public double? DryGroundWeight;

        [DataMember(Name = "ExtractVolume", EmitDefaultValue = false)]
        public double? ExtractVolume;

        [DataMember(Name = "ProbeVolume", EmitDefaultValue = false)]
        public double? ProbeVolume;

    }

    [DataContract(Name = "Ca2Mg2SoilDefault", Namespace = "")]
    public sealed class Ca2Mg2SoilDefault : ChemistrySoilDefault
    {
        [DataMember(Name = "TrilBConcentration", EmitDefaultValue = false)]
        public double? TrilBConcentration;
    }

    [DataContract(Name = "ClSoilDefault", Namespace = "")]
    public sealed class ClSoilDefault : ChemistrySoilDefault
    {
        [DataMember(Name = "AgNo3Concentration", EmitDefaultValue = false)]
        public double? AgNo3Concentration;
    }

    [DataContract(Name = "ChemistryWaterDefault", Namespace = "")]
    public class ChemistryWaterDefault
    {
        [DataMember(Name = "ProbeVolume", EmitDefaultValue = false)]
        public double? ProbeVolume;
    }

    [DataContract(Name = "Ca2Mg2WaterDefault", Namespace = "")]
    public sealed class Ca2Mg2WaterDefault : ChemistryWaterDefault
    {
        [DataMember(Name = "TrilBConcentration", EmitDefaultValue = false)]
        public double? TrilBConcentration;
    }

    [DataContract(Name = "AlkalinityWaterDefault", Namespace = "")]
    public sealed class AlkalinityWaterDefault : ChemistryWaterDefault
    {
        [DataMember(Name = "HclConcentration", EmitDefaultValue = false)]
        public double? HclConcentration;
    }
}
