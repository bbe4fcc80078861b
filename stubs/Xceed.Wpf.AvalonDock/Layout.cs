// Stand-in for AvalonDock's layout model: the root, panels, panes and their contents (documents and anchorables).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Xceed.Wpf.AvalonDock.Layout
{
    /// <summary>Something that may stand in a <see cref="LayoutPanel"/>.</summary>
    public interface ILayoutPanelElement
    {
    }

    public abstract class LayoutElement : DependencyObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public LayoutElement Parent { get; internal set; }

        /// <summary>The root this element stands under, or null while it stands in none.</summary>
        public LayoutRoot Root
        {
            get
            {
                var element = this;
                while (element != null && !(element is LayoutRoot))
                    element = element.Parent;
                return (LayoutRoot)element;
            }
        }

        internal virtual IEnumerable<LayoutElement> ChildElements => Enumerable.Empty<LayoutElement>();

        internal virtual void RemoveChild(LayoutElement child)
        {
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [ContentProperty(nameof(Children))]
    public abstract class LayoutGroup<T> : LayoutElement where T : class
    {
        protected LayoutGroup()
        {
            Children.CollectionChanged += OnChildrenChanged;
        }

        public ObservableCollection<T> Children { get; } = new ObservableCollection<T>();

        internal override IEnumerable<LayoutElement> ChildElements => Children.OfType<LayoutElement>();

        internal override void RemoveChild(LayoutElement child)
        {
            Children.Remove(child as T);
        }

        private void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (var child in e.OldItems.OfType<LayoutElement>().Where(c => c.Parent == this))
                    child.Parent = null;
            if (e.NewItems != null)
                foreach (var child in e.NewItems.OfType<LayoutElement>())
                    child.Parent = this;
        }
    }

    [ContentProperty(nameof(RootPanel))]
    public sealed class LayoutRoot : LayoutElement
    {
        private LayoutPanel _rootPanel;

        public LayoutPanel RootPanel
        {
            get => _rootPanel;
            set
            {
                if (_rootPanel != null)
                    _rootPanel.Parent = null;
                _rootPanel = value;
                if (value != null)
                    value.Parent = this;
                Manager?.ShowLayout();
                RaisePropertyChanged();
            }
        }

        public DockingManager Manager { get; internal set; }

        internal LayoutContent ActiveContent { get; set; }

        internal override IEnumerable<LayoutElement> ChildElements => new LayoutElement[] { RootPanel }.Where(p => p != null);
    }

    public sealed class LayoutPanel : LayoutGroup<ILayoutPanelElement>, ILayoutPanelElement
    {
        /// <summary>
        /// A plain property with no change notice, unlike AvalonDock's, which raises one; the panel
        /// control reads it only when built, so a later change is not shown.
        /// </summary>
        public Orientation Orientation { get; set; }
    }

    public sealed class LayoutDocumentPaneGroup : LayoutGroup<LayoutDocumentPane>, ILayoutPanelElement
    {
    }

    public sealed class LayoutDocumentPane : LayoutGroup<LayoutContent>, ILayoutPanelElement
    {
    }

    public sealed class LayoutAnchorablePane : LayoutGroup<LayoutAnchorable>, ILayoutPanelElement
    {
        public GridLength DockWidth { get; set; } = new GridLength(1, GridUnitType.Star);
    }

    [ContentProperty(nameof(Content))]
    public abstract class LayoutContent : LayoutElement
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(LayoutContent));

        private object _content;
        private bool _isSelected;
        private bool _isActive;

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public object Content
        {
            get => _content;
            set
            {
                _content = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>The content shown in its pane; selecting one deselects the others there and makes it the active one.</summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                if (value)
                {
                    foreach (var sibling in Parent?.ChildElements.OfType<LayoutContent>().Where(c => c != this) ?? Enumerable.Empty<LayoutContent>())
                        sibling.IsSelected = false;
                    IsActive = true;
                }
                RaisePropertyChanged();
            }
        }

        /// <summary>The one content of the layout the user works in.</summary>
        public bool IsActive
        {
            get => _isActive;
            set
            {
                if (_isActive == value)
                    return;
                _isActive = value;
                var root = Root;
                if (root != null)
                {
                    var previous = root.ActiveContent;
                    if (value)
                        root.ActiveContent = this;
                    else if (previous == this)
                        root.ActiveContent = null;
                    if (value && previous != null && previous != this)
                        previous.IsActive = false;
                }
                RaisePropertyChanged();
            }
        }

        /// <summary>Closes the content through its docking manager (which raises its closing events), or just takes it out of its pane.</summary>
        public void Close()
        {
            var manager = Root?.Manager;
            if (manager != null)
                manager.CloseContent(this);
            else
                RemoveFromParent();
        }

        internal void RemoveFromParent()
        {
            var root = Root;
            if (root?.ActiveContent == this)
                root.ActiveContent = null;
            Parent?.RemoveChild(this);
        }
    }

    public class LayoutDocument : LayoutContent
    {
    }

    public class LayoutAnchorable : LayoutContent
    {
        private bool _isHidden;

        /// <summary>
        /// In AvalonDock, Hide moves the anchorable out of its pane into the root's hidden list and
        /// Show puts it back; here both only flip this flag, the anchorable stays a child of its
        /// pane, and the panel control just collapses it.
        /// </summary>
        public bool IsHidden
        {
            get => _isHidden;
            private set
            {
                _isHidden = value;
                RaisePropertyChanged();
            }
        }

        public void Show()
        {
            IsHidden = false;
        }

        public void Hide()
        {
            IsHidden = true;
        }
    }
}
