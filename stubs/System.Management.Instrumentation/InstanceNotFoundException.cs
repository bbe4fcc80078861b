// Stand-in for System.Management.Instrumentation: the exception that tells that no instance was found.
namespace System.Management.Instrumentation
{
    public class InstrumentationException : SystemException
    {
        public InstrumentationException(string message) : base(message)
        {
        }
    }

    public class InstanceNotFoundException : InstrumentationException
    {
        public InstanceNotFoundException(string message) : base(message)
        {
        }
    }
}
