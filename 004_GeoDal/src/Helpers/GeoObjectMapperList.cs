/*
 * Declares which model type is stored in which table, for the project itself, for shared reference
 * data and for the data inside a project. Each override first passes through the mappers from the
 * base list and then adds its own, all as lazy iterators. Most types go through the supplied
 * creator. Probe experiments use their own creators built on ExperimentsTableCreator, which share
 * the supplied creator's DataAdapter. Their tables are keyed by the parent probe's Guid and
 * cascade-deleted with it: soil experiments hang on SoilProbes, and the water chemistry experiment
 * hangs on WaterProbes.
 */
namespace GeoDal.Helpers
{
    using System.Collections.Generic;
    using CommonModel;
    using Dal.ObjectMappers;
    using Sybedor.Codificator;
    using Sybedor.Experiments.Chemistry;
    using Sybedor.Experiments.GranAnalysis.Ad;
    using Sybedor.Experiments.GranAnalysis.Aw;
    using Sybedor.Experiments.GranAnalysis.Ga;
    using Sybedor.Experiments.GranAnalysis.Kf;
    using Sybedor.Experiments.GranAnalysis.Kfmax;
    using Sybedor.Experiments.GranAnalysis.Kfmin;
    using Sybedor.Experiments.GranAnalysis.Kfr;
    using Sybedor.Experiments.GranAnalysis.Kwrt;
    using Sybedor.Experiments.GranAnalysis.Pmax;
    using Sybedor.Experiments.GranAnalysis.Pmin;
    using Sybedor.Experiments.GranAnalysis.Wadm;
    using Sybedor.Experiments.Mechanical.BallStamps;
    using Sybedor.Experiments.Mechanical.Compression;
    using Sybedor.Experiments.Mechanical.CompressionFrozen;
    using Sybedor.Experiments.Mechanical.Consolidation;
    using Sybedor.Experiments.Mechanical.Efh;
    using Sybedor.Experiments.Mechanical.Freezing;
    using Sybedor.Experiments.Mechanical.Shift;
    using Sybedor.Experiments.Mechanical.Shrink;
    using Sybedor.Experiments.Mechanical.Thaw;
    using Sybedor.Experiments.Mechanical.TriaxCompression;
    using Sybedor.Experiments.MaxDensityWet;
    using Sybedor.Experiments.Organical.Das;
    using Sybedor.Experiments.Organical.Ddp;
    using Sybedor.Experiments.Organical.Humus;
    using Sybedor.Experiments.Organical.Ir;
    using Sybedor.Experiments.Organical.J;
    using Sybedor.Experiments.Physical.Cb;
    using Sybedor.Experiments.Physical.Pp;
    using Sybedor.Experiments.Physical.Pr;
    using Sybedor.Experiments.Physical.Ps;
    using Sybedor.Experiments.Physical.Wh;
    using Sybedor.Experiments.Physical.Wl;
    using Sybedor.Experiments.Physical.Wp;
    using Sybedor.Experiments.PhysicalFrozen.Cf;
    using Sybedor.Experiments.PhysicalFrozen.Cth;
    using Sybedor.Experiments.PhysicalFrozen.Lambdaf;
    using Sybedor.Experiments.PhysicalFrozen.LambdaTh;
    using Sybedor.Experiments.PhysicalFrozen.Lv;
    using Sybedor.Experiments.PhysicalFrozen.Pfa;
    using Sybedor.Experiments.PhysicalFrozen.Pfr;
    using Sybedor.Experiments.PhysicalFrozen.Pm;
    using Sybedor.Experiments.PhysicalFrozen.Tb;
    using Sybedor.Experiments.PhysicalFrozen.Wm;
    using Sybedor.Experiments.PhysicalFrozen.Wtot;
    using Sybedor.Experiments.PhysicalFrozen.Ww;
    using Sybedor.Experiments.RockySoil.CalciumCarbonate;
    using Sybedor.Experiments.RockySoil.CalciumDolomite;
    using Sybedor.Experiments.RockySoil.CoefficientWeathering;
    using Sybedor.Experiments.RockySoil.DegreeDissolution;
    using Sybedor.Experiments.RockySoil.HydrochloricAcid;
    using Sybedor.Experiments.RockySoil.R;
    using Sybedor.Experiments.RockySoil.Rc;
    using Sybedor.Experiments.Swelling.FreeSwell;
    using Sybedor.Experiments.Swelling.LoadSwell;
    using Sybedor.FieldDevices.DynZndDevice;
    using Sybedor.FieldDevices.ImpellerDevice;
    using Sybedor.FieldDevices.StatZndKit;
    using Sybedor.Holes;
    using Sybedor.Iges;
    using Sybedor.Impeller;
    using Sybedor.LabDevices.Areometer;
    using Sybedor.LabDevices.Buksa;
    using Sybedor.LabDevices.Colorimeter;
    using Sybedor.LabDevices.Compress;
    using Sybedor.LabDevices.Cup;
    using Sybedor.LabDevices.Cylinder;
    using Sybedor.LabDevices.Dynamometer;
    using Sybedor.LabDevices.Pycnometer;
    using Sybedor.LabDevices.Ring;
    using Sybedor.LabDevices.Tigel;
    using Sybedor.LabDevices.TriaxCompress;
    using Sybedor.Probes;
    using Sybedor.Projects;
    using Sybedor.RockySoilsCatalog;
    using Sybedor.Stamp;
    using Sybedor.StatZnd.Points;
    using Sybedor.StatZnd.Calculations.CarryingCapacity;
    using Sybedor.SubsidenceType;
    using Sybedor.WaterHorizons;

