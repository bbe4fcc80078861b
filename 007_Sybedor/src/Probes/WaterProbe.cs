/*
 * Defines a water probe with a depth kept in its serializable data object and one chemistry
 * experiment slot, with experiment handling supplied by WaterProbeExperimentsHelper.Instance.
 */
namespace Sybedor.Probes
{
    using System.Xml.Serialization;
    using Experiments.Chemistry;
    using ExperimentsHelper;

    public sealed class WaterProbe : BaseProbe<WaterProbe.WaterProbeData>
    {
        private ChemistryWaterExperiment _chemistryWaterExperiment;

        protected override ProbeExperimentsHelper ExperimentsHelper => WaterProbeExperimentsHelper.Instance;

        public override string TypeName => "Проба воды";

        public double Depth
        {
            get => Data.Depth;
            set => Data.Depth = value;
        }

        public ChemistryWaterExperiment ChemistryWaterExperiment
        {
            get => _chemistryWaterExperiment;
            // AddExperiment receives both the previous and the new experiment before the field is
            // overwritten, so it still sees the one being replaced.
            set
            {
                AddExperiment(_chemistryWaterExperiment, value);
                _chemistryWaterExperiment = value;
            }
        }

        [XmlType("WaterProbeData")]
        public sealed class WaterProbeData : BaseProbeData
        {
            [XmlElement(ElementName = "Depth")]
            public double Depth { get; set; }
        }
    }
}
