namespace Sybedor.Exceptions
{
    using System;

    /// <summary>
    /// Исключения программы
    /// </summary>
    [Serializable]
    public class SybedorException : ApplicationException
    {
        /// <inheritdoc/>
        public SybedorException(string message) : base(message)
        {
        }
    }
}
