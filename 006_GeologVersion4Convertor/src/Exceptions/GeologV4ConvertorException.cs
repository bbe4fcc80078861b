/*
 * Serializable exception base with protected constructors, so only derived types can be built;
 * ErrorMsg reports the wrapped exception's message when present.
 */
using System;

namespace GeologVersion4Convertor.Exceptions
{
    [Serializable]
    public class GeologV4ConvertorException : Exception
    {
        protected GeologV4ConvertorException() : base() { }

        protected GeologV4ConvertorException(string message, Exception innerException) : base(message, innerException) { }

        public string ErrorMsg
        {
            get
            {
                // Without a wrapped exception, this exception's own Message is returned instead.
                if (this.InnerException == null) return this.Message;
                return this.InnerException.Message;
            }
        }
    }
}
