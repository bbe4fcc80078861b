/*
 * Holds eight overwrite flags, exposed through IHoleImportData and saved as a data contract. There
 * is no constructor, so every flag starts false.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Common.Data.Import;

namespace Options.Other
{
    /// <summary>
    /// The contract is stored as ImportHoleState rather than the class name. Renaming the class
    /// does no harm, but changing this Name stops saved data from matching.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed.")]
    [DataContract(Name = "ImportHoleState", Namespace = "")]
    public sealed class ImportHoleDialogState : IHoleImportData
    {
        #region Implementation of IHoleImportData

        /// <summary>
        /// With EmitDefaultValue off, a flag that is false is left out of the written data, and a
        /// flag that is absent reads back as false.
        /// </summary>
        [DataMember(Name = "OverwriteCoordinatesXY", EmitDefaultValue = false)]
        public bool OverwriteCoordinatesXY { get; set; }

        [DataMember(Name = "OverwriteCoordinateZ", EmitDefaultValue = false)]
        public bool OverwriteCoordinateZ { get; set; }

        [DataMember(Name = "OverwriteHorizons", EmitDefaultValue = false)]
        public bool OverwriteHorizons { get; set; }

        [DataMember(Name = "OverwriteWaterHorizons", EmitDefaultValue = false)]
        public bool OverwriteWaterHorizons { get; set; }

        [DataMember(Name = "OverwritePenetrationMethod", EmitDefaultValue = false)]
        public bool OverwritePenetrationMethod { get; set; }

        [DataMember(Name = "OverwriteWaterProbes", EmitDefaultValue = false)]
        public bool OverwriteWaterProbes { get; set; }

        [DataMember(Name = "OverwriteSoilProbes", EmitDefaultValue = false)]
        public bool OverwriteSoilProbes { get; set; }

        [DataMember(Name = "OverwriteDiameter", EmitDefaultValue = false)]
        public bool OverwriteDiameter { get; set; }

        #endregion Implementation of IHoleImportData
    }
}