    /// <summary>
    /// Создатель отображателей для всех объектов.
    /// </summary>
    public class GeoObjectMapperList : ObjectMapperList
    {
        /// <summary>
        /// Serves both as the table name of the SoilProbe mapper and as the parent table named in
        /// the soil experiment foreign keys. Keeping one constant keeps those two in step, since a
        /// mismatch would point the foreign keys at a table that does not hold the probes.
        /// </summary>
        private const string SoilProbesTableName = "SoilProbes";
        /// <summary>
        /// Serves the same double role for WaterProbe and the water chemistry experiment table.
        /// </summary>
        private const string WaterProbesTableName = "WaterProbes";

        /// <exclude/>
        protected override IObjectMapper CreateProjectMapper(MapperCreator creator)
        {
            // The project record itself is stored in the Projects table.
            return creator.Create<Project>("Projects");
        }

        /// <exclude/>
        protected override IEnumerable<IObjectMapper> CreateSharedMappers(MapperCreator creator)
        {
            // Mappers from the base list come first, and the types below follow them in the same
            // sequence.
            foreach (var mapper in base.CreateSharedMappers(creator))
            {
                yield return mapper;
            }

            // Each call ties a type to the table named by its string. Changing a string changes
            // which table the type is read from and written to, so database files created with the
            // old name would no longer match.
            yield return creator.Create<Codificator>("Codificator");
            yield return creator.Create<RockyType>("RockyTypes");
            yield return creator.Create<RingTare>("Rings");
            yield return creator.Create<BuksaTare>("Buksas");
            yield return creator.Create<PycnometerTare>("Pycnometers");
            yield return creator.Create<AreometerTare>("Areometers");
            yield return creator.Create<TigelTare>("Tigels");
            yield return creator.Create<FeColorimeterTare>("FeColorimeters");
            yield return creator.Create<No3ColorimeterTare>("No3Colorimeters");
            yield return creator.Create<No2ColorimeterTare>("No2Colorimeters");
            yield return creator.Create<Nh4ColorimeterTare>("Nh4Colorimeters");
            yield return creator.Create<CompressTare>("CompressionDevices");
            yield return creator.Create<CupTare>("Cups");
            yield return creator.Create<DynamometerTare>("Dynamometers");
            yield return creator.Create<CylinderTare>("Cylinders");
            // The tare type is nested in Cb, so it is named through that class.
            yield return creator.Create<Cb.CbTare>("CbCones");
            yield return creator.Create<TriaxCompressTare>("TriaxCompressionDevices");
            yield return creator.Create<DynZndDeviceTare>("DynZndDevices");
            yield return creator.Create<StatZndKitTare>("StatZndKits");
            // Impeller device types are listed before the impeller devices themselves.
            yield return creator.Create<ImpellerDeviceTypeTare>("ImpellerDeviceTypes");
            yield return creator.Create<ImpellerDeviceTare>("ImpellerDevices");
        }

