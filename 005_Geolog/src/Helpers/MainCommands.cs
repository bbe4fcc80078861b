using System.Windows.Input;

namespace Geolog.Helpers
{
    /// <summary>
    /// Routed commands of the main window; the window binds their handlers.
    /// </summary>
    internal static class MainCommands
    {
        public static readonly RoutedUICommand ViewNavigator = new RoutedUICommand("Панель проектов", nameof(ViewNavigator), typeof(MainCommands));

        public static readonly RoutedUICommand CloseAllViews = new RoutedUICommand("Закрыть все вкладки", nameof(CloseAllViews), typeof(MainCommands));

        public static readonly RoutedUICommand CloseAllViewsButCurrent = new RoutedUICommand("Закрыть все вкладки, кроме текущей", nameof(CloseAllViewsButCurrent), typeof(MainCommands));
    }
}
