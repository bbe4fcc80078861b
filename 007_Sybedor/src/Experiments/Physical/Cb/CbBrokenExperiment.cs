using Cb;

namespace Sybedor.Experiments.Physical.Cb
{
    /// <summary>
    ///     Испытание №9б. Консистенция по балловой оценке (нарушенная)
    /// </summary>
    public sealed class CbBrokenExperiment : BaseCbExperiment
    {
        /// <summary>
        /// Disturbed sample. Only the name differs from the undisturbed variant.
        /// </summary>
        public override string TypeName => "Консистенция по Бойченко (нарушенная)";
    }
}
