using System;

namespace Dal.Exceptions
{
    /// <summary>
    /// Invalid connection exception
    /// </summary>
    [Serializable]
    public sealed class InvalidConnectionException : DalException
    {
        /// <summary>
        /// Constructor for an InvalidConnectionException.
        /// </summary>
        /// <param name="message">Exception message</param>
        public InvalidConnectionException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor for an InvalidConnectionException.
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="innerException">Exception that was raised</param>
        public InvalidConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
