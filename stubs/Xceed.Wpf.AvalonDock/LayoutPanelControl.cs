// Stand-in for AvalonDock's panel control: lays a layout panel's children side by side, document panes as tab controls.
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Xceed.Wpf.AvalonDock.Layout;

namespace Xceed.Wpf.AvalonDock.Controls
{
    /// <summary>
    /// AvalonDock's panel control is a Grid with resizer bars between children sized by their
    /// DockWidth or DockHeight; this stub docks children one after another in a DockPanel with no
    /// resizers, and uses only an anchorable pane's DockWidth, as a fixed width when absolute and
    /// Auto otherwise.
    /// </summary>
    public class LayoutPanelControl : DockPanel
    {
        internal const string CloseButtonName = "PART_Close";

        private const string Presentation = "xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"";

        private static readonly DataTemplate DocumentHeaderTemplate = Template(
            "<StackPanel Orientation=\"Horizontal\"><TextBlock Text=\"{Binding Title}\" VerticalAlignment=\"Center\" />"
            + "<Button Name=\"" + CloseButtonName + "\" Content=\"×\" Margin=\"6,0,0,0\" Padding=\"3,0\" "
            + "BorderThickness=\"0\" Background=\"Transparent\" /></StackPanel>");

        private static readonly DataTemplate ContentTemplate = Template("<ContentPresenter Content=\"{Binding Content}\" />");

        private static readonly Style DocumentPaneStyle = CreateDocumentPaneStyle();

        private readonly INotifyCollectionChanged _children;

        internal LayoutPanelControl(LayoutPanel model)
            : this(model, model.Children, model.Orientation)
        {
        }

        private LayoutPanelControl(LayoutElement model, IList children, Orientation orientation)
        {
            Model = model;
            _children = (INotifyCollectionChanged)children;
            Orientation = orientation;
            _children.CollectionChanged += OnChildrenChanged;
            Build();
        }

        public LayoutElement Model { get; }

        private Orientation Orientation { get; }

        /// <summary>Lets go of the contents shown, so that another control may show them.</summary>
        internal void Release()
        {
            _children.CollectionChanged -= OnChildrenChanged;
            Clear();
        }

        private void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Clear();
            Build();
        }

        private void Clear()
        {
            foreach (var child in Children.OfType<FrameworkElement>())
            {
                if (child is LayoutPanelControl panel)
                    panel.Release();
                else if (child is ItemsControl items)
                    items.ItemsSource = null;
            }
            Children.Clear();
        }

        private void Build()
        {
            foreach (var element in (IList)_children)
            {
                var host = CreateHost(element);
                SetDock(host, Orientation == Orientation.Horizontal ? Dock.Left : Dock.Top);
                Children.Add(host);
            }
        }

        private static FrameworkElement CreateHost(object element)
        {
            switch (element)
            {
                case LayoutPanel panel:
                    return new LayoutPanelControl(panel);
                case LayoutDocumentPaneGroup group:
                    return new LayoutPanelControl(group, group.Children, Orientation.Horizontal);
                case LayoutDocumentPane pane:
                    return new TabControl
                    {
                        Style = DocumentPaneStyle,
                        ItemsSource = pane.Children,
                        ItemTemplate = DocumentHeaderTemplate,
                        ContentTemplate = ContentTemplate
                    };
                case LayoutAnchorablePane pane:
                    var width = pane.DockWidth.IsAbsolute ? pane.DockWidth.Value.ToString(CultureInfo.InvariantCulture) : "Auto";
                    return new ItemsControl
                    {
                        ItemsSource = pane.Children,
                        ItemTemplate = Template(
                            "<DockPanel Name=\"Host\" Width=\"" + width + "\"><TextBlock DockPanel.Dock=\"Top\" Text=\"{Binding Title}\" Margin=\"4,2\" />"
                            + "<ContentPresenter Content=\"{Binding Content}\" /></DockPanel>",
                            "<DataTrigger Binding=\"{Binding IsHidden}\" Value=\"True\">"
                            + "<Setter TargetName=\"Host\" Property=\"Visibility\" Value=\"Collapsed\" /></DataTrigger>")
                    };
                default:
                    return new ContentControl();
            }
        }

        private static DataTemplate Template(string content, string triggers = null)
        {
            return (DataTemplate)XamlReader.Parse("<DataTemplate " + Presentation + ">" + content
                + (triggers == null ? "" : "<DataTemplate.Triggers>" + triggers + "</DataTemplate.Triggers>") + "</DataTemplate>");
        }

        private static Style CreateDocumentPaneStyle()
        {
            // An empty document pane takes no room; each tab follows its document's IsSelected.
            var itemStyle = new Style(typeof(TabItem));
            itemStyle.Setters.Add(new Setter(TabItem.IsSelectedProperty,
                new System.Windows.Data.Binding(nameof(LayoutContent.IsSelected)) { Mode = System.Windows.Data.BindingMode.TwoWay }));

            var style = new Style(typeof(TabControl));
            style.Setters.Add(new Setter(ItemsControl.ItemContainerStyleProperty, itemStyle));
            var empty = new Trigger { Property = ItemsControl.HasItemsProperty, Value = false };
            empty.Setters.Add(new Setter(VisibilityProperty, Visibility.Collapsed));
            style.Triggers.Add(empty);
            return style;
        }
    }
}
