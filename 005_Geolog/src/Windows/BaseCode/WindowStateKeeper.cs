/*
 * Stores a window's bounds and maximized state in the global UI options when it closes, and
 * applies them again when the window's source is initialized. Because the entry is keyed by the
 * type name, all instances of one window class share a single entry.
 */
using System.Windows;
using Geolog.ViewModels.Locator;
using Options.UI;

namespace Geolog.Windows.BaseCode
{
    /// <summary>
    /// Reads and writes a window's bounds in the UI options, keyed by the window's type name.
    /// </summary>
    internal static class WindowStateKeeper
    {
        public static void Restore(Window window)
        {
            // With no saved entry, the window keeps the size and placement set in XAML.
            if (!VMLocator.GlobalStatic.Options.UI.WindowStates.TryGetValue(window.GetType().Name, out var state))
                return;

            state.Restore();
            // Size is restored only for resizable windows; SizeToContent is switched to Manual so
            // the content does not override the saved size.
            if (state.Width.HasValue && state.Height.HasValue && window.ResizeMode != ResizeMode.NoResize)
            {
                window.SizeToContent = SizeToContent.Manual;
                window.Width = state.Width.Value;
                window.Height = state.Height.Value;
            }
            if (state.Top.HasValue && state.Left.HasValue)
            {
                // Manual placement keeps the saved Top and Left from being replaced by the
                // window's centering.
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.Top = state.Top.Value;
                window.Left = state.Left.Value;
            }
            // A window is never restored minimized.
            if (state.WindowState == WindowState.Maximized)
                window.WindowState = WindowState.Maximized;
        }

        public static void Save(Window window)
        {
            // A maximized or minimized window reports RestoreBounds, so the saved entry holds its
            // normal size and place.
            var bounds = window.WindowState == WindowState.Normal
                ? new Rect(window.Left, window.Top, window.ActualWidth, window.ActualHeight)
                : window.RestoreBounds;
            if (bounds.IsEmpty)
                return;

            VMLocator.GlobalStatic.Options.UI.WindowStates[window.GetType().Name] = new WindowStateSettings
            {
                Top = bounds.Top,
                Left = bounds.Left,
                Width = bounds.Width,
                Height = bounds.Height,
                WindowState = window.WindowState == WindowState.Minimized ? WindowState.Normal : window.WindowState
            };
        }
    }
}
