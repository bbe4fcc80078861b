/*
 * Soil-to-soil variant of the freezing experiment; only the display name differs.
 */
namespace Sybedor.Experiments.Mechanical.Freezing;

public sealed class FreezingExperimentSs : FreezingExperiment
{
    public override string TypeName => "Грунт-грунт";
}
