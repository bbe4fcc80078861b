/*
 * Simple experiment using plain SimpleExperimentData, for frozen-soil volumetric heat capacity.
 */
namespace Sybedor.Experiments.PhysicalFrozen.Cf;

/// <summary>
/// Опыт CfExperiment
/// </summary>
public sealed class CfExperiment : SimpleExperiment<SimpleExperimentData>
{
  public override string TypeName => "Объемная теплоемкость мерзлого грунта";
}
