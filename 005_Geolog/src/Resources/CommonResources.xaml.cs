/*
 * Backs a shared resource dictionary with image resource keys, an image lookup, and context-menu
 * handlers that close an open menu when any key is pressed on its placement target. Opened and
 * Closed must run as a pair, because Closed is what detaches the key handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JetBrains.Annotations;

namespace Geolog.ResourceDictionaries
{
    [UsedImplicitly]
    sealed partial class CommonResources
    {
        [UsedImplicitly]
        public const string CopyObjectImageKey = "CopyObjectImageKey";
        [UsedImplicitly]
        public const string NewObjectImageKey = "NewObjectImageKey";
        [UsedImplicitly]
        public const string DeleteObjectImageKey = "DeleteObjectImageKey";
        [UsedImplicitly]
        public const string NewWindowImageKey = "NewWindowImageKey";

        public static Image GetImage(string key)
        {
            // The cast throws if the key maps to a resource that is not an Image, while a missing
            // key yields null.
            return (Image)Application.Current.Resources[key];
        }

        /// <summary>
        /// This weak reference does not keep the menu alive, and it is empty whenever no menu is
        /// open.
        /// </summary>
        readonly WeakReference<ContextMenu> _menu = new WeakReference<ContextMenu>(null);
        private void CollectionContextMenu_OnClosed(object sender, RoutedEventArgs e)
        {
            var menu = (ContextMenu)sender;
            menu.PlacementTarget.PreviewKeyDown -= PlacementTarget_OnPreviewKeyDown;
            _menu.SetTarget(null);
        }

        private void CollectionContextMenu_OnOpened(object sender, RoutedEventArgs e)
        {
            var menu = (ContextMenu)sender;
            _menu.SetTarget(menu);
            menu.PlacementTarget.PreviewKeyDown += PlacementTarget_OnPreviewKeyDown;
        }

        private void PlacementTarget_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (_menu.TryGetTarget(out var target)) target.IsOpen = false;
        }

        private void RoutedEventSuppressor(object sender, System.Windows.RoutedEventArgs e)
        {
            // Marks whatever routed event it handles as handled, so handlers that skip handled
            // events never see it.
            e.Handled = true;
        }
    }
}