        /// <exclude/>
        protected override IEnumerable<IObjectMapper> CreateProjectDataMappers(MapperCreator creator)
        {
            // Base project data mappers are yielded first, before holes and probes.
            foreach (var item in base.CreateProjectDataMappers(creator))
            {
                yield return item;
            }

            // This creator is built before any mapper is yielded, but the iterator body only runs
            // as the sequence is enumerated. It stays unused until the soil experiment block.
            var soilExpCreator = new MapperCreator(
                new ExperimentsTableCreator(SoilProbesTableName), creator.DataAdapter);

            // Holes, layers, water horizons and both probe tables are yielded before every
            // experiment table whose foreign key references SoilProbes or WaterProbes.
            yield return creator.Create<Hole>("Holes");
            yield return creator.Create<Ige>("Iges");
            yield return creator.Create<WaterHorizon>("WaterHorizons");
            yield return creator.Create<SoilProbe>(SoilProbesTableName);
            yield return creator.Create<WaterProbe>(WaterProbesTableName);

            #region Boreholes.Probes.Experiments

            // Each soil experiment gets its own table, whose key is the SoilProbes Guid of the
            // probe it belongs to. A probe therefore has at most one row of each experiment type,
            // and deleting the probe deletes all of them.
            yield return soilExpCreator.Create<WmExperiment>("WmExperiments");
            yield return soilExpCreator.Create<PmExperiment>("PmExperiments");
            yield return soilExpCreator.Create<PfrExperiment>("PfrExperiments");
            yield return soilExpCreator.Create<PfaExperiment>("PfaExperiments");
            yield return soilExpCreator.Create<WtotExperiment>("WtotExperiments");
            yield return soilExpCreator.Create<WwExperiment>("WwExperiments");
            yield return soilExpCreator.Create<TbExperiment>("TbExperiments");
            yield return soilExpCreator.Create<CfExperiment>("CfExperiments");
            // Some table names break the plural pattern, as here and for the swelling and Cb
            // tables below. The strings are table names, so they must be kept exactly as written.
            yield return soilExpCreator.Create<CthExperiment>("CthExperiment");
            yield return soilExpCreator.Create<LambdafExperiment>("LambdafExperiments");
            yield return soilExpCreator.Create<LambdaThExperiment>("LambdaThExperiments");
            // The type and the table name differ in their leading letter, and the table name is
            // what is stored.
            yield return soilExpCreator.Create<LvExperiment>("ZvExperiments");
            // Fully qualified names are used for types whose namespaces are not imported above.
            yield return soilExpCreator.Create<Sybedor.Experiments.Physical.W.WExperiment>("WExperiments");
            yield return soilExpCreator.Create<Sybedor.Experiments.PhysicalFrozen.WLess2.WLess2Experiment>("WLess2Experiments");
            yield return soilExpCreator.Create<Sybedor.Experiments.PhysicalFrozen.WMore2.WMore2Experiment>("WMore2Experiments");
            yield return soilExpCreator.Create<WlExperiment>("WlExperiments");
            yield return soilExpCreator.Create<WpExperiment>("WpExperiments");
            yield return soilExpCreator.Create<WhExperiment>("WhExperiments");
            yield return soilExpCreator.Create<PrExperiment>("PrExperiments");
            yield return soilExpCreator.Create<PpExperiment>("PpExperiments");
            yield return soilExpCreator.Create<PsExperiment>("PsExperiments");
            yield return soilExpCreator.Create<MaxDensityWetExperiment>("MaxWetDensityExperiments");
            yield return soilExpCreator.Create<FreeSwellExperiment>("FreeSwellExperiment");
            yield return soilExpCreator.Create<LoadSwellExperiment>("LoadSwellExperiment");
            yield return soilExpCreator.Create<CbExperiment>("CbExperiment");
            yield return soilExpCreator.Create<CbBrokenExperiment>("CbBrokenExperiment");
            yield return soilExpCreator.Create<IrExperiment>("IrExperiments");
            yield return soilExpCreator.Create<DasExperiment>("DasExperiments");
            yield return soilExpCreator.Create<DdpExperiment>("DdpExperiments");
            yield return soilExpCreator.Create<HumusExperiment>("HumusExperiments");
            yield return soilExpCreator.Create<JExperiment>("JExperiments");
            yield return soilExpCreator.Create<CompressionExperiment>("CompressionExperiments");
            yield return soilExpCreator.Create<ConsolidationExperiment>("ConsolidationExperiments");
            yield return soilExpCreator.Create<ThawExperiment>("ThawExperiments");
            // The six shift experiment variants each have their own table, so the same probe can
            // hold one row of every variant.
            yield return soilExpCreator.Create<ShiftExperimentKp>("ShiftExperimentKps");
            yield return soilExpCreator.Create<ShiftExperimentKv>("ShiftExperimentKvs");
            yield return soilExpCreator.Create<ShiftExperimentKzv>("ShiftExperimentKzvs");
            yield return soilExpCreator.Create<ShiftExperimentNp>("ShiftExperimentNps");
            yield return soilExpCreator.Create<ShiftExperimentNv>("ShiftExperimentNvs");
            yield return soilExpCreator.Create<ShiftExperimentNzv>("ShiftExperimentNzvs");
            yield return soilExpCreator.Create<ShrinkExperiment>("ShrinkExperiments");
            yield return soilExpCreator.Create<TriaxCompressionExperimentNn>("TriaxCompressionExperimentsNn");
            yield return soilExpCreator.Create<TriaxCompressionExperimentKn>("TriaxCompressionExperimentsKn");
            yield return soilExpCreator.Create<TriaxCompressionExperimentKd>("TriaxCompressionExperimentsKd");
            yield return soilExpCreator.Create<BallStampsExperiment>("BallStampsExperiments");
            yield return soilExpCreator.Create<EfhExperiment>("EfhExperiments");
            yield return soilExpCreator.Create<FreezingExperimentSm>("FreezingExperimentSms");
            yield return soilExpCreator.Create<FreezingExperimentSc>("FreezingExperimentScs");
            yield return soilExpCreator.Create<FreezingExperimentSs>("FreezingExperimentSss");
            yield return soilExpCreator.Create<CompressionFrozenExperiment>("CompressionFrozenExperiments");
            yield return soilExpCreator.Create<ChemistrySoilExperiment>("ChemistrySoilExperiments");

            // Only the water chemistry experiment is created through this creator, so only its
            // table references WaterProbes. The soil creator is used again below.
            var waterExpCreator = new MapperCreator(new ExperimentsTableCreator(WaterProbesTableName), creator.DataAdapter);
            yield return waterExpCreator.Create<ChemistryWaterExperiment>("ChemistryWaterExperiments");

            yield return soilExpCreator.Create<GaExperiment>("GaExperiments");
            yield return soilExpCreator.Create<PminExperiment>("PminExperiments");
            yield return soilExpCreator.Create<PmaxExperiment>("PmaxExperiments");
            yield return soilExpCreator.Create<KfrExperiment>("KfrExperiments");
            yield return soilExpCreator.Create<KfExperiment>("KfExperiments");
            yield return soilExpCreator.Create<KfminExperiment>("KfminExperiments");
            yield return soilExpCreator.Create<KfmaxExperiment>("KfmaxExperiments");
            // Two Kwrt types coexist: OldKwrtExperiment keeps the KwrtExperiments table, while
            // KwrtExperiment is stored in KwrtV2Experiments. Loading still reads both tables.
            yield return soilExpCreator.Create<OldKwrtExperiment>("KwrtExperiments");
            yield return soilExpCreator.Create<KwrtExperiment>("KwrtV2Experiments");
            yield return soilExpCreator.Create<AdExperiment>("AdExperiments");
            yield return soilExpCreator.Create<AwExperiment>("AwExperiments");
            yield return soilExpCreator.Create<WadmExperiment>("WadmExperiments");

            // The rocky soil experiments also hang on soil probes through the soil creator.
            yield return soilExpCreator.Create<RExperiment>("RExperiments");
            yield return soilExpCreator.Create<RwExperiment>("RwExperiments");
            yield return soilExpCreator.Create<RcExperiment>("RcExperiments");
            yield return soilExpCreator.Create<RcWExperiment>("RcWExperiments");
            yield return soilExpCreator.Create<CalciumCarbonateExperiment>("CalciumCarbonateExperiments");
            yield return soilExpCreator.Create<CalciumDolomiteExperiment>("CalciumDolomiteExperiments");
            yield return soilExpCreator.Create<HydrochloricAcidExperiment>("HydrochloricAcidExperiments");
            yield return soilExpCreator.Create<CoefficientWeatheringExperiment>("CoefficientWeatheringExperiments");
            yield return soilExpCreator.Create<DegreeDissolutionExperiment>("DegreeDissolutionExperiments");

            #endregion

            // These types use the supplied creator rather than ExperimentsTableCreator, so their
            // tables get no foreign key to a probe table.
            yield return creator.Create<StampExperiment>("StampExperiments");
            yield return creator.Create<Sybedor.DynZnd.DynZndPoint>("DynZndPoints");
            yield return creator.Create<ImpellerExperiment>("ImpellerExperiments");
            yield return creator.Create<SubsidenceTypeCalcParam>("SubsidenceTypeCalcParams");
            yield return creator.Create<StatZndPoint>("StatZndPoints");
            // This table name is singular, unlike most in the list.
            yield return creator.Create<CarryingCapacityCalcVariant>("CarryingCapacityCalcVariant");
        }
    }
}
