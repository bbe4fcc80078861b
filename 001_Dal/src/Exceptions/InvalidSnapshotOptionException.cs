/*
 * Serializable, sealed DalException subtype carrying nothing beyond the message given to its base.
 */
using System;

namespace Dal.Exceptions
{
    [Serializable]
    public sealed class InvalidSnapshotOptionException : DalException
    {
        public InvalidSnapshotOptionException(string message)
            : base(message)
        {
        }
    }
}
