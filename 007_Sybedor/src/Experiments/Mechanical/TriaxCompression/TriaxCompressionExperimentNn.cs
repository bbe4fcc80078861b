namespace Sybedor.Experiments.Mechanical.TriaxCompression
{
    /// <summary>
    /// Неконсолидированно-недренированное трехосное сжатие
    /// </summary>
    public sealed class TriaxCompressionExperimentNn : TriaxCompressionExperiment
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="TriaxCompressionExperimentNn" />.
        /// </summary>
        public TriaxCompressionExperimentNn() : base(Scheme.NnScheme) { }

        /// <inheritdoc />
        public override string TypeName => "Неконсолидированно-недренированное трехосное сжатие";
    }
}
