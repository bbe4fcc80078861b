using System;

namespace Dal.Exceptions
{
    /// <summary>
    /// Base for all Dal exceptions
    /// </summary>
    [Serializable]
    public abstract class DalException : ApplicationException
    {
        /// <summary>
        /// Constructor for a DalException.
        /// <param name="message">Exception message</param>
        /// </summary>
        protected DalException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor for a DalException.
        /// <param name="message">Exception message</param>
        /// <param name="innerException">Actual exception</param>
        /// </summary>
        protected DalException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
