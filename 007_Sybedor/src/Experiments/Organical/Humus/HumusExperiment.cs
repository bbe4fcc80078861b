/*
 * Declares the humus-content experiment, using the generic parallel data container with no extra
 * fields.
 */
namespace Sybedor.Experiments.Organical.Humus;

/// <summary>
/// Опыт SybedorHumusExperiment
/// </summary>
public sealed class HumusExperiment : SimpleExperimentWithParallel<HumusParallel, SimpleExperimentWithParallelData<HumusParallel>>
{
  public override string TypeName => "Процентное содержание гумуса";
}
