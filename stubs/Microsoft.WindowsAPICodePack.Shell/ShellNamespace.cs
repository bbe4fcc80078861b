// Stand-in for Microsoft.WindowsAPICodePack.Shell: the namespace that a view's XAML declares (and uses nothing from).
namespace Microsoft.WindowsAPICodePack.Shell
{
    internal static class ShellNamespace
    {
    }
}
