// Stand-in for Fasterflect: a method invoker delegate built over System.Reflection.
using System.Reflection;

namespace Fasterflect
{
    /// <summary>Calls a method on <paramref name="target"/> (null for a static method).</summary>
    public delegate object MethodInvoker(object target, params object[] parameters);

    public static class MethodExtensions
    {
        /// <summary>An invoker of <paramref name="method"/> that holds no target.</summary>
        public static MethodInvoker DelegateForCallMethod(this MethodInfo method)
        {
            return (target, parameters) =>
            {
                try
                {
                    return method.Invoke(target, parameters);
                }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
            };
        }
    }
}
