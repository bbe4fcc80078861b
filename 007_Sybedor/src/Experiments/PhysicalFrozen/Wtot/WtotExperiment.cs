namespace Sybedor.Experiments.PhysicalFrozen.Wtot
{
    /// <summary>
    ///     Испытание №F1-7. Суммарная влажность, доли ед.
    /// </summary>
    public sealed class WtotExperiment : SimpleExperimentWithParallel<WtotParallel, SimpleExperimentWithParallelData<WtotParallel>>
    {
        /// <summary>
        /// Result is built from WtotParallel determinations.
        /// </summary>
        public override string TypeName => "Сумарная влажность";
    }
}
