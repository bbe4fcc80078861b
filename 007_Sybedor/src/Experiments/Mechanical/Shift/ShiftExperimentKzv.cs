namespace Sybedor.Experiments.Mechanical.Shift;

/// <summary>
/// Shear experiment variant with its display name.
/// </summary>
public sealed class ShiftExperimentKzv : ShiftExperiment
{
    public override string TypeName => "Консолидированный срез заданной влажности";
}
