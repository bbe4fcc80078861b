/*
 * Finds the application's first window with IsActive set, or null when none is active.
 */
using System.Linq;
using System.Windows;

namespace Geolog.Helpers;

internal static class ApplicationExtensions
{
    public static Window GetActiveWindow(this Application currentApp)
    {
        return currentApp.Windows.Cast<Window>().FirstOrDefault(x => x.IsActive);
    }
}
