using System;
using Common.Data.Import;
using Sybedor.DynZnd;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.Impeller;
using Sybedor.Probes;
using Sybedor.Stamp;
using Sybedor.StatZnd.Calculations.CarryingCapacity;
using Sybedor.StatZnd.Points;
using Sybedor.SubsidenceType;
using Sybedor.WaterHorizons;

namespace Sybedor.Import
{
    /// <summary>
    /// Options of one import: the source file, whether everything goes in as new (names get the
    /// suffix) and which kinds of existing objects the imported ones may overwrite.
    /// </summary>
    public sealed class ImportInputData : ICommonImportData
    {
        public string FilePath { get; set; }
        public string NameSuffix { get; set; }
        public bool InsertAllAsNew { get; set; }
        public bool ClearBufferAfterInsert { get; set; }
        public bool OverwriteHoles { get; set; }
        public bool OverwriteSoilProbes { get; set; }
        public bool OverwriteWaterProbes { get; set; }
        public bool OverwriteStatZndPoints { get; set; }
        public bool OverwriteDynZndPoints { get; set; }
        public bool OverwriteStamps { get; set; }
        public bool OverwriteImpellers { get; set; }
        public bool OverwriteIges { get; set; }
        public bool OverwriteWaterHorizons { get; set; }
        public bool OverwriteSubsidenceTypes { get; set; }
        public bool OverwriteCarryingCapacities { get; set; }
        public bool OverWriteExperiments { get; set; }

        /// <summary>
        /// Whether an imported object of this type replaces the data of the project object it
        /// matches; every type that is not listed is an experiment.
        /// </summary>
        public bool CanOverwriteObjects(Type elementType)
        {
            if (elementType == typeof(Hole)) return OverwriteHoles;
            if (elementType == typeof(SoilProbe)) return OverwriteSoilProbes;
            if (elementType == typeof(WaterProbe)) return OverwriteWaterProbes;
            if (elementType == typeof(StatZndPoint)) return OverwriteStatZndPoints;
            if (elementType == typeof(DynZndPoint)) return OverwriteDynZndPoints;
            if (elementType == typeof(StampExperiment)) return OverwriteStamps;
            if (elementType == typeof(ImpellerExperiment)) return OverwriteImpellers;
            if (elementType == typeof(Ige)) return OverwriteIges;
            if (elementType == typeof(WaterHorizon)) return OverwriteWaterHorizons;
            if (elementType == typeof(SubsidenceTypeCalcParam)) return OverwriteSubsidenceTypes;
            if (elementType == typeof(CarryingCapacityCalcVariant)) return OverwriteCarryingCapacities;
            return OverWriteExperiments;
        }
    }
}
