/*
 * Sealed, serializable DalException subtype; it only forwards a message to the base constructor.
 */
using System;

namespace Dal.Exceptions
{
    [Serializable]
    public sealed class InvalidCreateTemporaryFileException : DalException
    {
        public InvalidCreateTemporaryFileException(string message)
            : base(message)
        {
        }
    }
}
