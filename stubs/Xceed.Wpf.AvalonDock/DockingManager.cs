// Stand-in for AvalonDock's DockingManager: shows its layout and raises the document closing events.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using Xceed.Wpf.AvalonDock.Controls;
using Xceed.Wpf.AvalonDock.Layout;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock")]
[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock.Layout")]
[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock.Controls")]

namespace Xceed.Wpf.AvalonDock
{
    public class DocumentClosingEventArgs : CancelEventArgs
    {
        public DocumentClosingEventArgs(LayoutDocument document)
        {
            Document = document;
        }

        public LayoutDocument Document { get; }
    }

    public class DocumentClosedEventArgs : EventArgs
    {
        public DocumentClosedEventArgs(LayoutDocument document)
        {
            Document = document;
        }

        public LayoutDocument Document { get; }
    }

    /// <summary>
    /// Shows the panes of its <see cref="Layout"/> side by side (no floating, dragging or
    /// auto-hide); documents are tabs with a close button.
    /// </summary>
    [ContentProperty(nameof(Layout))]
    public class DockingManager : ContentControl
    {
        private LayoutRoot _layout;

        /// <summary>
        /// AvalonDock's constructor gives the manager a default layout holding an empty document
        /// pane; in this stub Layout stays null and nothing is shown until one is set.
        /// </summary>
        public DockingManager()
        {
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnCloseButtonClick));
        }

        public event EventHandler<DocumentClosingEventArgs> DocumentClosing;

        public event EventHandler<DocumentClosedEventArgs> DocumentClosed;

        public LayoutRoot Layout
        {
            get => _layout;
            set
            {
                if (_layout != null)
                    _layout.Manager = null;
                _layout = value;
                if (value != null)
                    value.Manager = this;
                ShowLayout();
            }
        }

        /// <summary>The control that shows the layout's root panel.</summary>
        public LayoutPanelControl LayoutRootPanel { get; private set; }

        internal void ShowLayout()
        {
            LayoutRootPanel?.Release();
            LayoutRootPanel = _layout?.RootPanel == null ? null : new LayoutPanelControl(_layout.RootPanel);
            Content = LayoutRootPanel;
        }

        /// <summary>A document closes only when no DocumentClosing handler cancels it.</summary>
        internal void CloseContent(LayoutContent content)
        {
            var document = content as LayoutDocument;
            if (document != null)
            {
                var closing = new DocumentClosingEventArgs(document);
                DocumentClosing?.Invoke(this, closing);
                if (closing.Cancel)
                    return;
            }

            content.RemoveFromParent();

            if (document != null)
                DocumentClosed?.Invoke(this, new DocumentClosedEventArgs(document));
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is Button { Name: LayoutPanelControl.CloseButtonName, DataContext: LayoutContent content })
            {
                e.Handled = true;
                content.Close();
            }
        }
    }
}
