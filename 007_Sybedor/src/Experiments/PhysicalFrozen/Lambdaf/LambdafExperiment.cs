/*
 * Simple experiment that only overrides TypeName, here for frozen-soil thermal conductivity.
 */
namespace Sybedor.Experiments.PhysicalFrozen.Lambdaf;

/// <summary>
/// Опыт SybedorLambdafExperiment
/// </summary>
public sealed class LambdafExperiment : SimpleExperiment<SimpleExperimentData>
{
  public override string TypeName => "Коэффициент теплопроводности мерзлого грунта";
}
