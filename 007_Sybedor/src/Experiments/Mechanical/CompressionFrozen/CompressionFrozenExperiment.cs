using System.Xml.Serialization;
using static Sybedor.LabDevices.Compress.CompressTare;
using static Sybedor.LabDevices.Ring.RingTare;

namespace Sybedor.Experiments.Mechanical.CompressionFrozen;

/// <summary>
/// Compression test of frozen soil: load steps read on a ring in a compression device at a set
/// temperature, giving the deformation modulus Ef.
/// </summary>
public sealed class CompressionFrozenExperiment : BaseExperiment<CompressionFrozenExperiment.CompressionFrozenExperimentData>
{
    public override string TypeName => "Компрессионное испытание мерзлого грунта";

    /// <summary>
    /// Created on first read and stored in Data, so it is serialized with the experiment.
    /// </summary>
    public ExpResultWithFlag<double?> Ef => Data.Ef ?? (Data.Ef = ExpResultWithFlag<double?>.Create(this));

    public double? Temperature { get => Data.Temperature; set => Data.Temperature = value; }

    public CompressData CompressDevice { get => Data.CompressDevice ?? (Data.CompressDevice = new CompressData()); set => Data.CompressDevice = value; }

    public RingData RingTare { get => Data.RingTare ?? (Data.RingTare = new RingData()); set => Data.RingTare = value; }

    /// <summary>
    /// Never null; the rows are linked to this experiment on every read.
    /// </summary>
    public CompressionFrozenExperimentTable CompressionFrozenExperimentTable
    {
        get => (Data.CompressionFrozenExperimentTable ?? (Data.CompressionFrozenExperimentTable = new CompressionFrozenExperimentTable())).LinkTo(this);
        set => Data.CompressionFrozenExperimentTable = value;
    }

    /// <summary>
    /// The probe the test belongs to, set by the view model as for the compression test.
    /// </summary>
    public Sybedor.Probes.SoilProbe Probe { get; private set; }

    public void SetProbeLink(Sybedor.Probes.SoilProbe parentProbe) => Probe = parentProbe;

    /// <summary>
    /// After Data is replaced, the loaded result must point back to this experiment as its flag
    /// holder.
    /// </summary>
    protected override void OnDataChanged()
    {
        if (Data.Ef != null)
            Data.Ef.FlagHolder = this;
    }

    [XmlType("CompressionFrozenData")]
    public sealed class CompressionFrozenExperimentData : BaseExperimentData
    {
        [XmlElement(ElementName = "Ef")]
        public ExpResultWithFlag<double?> Ef { get; set; }

        [XmlElement(ElementName = "Temperature")]
        public double? Temperature { get; set; }

        [XmlElement(ElementName = "CompressDevice", Namespace = "CompressDev")]
        public CompressData CompressDevice { get; set; }

        [XmlElement(ElementName = "RingTare", Namespace = "Ring")]
        public RingData RingTare { get; set; }

        [XmlElement(ElementName = "CompressionFrozenExperimentTable")]
        public CompressionFrozenExperimentTable CompressionFrozenExperimentTable { get; set; }
    }
}
