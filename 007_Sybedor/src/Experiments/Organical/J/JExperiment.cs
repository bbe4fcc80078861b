namespace Sybedor.Experiments.Organical.J;

/// <summary>
/// Опыт JExperiment
/// </summary>
public sealed class JExperiment : SimpleExperiment<SimpleExperimentData>
{
  /// <inheritdoc />
  public override string TypeName => "Объемная степень заторфованности";
}
