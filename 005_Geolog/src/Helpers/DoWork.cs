/*
 * Declares a delegate type for parameterless methods that return nothing.
 */
namespace Geolog.Helpers
{
    public delegate void DoWork();
}
