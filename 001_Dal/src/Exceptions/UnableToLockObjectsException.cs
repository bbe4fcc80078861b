/*
 * Sealed, serializable DalException subtype that just passes its message to the base.
 */
using System;

namespace Dal.Exceptions
{
    [Serializable]
    public sealed class UnableToLockObjectsException : DalException
    {
        public UnableToLockObjectsException(string message)
            : base(message)
        {
        }
    }
}
