/*
 * Holds the options of an import: a name suffix, two more flags and a set of overwrite flags
 * exposed through ICommonImportData, all saved as a data contract. New instances start with three
 * flags set to true and every other flag set to false.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Common.Data.Import;

namespace Options.Other
{
    /// <summary>
    /// Stored data carries the contract name and the member names, not the C# names, so changing
    /// any of those names stops earlier saved data from matching.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed.")]
    [DataContract(Name = "ImportDialogState", Namespace = "")]
    public sealed class ImportDialogState : ICommonImportData
    {
        /// <summary>
        /// These defaults apply only to objects made with new. A data-contract serializer does not
        /// run constructors, so a loaded object holds what the data holds, and an absent flag reads
        /// as false.
        /// </summary>
        public ImportDialogState()
        {
            OverWriteExperiments = true;
            InsertAllAsNew = true;
            ClearBufferAfterInsert = true;
        }

        /// <summary>
        /// EmitDefaultValue is off, so a null suffix is left out of the written data.
        /// </summary>
        [DataMember(Name = "NameSuffix", EmitDefaultValue = false)]
        public string NameSuffix { get; set; }

        [DataMember(Name = "InsertAllAsNew", EmitDefaultValue = false)]
        public bool InsertAllAsNew { get; set; }

        [DataMember(Name = "ClearBufferAfterInsert", EmitDefaultValue = false)]
        public bool ClearBufferAfterInsert { get; set; }

        #region Implementation of ICommonImportData

        [DataMember(Name = "OverwriteHoles", EmitDefaultValue = false)]
        public bool OverwriteHoles { get; set; }

        [DataMember(Name = "OverwriteSoilProbes", EmitDefaultValue = false)]
        public bool OverwriteSoilProbes { get; set; }

        [DataMember(Name = "OverwriteWaterProbes", EmitDefaultValue = false)]
        public bool OverwriteWaterProbes { get; set; }

        [DataMember(Name = "OverwriteStatZndPoints", EmitDefaultValue = false)]
        public bool OverwriteStatZndPoints { get; set; }

        [DataMember(Name = "OverwriteDynZndPoints", EmitDefaultValue = false)]
        public bool OverwriteDynZndPoints { get; set; }

        [DataMember(Name = "OverwriteStamps", EmitDefaultValue = false)]
        public bool OverwriteStamps { get; set; }

        [DataMember(Name = "OverwriteImpellers", EmitDefaultValue = false)]
        public bool OverwriteImpellers { get; set; }

        [DataMember(Name = "OverwriteIges", EmitDefaultValue = false)]
        public bool OverwriteIges { get; set; }

        [DataMember(Name = "OverwriteWaterHorizons", EmitDefaultValue = false)]
        public bool OverwriteWaterHorizons { get; set; }

        [DataMember(Name = "OverwriteSubsidenceTypes", EmitDefaultValue = false)]
        public bool OverwriteSubsidenceTypes { get; set; }

        [DataMember(Name = "OverwriteCarryingCapacities", EmitDefaultValue = false)]
        public bool OverwriteCarryingCapacities { get; set; }

        /// <summary>
        /// This stored name is spelled with a capital W, unlike the other Overwrite members, and it
        /// must keep that spelling for saved data to load into this property.
        /// </summary>
        [DataMember(Name = "OverWriteExperiments", EmitDefaultValue = false)]
        public bool OverWriteExperiments { get; set; }

        #endregion Implementation of ICommonImportData
    }
}
