/*
 * Declares the serializable default KMnO4 concentration for a type that derives from
 * ChemistryWaterDefault.
 */
namespace Options.App.ChemistryExperimentDefaults
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The contract has an empty namespace, and the nullable member is left out of the output while
    /// it is null.
    /// </summary>
    [DataContract( Name = "OxidabilityWaterDefault", Namespace = "" )]
    public sealed class OxidabilityWaterDefault : ChemistryWaterDefault
    {
        /// <summary>Концентрация KMnO4</summary>
        [DataMember( Name = "KmnO4Concentration", EmitDefaultValue = false )]
        public double? KmnO4Concentration;
    }
}
