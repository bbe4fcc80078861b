namespace Sybedor.Experiments.Mechanical.Shift;

/// <summary>
/// Shear experiment variant with its display name.
/// </summary>
public sealed class ShiftExperimentNzv : ShiftExperiment
{
    public override string TypeName => "Неконсолидированный срез заданной влажности";
}
