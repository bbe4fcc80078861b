/*
 * Declares the serializable default HCl concentration for a type that derives from
 * ChemistryWaterDefault.
 */
namespace Options.App.ChemistryExperimentDefaults
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The contract name distinguishes this type from Hco3Co3SoilDefault, which uses the same
    /// member name.
    /// </summary>
    [DataContract( Name = "Hco3Co3WaterDefault", Namespace = "" )]
    public sealed class Hco3Co3WaterDefault : ChemistryWaterDefault
    {
        /// <summary>Концентрация HCl</summary>
        [DataMember( Name = "HclConcentration", EmitDefaultValue = false )]
        public double? HclConcentration;
    }
}
