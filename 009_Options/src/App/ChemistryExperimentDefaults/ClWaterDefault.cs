/*
 * Declares the serializable default AgNO3 concentration for a type that derives from
 * ChemistryWaterDefault.
 */
namespace Options.App.ChemistryExperimentDefaults
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The empty Namespace leaves the contract unqualified, and a null concentration is omitted
    /// when serialized.
    /// </summary>
    [DataContract( Name = "ClWaterDefault", Namespace = "" )]
    public sealed class ClWaterDefault : ChemistryWaterDefault
    {
        /// <summary>Концентрация AgNO3</summary>
        [DataMember( Name = "AgNo3Concentration", EmitDefaultValue = false )]
        public double? AgNo3Concentration;
    }
}
