/*
 * Shared routed command instances created without names; handlers and bindings match them by
 * reference.
 */
using System.Windows.Input;

namespace Geolog.Helpers;

internal static class CustomRoutedCommands
{
    public static readonly RoutedCommand OpenItemPropsInNewWindowCmd = new();

    public static readonly RoutedCommand DeleteCmd = new();

    public static readonly RoutedCommand ExportToTmpCmd = new();

    public static readonly RoutedCommand DuplicateElementsCmd = new();
}
