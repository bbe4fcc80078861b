namespace Sybedor.Experiments.PhysicalFrozen.Tb
{
    /// <summary>
    ///     Испытание №F1-6 Температура начала замерзания грунта, °С
    /// </summary>
    public sealed class TbExperiment : SimpleExperiment<SimpleExperimentData>
    {
        /// <summary>
        /// Single result, with no parallel determinations.
        /// </summary>
        public override string TypeName => "Температура начала замерзания грунта";
    }
}
