/*
 * Builds every collection of the open project and keeps each one both in a typed property and in
 * the inherited list. All collections get the same model when they are created. The order of the
 * Add calls in the constructor is the order the list holds them in, and saving goes by that order.
 */
using CommonModel.SyncCollection;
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

namespace Sybedor.Models
{
    /// <summary>
    /// The data of the open project. As a list it holds its collections in saving order: holes
    /// and IGEs before the probes that refer to them.
    /// </summary>
    public sealed class ProjectData : ListSyncCollections
    {
        public ProjectData(GeoLabModel model)
        {
            // Each line creates the collection, sets its Model, stores it in the property and adds
            // that same object to the list, so the property and the list entry refer to one
            // instance.
            Add(HoleCol = new HoleCollection { Model = model });
            Add(IgeCol = new IgeCollection { Model = model });
            Add(WaterHorizonCol = new WaterHorizonCollection { Model = model });
            // Probes are added only after holes, IGEs and water horizons; moving these lines
            // changes the saving order.
            Add(SoilProbeCol = new SoilProbeCollection { Model = model });
            Add(WaterProbeCol = new WaterProbeCollection { Model = model });
            Add(StampExperiments = new StampExperimentsCollection { Model = model });
            Add(DynZndPointCol = new DynZndPointCollection { Model = model });
            Add(ImpellerExperiments = new ImpellerExperimentsCollection { Model = model });
            Add(SubsidenceTypeCalculations = new CalcParamCollection { Model = model });
            Add(StatZndPointCol = new StatZndPointCollection { Model = model });
            Add(CarryingCapacityColl = new CarryingCapacityCalcVariantCollection { Model = model });
        }

        /// <summary>
        /// Only the constructor sets these properties, so each stays the object the list holds.
        /// </summary>
        public HoleCollection HoleCol { get; private set; }

        public IgeCollection IgeCol { get; private set; }

        public WaterHorizonCollection WaterHorizonCol { get; private set; }

        public SoilProbeCollection SoilProbeCol { get; private set; }

        public WaterProbeCollection WaterProbeCol { get; private set; }

        public StampExperimentsCollection StampExperiments { get; private set; }

        public DynZndPointCollection DynZndPointCol { get; private set; }

        public ImpellerExperimentsCollection ImpellerExperiments { get; private set; }

        public CalcParamCollection SubsidenceTypeCalculations { get; private set; }

        public StatZndPointCollection StatZndPointCol { get; private set; }

        public CarryingCapacityCalcVariantCollection CarryingCapacityColl { get; private set; }
    }
}
