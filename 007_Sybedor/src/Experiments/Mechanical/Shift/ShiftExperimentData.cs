/*
 * Base for the soil shear experiments, which cover three surface cases. Each case has a cohesion C
 * and an angle Fi stored in the XML data, plus a line fitted over the saved ShearMeasure list
 * using that case's T1, T2 or T3. The six results are created on first read and reattached when
 * the data changes. GetTValue finds one measure by a fixed pressure, and the Get methods map a
 * ShiftType to the value of case 1, 2 or 3.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Data;
using Common.Utils;
using JetBrains.Annotations;

namespace Sybedor.Experiments.Mechanical.Shift;

public abstract class ShiftExperiment : BaseExperiment<ShiftExperiment.ShiftExperimentData>
{
    public string DeviceName { get => Data.DeviceName; set => Data.DeviceName = value; }

    /// <summary>
    /// Like the other five results, this one is created on first read with this experiment as
    /// holder and stored in Data, so it is serialized.
    /// </summary>
    public ExpResultWithFlag<double?> C1 => Data.C1 ?? (Data.C1 = ExpResultWithFlag<double?>.Create(this));

    public ExpResultWithFlag<double?> Fi1 => Data.Fi1 ?? (Data.Fi1 = ExpResultWithFlag<double?>.Create(this));

    /// <summary>
    /// Null when Fi1 has no value, because of the ?. operator.
    /// </summary>
    public double? TanFi1 => Fi1.Value?.TanInDegree();

    public ExpResultWithFlag<double?> C2 => Data.C2 ?? (Data.C2 = ExpResultWithFlag<double?>.Create(this));

    public ExpResultWithFlag<double?> Fi2 => Data.Fi2 ?? (Data.Fi2 = ExpResultWithFlag<double?>.Create(this));

    public double? TanFi2 => Fi2.Value?.TanInDegree();

    public ExpResultWithFlag<double?> C3 => Data.C3 ?? (Data.C3 = ExpResultWithFlag<double?>.Create(this));

    public ExpResultWithFlag<double?> Fi3 => Data.Fi3 ?? (Data.Fi3 = ExpResultWithFlag<double?>.Create(this));

    public double? TanFi3 => Fi3.Value?.TanInDegree();

    /// <summary>
    /// Each result that arrived with the new data is pointed back at this experiment; null ones are
    /// left for the getters to create.
    /// </summary>
    protected override void OnDataChanged()
    {
        if (Data.C1 != null)
            Data.C1.FlagHolder = this;
        if (Data.C2 != null)
            Data.C2.FlagHolder = this;
        if (Data.C3 != null)
            Data.C3.FlagHolder = this;

        if (Data.Fi1 != null)
            Data.Fi1.FlagHolder = this;
        if (Data.Fi2 != null)
            Data.Fi2.FlagHolder = this;
        if (Data.Fi3 != null)
            Data.Fi3.FlagHolder = this;
    }

    /// <summary>
    /// Returns null in manual input mode, when the list is null or empty, or when no measure's P
    /// equals the chosen pressure within 1e-07. Otherwise the matching measure gives T1, T2 or T3
    /// for the type; for example, T01 looks for P = 0.1.
    /// </summary>
    public double? GetTValue(ConstantPressForT pressForT, ShiftType type)
    {
        if (Data.ManualInput)
            return null;

        var shearMeasures = Data.CollectionData;

        if (shearMeasures == null || shearMeasures.Count == 0)
            return null;

        // FirstOrDefault means that when two measures share a pressure, only the earlier one is
        // used.
        var measure = shearMeasures.FirstOrDefault(item => MathUtils.Equals(
            GetConstantPressForT(pressForT),
            item.P,
            1e-07));

        if (measure == null)
            return null;

        return GetTValueByType(measure, type);
    }

    /// <summary>
    /// Returns the stored result for the case, not the value fitted by the line; any other
    /// ShiftType gives null.
    /// </summary>
    public double? GetCValue(ShiftType type) => type switch
    {
        ShiftType.NormalSurface => C1.Value,
        ShiftType.PreparedSurface => C2.Value,
        ShiftType.PreparedAndWettedSurface => C3.Value,
        _ => null
    };

    public double? GetFiValue(ShiftType type) => type switch
    {
        ShiftType.NormalSurface => Fi1.Value,
        ShiftType.PreparedSurface => Fi2.Value,
        ShiftType.PreparedAndWettedSurface => Fi3.Value,
        _ => null
    };

    public double? GetTanFiValue(ShiftType type) => type switch
    {
        ShiftType.NormalSurface => TanFi1,
        ShiftType.PreparedSurface => TanFi2,
        ShiftType.PreparedAndWettedSurface => TanFi3,
        _ => null
    };

    private static double? GetTValueByType(ShearMeasure data, ShiftType type)
    {
        return type switch
        {
            ShiftType.NormalSurface => data.T1,
            ShiftType.PreparedSurface => data.T2,
            ShiftType.PreparedAndWettedSurface => data.T3,
            _ => null
        };
    }

    /// <summary>
    /// An unlisted member gives 0, which then matches only a measure whose P is 0.
    /// </summary>
    public static double GetConstantPressForT(ConstantPressForT pressForT)
    {
        return pressForT switch
        {
            ConstantPressForT.T0025 => 0.025,
            ConstantPressForT.T005 => 0.05,
            ConstantPressForT.T0075 => 0.075,
            ConstantPressForT.T01 => 0.1,
            ConstantPressForT.T0125 => 0.125,
            ConstantPressForT.T015 => 0.15,
            ConstantPressForT.T02 => 0.2,
            ConstantPressForT.T03 => 0.3,
            ConstantPressForT.T05 => 0.5,
            _ => 0
        };
    }

    /// <summary>
    /// Creates and stores an empty list on first read; MaxCountMeasures only sets its initial
    /// capacity and does not limit how many measures are added.
    /// </summary>
    public List<ShearMeasure> Measures => Data.CollectionData ?? (Data.CollectionData = new List<ShearMeasure>(MaxCountMeasures));

    private ShiftExperimentLine _normalSurfaceLine;

    /// <summary>
    /// Built once and cached; the line keeps the Data object that was current at that first read.
    /// </summary>
    public ShiftExperimentLine NormalLine => _normalSurfaceLine ?? (_normalSurfaceLine = new ShiftExperimentLine(Data, item => item.T1));

    private ShiftExperimentLine _preparedSurfaceLine;

    public ShiftExperimentLine PreparedSurfaceLine => _preparedSurfaceLine ?? (_preparedSurfaceLine = new ShiftExperimentLine(Data, item => item.T2));

    private ShiftExperimentLine _preparedAndWettedSurfaceLine;

    public ShiftExperimentLine PreparedWettedSurfaceLine => _preparedAndWettedSurfaceLine ?? (_preparedAndWettedSurfaceLine = new ShiftExperimentLine(Data, item => item.T3));

    public const int MaxCountMeasures = 4;

    /// <summary>
    /// Xml-сериализуемые данные эксперимента по сдвигу грунтов.
    /// </summary>
    [XmlType("ShiftData")]
    public sealed class ShiftExperimentData : BaseExperimentData
    {
        [XmlElement(ElementName = "DeviceName")]
        public string DeviceName { get; [UsedImplicitly] set; }

        [XmlElement(ElementName = "C1")]
        public ExpResultWithFlag<double?> C1 { get; [UsedImplicitly] set; }

        [XmlElement(ElementName = "Fi1")]
        public ExpResultWithFlag<double?> Fi1 { get; [UsedImplicitly] set; }

        [XmlElement(ElementName = "C2")]
        public ExpResultWithFlag<double?> C2 { get; [UsedImplicitly] set; }

        [XmlElement(ElementName = "Fi2")]
        public ExpResultWithFlag<double?> Fi2 { get; [UsedImplicitly] set; }

        [XmlElement(ElementName = "C3")]
        public ExpResultWithFlag<double?> C3 { get; [UsedImplicitly] set; }

        [XmlElement(ElementName = "Fi3")]
        public ExpResultWithFlag<double?> Fi3 { get; [UsedImplicitly] set; }

        /// <summary>
        /// Each ShearMeasure is written as a repeated ShiftDataCollection element directly inside
        /// the data element, with no wrapping array element.
        /// </summary>
        [XmlElement("ShiftDataCollection")]
        public List<ShearMeasure> CollectionData { get; set; }
    }
}
