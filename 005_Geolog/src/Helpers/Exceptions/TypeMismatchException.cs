using System;

namespace Geolog.Helpers.Exceptions
{
    /// <summary>
    /// Thrown where a value or a parameter (of a converter, a plot) is not of the expected type.
    /// </summary>
    [Serializable]
    class TypeMismatchException : GeologException
    {
        public TypeMismatchException(string message) : base(message)
        { }
    }
}
