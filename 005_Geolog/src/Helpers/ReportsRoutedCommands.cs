/*
 * Declares three routed commands for report actions as shared static instances; controls invoke
 * them and handlers attach through command bindings.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Geolog.AdditionalControls;

namespace Geolog.Helpers
{
    internal static class ReportsRoutedCommands
    {
        public static readonly RoutedCommand IgeReportsCmd = new RoutedCommand();
        public static readonly RoutedCommand FewIgeReportsCmd = new RoutedCommand();
        public static readonly RoutedCommand SoilProbeReportsCmd = new RoutedCommand();
    }
}
