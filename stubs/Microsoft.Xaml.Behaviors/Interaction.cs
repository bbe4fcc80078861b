// Stand-in for Microsoft.Xaml.Behaviors: the attached behavior and trigger collections of an element.
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]

namespace Microsoft.Xaml.Behaviors
{
    public interface IAttachedObject
    {
        DependencyObject AssociatedObject { get; }

        void Attach(DependencyObject dependencyObject);

        void Detach();
    }

    public static class Interaction
    {
        // Registered under other names so that XAML adds to the collection instead of setting it.
        private static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction));

        private static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
            "ShadowTriggers", typeof(TriggerCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            return GetCollection(obj, BehaviorsProperty, () => new BehaviorCollection());
        }

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            return GetCollection(obj, TriggersProperty, () => new TriggerCollection());
        }

        private static T GetCollection<T>(DependencyObject obj, DependencyProperty property, System.Func<T> create)
            where T : Freezable, IAttachedObject
        {
            var collection = (T)obj.GetValue(property);
            if (collection == null)
            {
                collection = create();
                // Stored as the element's value, the collection and its items get the element's
                // data context for their bindings.
                obj.SetValue(property, collection);
                collection.Attach(obj);
            }
            return collection;
        }
    }

    /// <summary>Attaches each item to the collection's element as it is added, detaches it as it is removed.</summary>
    public abstract class AttachableCollection<T> : FreezableCollection<T>, IAttachedObject
        where T : DependencyObject, IAttachedObject
    {
        protected AttachableCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        public DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// Attaching a collection that is already attached elsewhere just moves it to the new
        /// element. The library's AttachableCollection throws an InvalidOperationException in that
        /// case.
        /// </summary>
        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            foreach (var item in this)
                item.Attach(dependencyObject);
        }

        public void Detach()
        {
            foreach (var item in this)
                item.Detach();
            AssociatedObject = null;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
                return;
            if (e.OldItems != null)
                foreach (T item in e.OldItems)
                    item.Detach();
            if (e.NewItems != null && AssociatedObject != null)
                foreach (T item in e.NewItems)
                    item.Attach(AssociatedObject);
        }
    }

    public sealed class BehaviorCollection : AttachableCollection<Behavior>
    {
        protected override Freezable CreateInstanceCore() => new BehaviorCollection();
    }

    public sealed class TriggerCollection : AttachableCollection<TriggerBase>
    {
        protected override Freezable CreateInstanceCore() => new TriggerCollection();
    }

    public sealed class TriggerActionCollection : AttachableCollection<TriggerAction>
    {
        protected override Freezable CreateInstanceCore() => new TriggerActionCollection();
    }
}
