/*
 * Application-specific exception that carries a message and can optionally wrap the exception that
 * caused it.
 */
using System;

namespace Geolog.Helpers.Exceptions
{
    [Serializable]
    class GeologException : ApplicationException
    {
        public GeologException(string message):base(message)
        { }

        public GeologException(string message, Exception inner):base(message, inner)
        { }

    }
}
