/*
 * Lists four functional scopes, declared in order from Global to Local.
 */
namespace Geolog.Views
{
    public enum FunctionalScope
    {
        Global,
        Shared,
        Project,
        Local
    }
}
