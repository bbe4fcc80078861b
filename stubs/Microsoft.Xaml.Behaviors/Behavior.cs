// Stand-in for Microsoft.Xaml.Behaviors: behaviors, triggers and actions attached to an element.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>Something attached to one element; a Freezable so that bindings on it work.</summary>
    public abstract class AttachableObject : Freezable, IAttachedObject
    {
        protected DependencyObject AssociatedObject { get; private set; }

        DependencyObject IAttachedObject.AssociatedObject => AssociatedObject;

        public virtual void Attach(DependencyObject dependencyObject)
        {
            if (ReferenceEquals(AssociatedObject, dependencyObject))
                return;
            if (AssociatedObject != null)
                throw new InvalidOperationException("Already attached to another element.");
            AssociatedObject = dependencyObject;
            OnAttached();
        }

        public virtual void Detach()
        {
            if (AssociatedObject == null)
                return;
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class Behavior : AttachableObject
    {
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected new T AssociatedObject => (T)base.AssociatedObject;
    }

    public abstract class TriggerAction : AttachableObject
    {
        /// <summary>
        /// Every action runs here. The library's TriggerAction skips the call when its IsEnabled is
        /// false, and this stub has no such property.
        /// </summary>
        internal void CallInvoke(object parameter)
        {
            Invoke(parameter);
        }

        protected abstract void Invoke(object parameter);
    }

    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
        protected new T AssociatedObject => (T)base.AssociatedObject;
    }

    [ContentProperty("Actions")]
    public abstract class TriggerBase : AttachableObject
    {
        public TriggerActionCollection Actions { get; } = new TriggerActionCollection();

        public override void Attach(DependencyObject dependencyObject)
        {
            base.Attach(dependencyObject);
            Actions.Attach(dependencyObject);
        }

        public override void Detach()
        {
            Actions.Detach();
            base.Detach();
        }

        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions)
                action.CallInvoke(parameter);
        }
    }

    /// <summary>Runs its actions when the element raises the event named <see cref="EventName"/>.</summary>
    public class EventTrigger : TriggerBase
    {
        private EventInfo _event;
        private Delegate _handler;

        public EventTrigger()
        {
        }

        public EventTrigger(string eventName)
        {
            EventName = eventName;
        }

        public string EventName { get; set; } = "Loaded";

        /// <summary>
        /// Only the attached element's event is watched. The library's EventTrigger can also take
        /// its source from SourceObject or SourceName.
        /// </summary>
        protected override void OnAttached()
        {
            _event = AssociatedObject.GetType().GetEvent(EventName)
                ?? throw new ArgumentException($"{AssociatedObject.GetType().Name} has no event {EventName}.");
            var method = typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance);
            _handler = Delegate.CreateDelegate(_event.EventHandlerType, this, method);
            _event.AddEventHandler(AssociatedObject, _handler);
        }

        protected override void OnDetaching()
        {
            _event.RemoveEventHandler(AssociatedObject, _handler);
        }

        private void OnEvent(object sender, EventArgs e)
        {
            InvokeActions(e);
        }
    }
}
