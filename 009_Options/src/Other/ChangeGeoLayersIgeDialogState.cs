/*
 * Holds two boolean options saved through data-contract serialization. EmitDefaultValue is off, so
 * a false flag is left out of the written data, and a flag that is absent reads back as false.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Options.Other
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed.")]
    [DataContract(Name = "ChangeGeoLayersIgeDialogState", Namespace = "")]
    public sealed class ChangeGeoLayersIgeDialogState
    {
        [DataMember(Name = "IsDeleteEmptyLayer", EmitDefaultValue = false)]
        public bool IsDeleteEmptyLayer { get; set; }

        [DataMember(Name = "IsChangeLayersDescription", EmitDefaultValue = false)]
        public bool IsChangeLayersDescription { get; set; }
    }
}
