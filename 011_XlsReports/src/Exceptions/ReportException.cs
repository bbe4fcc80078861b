/*
 * Exception that the report code uses to wrap Excel and input failures with a readable message.
 */
using System;

namespace XlsReports.Exceptions
{
    [Serializable]
    public class ReportException : ApplicationException
    {
        public ReportException(string message)
            : base(message)
        {
        }

        public ReportException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
