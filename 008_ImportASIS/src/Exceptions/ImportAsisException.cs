/*
 * Defines a sealed, serializable application exception that carries a message and, optionally, the
 * exception that caused it.
 */
using System;

namespace ImportASIS.Exceptions
{
    [Serializable]
    public sealed class ImportAsisException : ApplicationException
    {
        public ImportAsisException(string message) : base(message)
        { }

        public ImportAsisException(string message, Exception innerException) : base(message, innerException)
        { }
    }
}
