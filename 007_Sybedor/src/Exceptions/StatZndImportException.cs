namespace Sybedor.Exceptions
{
    using System;

    /// <summary>
    /// Исключения при импорте
    /// </summary>
    [Serializable]
    public sealed class StatZndImportException : SybedorException
    {
        /// <inheritdoc/>
        public StatZndImportException(string message) : base(message)
        {
        }
    }
}
