/*
 * Copies batch-import settings from one ICommonImportData object to another.
 */
namespace Common.Data.Import
{
    /// <summary>
    /// Вспомогательный класс для манипуляций с данными для пакетного импорта.
    /// </summary>
    public static class CommonImportDataHelper
    {
        /// <summary>
        /// An extension method that assigns each of the interface's fifteen properties from source
        /// to dest, field by field. Both arguments must be non-null. A property added to the
        /// interface is not copied until a matching line is added here.
        /// </summary>
        public static void CopyData(this ICommonImportData dest, ICommonImportData source)
        {
            dest.NameSuffix = source.NameSuffix;
            dest.InsertAllAsNew = source.InsertAllAsNew;
            dest.OverWriteExperiments = source.OverWriteExperiments;
            dest.OverwriteHoles = source.OverwriteHoles;
            dest.OverwriteSoilProbes = source.OverwriteSoilProbes;
            dest.OverwriteWaterProbes = source.OverwriteWaterProbes;
            dest.OverwriteStatZndPoints = source.OverwriteStatZndPoints;
            dest.OverwriteDynZndPoints = source.OverwriteDynZndPoints;
            dest.OverwriteStamps = source.OverwriteStamps;
            dest.OverwriteImpellers = source.OverwriteImpellers;
            dest.OverwriteIges = source.OverwriteIges;
            dest.OverwriteWaterHorizons = source.OverwriteWaterHorizons;
            dest.OverwriteSubsidenceTypes = source.OverwriteSubsidenceTypes;
            dest.OverwriteCarryingCapacities = source.OverwriteCarryingCapacities;
            dest.ClearBufferAfterInsert = source.ClearBufferAfterInsert;
        }
    }
}
