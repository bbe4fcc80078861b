namespace Sybedor.Exceptions
{
    using System;

    /// <summary>
    /// Исключения при импорте трехосного сжатия
    /// </summary>
    [Serializable]
    public sealed class TriaxCompressionImportException : SybedorException
    {
        /// <inheritdoc/>
        public TriaxCompressionImportException(string message) : base(message)
        {
        }
    }
}
