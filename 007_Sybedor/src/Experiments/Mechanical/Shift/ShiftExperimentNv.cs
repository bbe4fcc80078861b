namespace Sybedor.Experiments.Mechanical.Shift;

/// <summary>
/// Shear experiment variant with its display name.
/// </summary>
public sealed class ShiftExperimentNv : ShiftExperiment
{
    public override string TypeName => "Неконсолидированный срез в водонасыщенном состоянии";
}
