namespace Sybedor.Experiments.PhysicalFrozen.Lv
{
    /// <summary>
    ///     Испытание №F1-3. Удельная теплота таяния льда в мерзлом грунте образца грунта, Дж/г
    /// </summary>
    public sealed class LvExperiment : SimpleExperiment<SimpleExperimentData>
    {
        /// <summary>
        /// Single result, with no parallel determinations.
        /// </summary>
        public override string TypeName => "Теплота таяния (замерзания) грунта";
    }
}
