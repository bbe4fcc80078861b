/*
 * Declares the serializable default NaOH concentration for a type that derives from
 * ChemistryWaterDefault.
 */
namespace Options.App.ChemistryExperimentDefaults
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Because EmitDefaultValue is false, a null concentration writes no element, and reading it
    /// back yields null.
    /// </summary>
    [DataContract( Name = "Co2FreeWaterDefault", Namespace = "" )]
    public sealed class Co2FreeWaterDefault : ChemistryWaterDefault
    {
        /// <summary>Концентрация NaOH</summary>
        [DataMember( Name = "NaOhConcentration", EmitDefaultValue = false )]
        public double? NaOhConcentration;
    }
}
