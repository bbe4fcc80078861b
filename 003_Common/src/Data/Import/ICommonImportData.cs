/*
 * Declares the settings of a batch import: a name suffix, whether to insert every record as new,
 * whether to clear the buffer afterwards, and one overwrite flag per kind of imported record.
 */
namespace Common.Data.Import
{
    /// <summary>
    /// CommonImportDataHelper.CopyData copies every property declared here.
    /// </summary>
    public interface ICommonImportData
    {
        string NameSuffix { get; set; }
        bool InsertAllAsNew { get; set; }
        bool ClearBufferAfterInsert { get; set; }
        bool OverwriteHoles { get; set; }
        bool OverwriteSoilProbes { get; set; }
        bool OverwriteWaterProbes { get; set; }
        bool OverwriteStatZndPoints { get; set; }
        bool OverwriteDynZndPoints { get; set; }
        bool OverwriteStamps { get; set; }
        bool OverwriteImpellers { get; set; }
        bool OverwriteIges { get; set; }
        bool OverwriteWaterHorizons { get; set; }
        bool OverwriteSubsidenceTypes { get; set; }
        bool OverwriteCarryingCapacities { get; set; }
        bool OverWriteExperiments { get; set; }
    }
}
