/*
 * Declares the serializable default HCl concentration for a type that derives from
 * ChemistrySoilDefault.
 */
namespace Options.App.ChemistryExperimentDefaults
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This contract name differs from the water variant, so data carrying HclConcentration stays
    /// tied to this type.
    /// </summary>
    [DataContract( Name = "Hco3Co3SoilDefault", Namespace = "" )]
    public sealed class Hco3Co3SoilDefault : ChemistrySoilDefault
    {
        /// <summary>Концентрация HCl</summary>
        [DataMember( Name = "HclConcentration", EmitDefaultValue = false )]
        public double? HclConcentration;
    }
}
