/*
 * Simple experiment using plain SimpleExperimentData, for thawed-soil volumetric heat capacity.
 */
namespace Sybedor.Experiments.PhysicalFrozen.Cth;

/// <summary>
/// Опыт CthExperiment
/// </summary>
public sealed class CthExperiment : SimpleExperiment<SimpleExperimentData>
{
  public override string TypeName => "Объемная теплоемкость талого грунта";
}
