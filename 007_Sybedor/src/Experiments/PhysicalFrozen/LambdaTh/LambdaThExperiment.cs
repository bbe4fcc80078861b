/*
 * Simple experiment that only overrides TypeName, here for thawed-soil thermal conductivity.
 */
namespace Sybedor.Experiments.PhysicalFrozen.LambdaTh;

/// <summary>
/// Опыт "Коэффициент теплопроводности"
/// </summary>
public sealed class LambdaThExperiment : SimpleExperiment<SimpleExperimentData>
{
  public override string TypeName => "Коэффициент теплопроводности талого грунта";
}
