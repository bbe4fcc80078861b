namespace Sybedor.Exceptions
{
    using System;

    /// <summary>
    /// Представляет ошибку, возникающую во время выполнения приложения.
    /// </summary>
    [Serializable]
    public sealed class SubsidenceTypeException : SybedorException
    {
        /// <inheritdoc/>
        public SubsidenceTypeException(string message) : base(message)
        {
        }
    }
}
