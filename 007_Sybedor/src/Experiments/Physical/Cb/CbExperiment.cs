using Cb;

namespace Sybedor.Experiments.Physical.Cb
{
    /// <summary>
    ///     Испытание №9а. Консистенция по балловой оценке (ненарушенная)
    /// </summary>
    public sealed class CbExperiment : BaseCbExperiment
    {
        /// <summary>
        /// Undisturbed sample. Only the name differs from the disturbed variant.
        /// </summary>
        public override string TypeName => "Консистенция по Бойченко (ненарушенная)";
    }
}
