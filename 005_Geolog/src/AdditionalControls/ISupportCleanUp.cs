/*
 * Marks objects that offer a parameterless CleanUp method for callers to invoke.
 */
namespace Geolog.AdditionalControls
{
    public interface ISupportCleanUp
    {
        void CleanUp();
    }
}
