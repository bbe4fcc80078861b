namespace Sybedor.Experiments.Mechanical.TriaxCompression
{
    /// <summary>
    /// Консолидированно-дренированное трехосное сжатие
    /// </summary>
    public sealed class TriaxCompressionExperimentKd : TriaxCompressionExperiment
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="TriaxCompressionExperimentKd" />.
        /// </summary>
        public TriaxCompressionExperimentKd() : base(Scheme.KdScheme) { }

        /// <inheritdoc />
        public override string TypeName => "Консолидированно-дренированное трехосное сжатие";
    }
}
