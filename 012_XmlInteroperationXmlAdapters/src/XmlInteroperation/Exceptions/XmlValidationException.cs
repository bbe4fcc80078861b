/*
 * Validation subtype whose sole constructor takes both a message and an inner exception.
 */
using System;

namespace XmlInteroperation.Exceptions
{
    [Serializable]
    public class XmlValidationException : XmlInteroperationException
    {
        public XmlValidationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
