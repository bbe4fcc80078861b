namespace Sybedor.Experiments.Mechanical.TriaxCompression
{
    /// <summary>
    /// Консолидированно-недренированное трехосное сжатие
    /// </summary>
    public sealed class TriaxCompressionExperimentKn : TriaxCompressionExperiment
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="TriaxCompressionExperimentKn" />.
        /// </summary>
        public TriaxCompressionExperimentKn() : base(Scheme.KnScheme) { }

        /// <inheritdoc />
        public override string TypeName => "Консолидированно-недренированное трехосное сжатие";
    }
}
