/*
 * Holds the settings of the relative frost-heave deformation experiment and passes each one
 * straight to the nested XML-serialized data object. The base class keeps that object together
 * with the parallel measurements of type EfhParallel. The wrapper stores nothing itself, so every
 * read or write of T, Load, Diameter or Height goes to the current data.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.Efh;

/// <summary>
/// Эксперимент по определению относительной деформации пучения.
/// </summary>
public sealed class EfhExperiment : SimpleExperimentWithParallel<EfhParallel, EfhExperiment.EfhExperimentData>
{
    public override string TypeName => "Относительная деформация пучения";

    public double? T
    {
        get => Data.T;
        set => Data.T = value;
    }

    public double? Load
    {
        get => Data.Load;
        set => Data.Load = value;
    }

    public double? Diameter
    {
        get => Data.Diameter;
        set => Data.Diameter = value;
    }

    public double? Height
    {
        get => Data.Height;
        set => Data.Height = value;
    }

    /// <summary>
    /// Xml-сериализуемые данные эксперимента по определению относительной деформаии пучения.
    /// </summary>
    [XmlType("EfhExperimentData")]
    public sealed class EfhExperimentData : SimpleExperimentWithParallelData<EfhParallel>
    {
        /// <summary>
        /// These element names are the names stored in XML, so changing one stops saved files from
        /// loading that value.
        /// </summary>
        [XmlElement(ElementName = "T")]
        public double? T { get; set; }

        [XmlElement(ElementName = "Load")]
        public double? Load { get; set; }

        [XmlElement(ElementName = "Diameter")]
        public double? Diameter { get; set; }

        [XmlElement(ElementName = "Height")]
        public double? Height { get; set; }
    }
}
