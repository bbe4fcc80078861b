namespace Sybedor.Experiments.Mechanical.Shift;

/// <summary>
/// Shear experiment variant with its display name.
/// </summary>
public sealed class ShiftExperimentKp : ShiftExperiment
{
    public override string TypeName => "Консолидированный срез при природной влажности";
}
