/*
 * Serializable base exception deriving from ApplicationException; public constructors pass the
 * message and inner cause to the base unchanged.
 */
using System;

namespace XmlInteroperation.Exceptions
{
    [Serializable]
    public class XmlInteroperationException : ApplicationException
    {
        /// <summary>
        /// Only subclasses may create one with no message.
        /// </summary>
        protected XmlInteroperationException()
        {
        }

        public XmlInteroperationException(string message)
            : base(message)
        {
        }

        public XmlInteroperationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
