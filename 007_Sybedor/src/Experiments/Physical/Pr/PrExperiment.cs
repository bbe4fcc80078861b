namespace Sybedor.Experiments.Physical.Pr
{
    /// <summary>
    ///     Испытание №5. Природная плотность грунта методом режущего кольца, г/см3
    /// </summary>
    public sealed class PrExperiment : SimpleExperimentWithParallel<PParallel, SimpleExperimentWithParallelData<PParallel>>
    {
        /// <summary>
        /// Uses the shared PParallel with no extra data of its own.
        /// </summary>
        public override string TypeName => "Природная плотность грунта (метод режущего кольца)";
    }
}
