namespace Sybedor.Experiments.Mechanical.Shift;

/// <summary>
/// Shear experiment variant with its display name.
/// </summary>
public sealed class ShiftExperimentNp : ShiftExperiment
{
    public override string TypeName => "Неконсолидированный срез при природной влажности";
}
