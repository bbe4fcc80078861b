/*
 * Lets callers ask an implementer to refresh its bindings.
 */
namespace Geolog.ViewModels.BaseCode
{
    public interface IUpdateBindings
    {
        void UpdateBindings();
    }
}
