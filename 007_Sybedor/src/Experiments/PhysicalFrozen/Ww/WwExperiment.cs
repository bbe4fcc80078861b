namespace Sybedor.Experiments.PhysicalFrozen.Ww
{
    /// <summary>
    ///     Испытание №F1-4. Влажность за счет количества незамерзшей воды, доли ед.
    /// </summary>
    public sealed class WwExperiment : SimpleExperiment<SimpleExperimentData>
    {
        /// <summary>
        /// Single result, with no parallel determinations.
        /// </summary>
        public override string TypeName => "Влажность за счет незамерзшей воды";
    }
}
