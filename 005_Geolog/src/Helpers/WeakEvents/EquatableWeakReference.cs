using System;

namespace Geolog.Helpers.WeakEvents
{
    // для сравнения слабой ссылки с другими слабыми ссылками, но только на объекты, а не на методы.

    /// <summary>
    /// Добавляет необходимую функциональность для класса <see cref="WeakReference"/>, остальное было зашито в 
    /// исходный класс.
    /// </summary>
    internal sealed class EquatableWeakReference
    {
        /// <summary>
        /// The hash is captured at construction so the dictionary key stays stable after the target
        /// is collected.
        /// </summary>
        private int _targetHashCode;
        private WeakReference _weakReferenceToTarget;

        private void SetTarget(object target)
        {
            _targetHashCode = target.GetHashCode();
            _weakReferenceToTarget = new WeakReference(target);
        }

        public EquatableWeakReference(object target)
        {
            SetTarget(target);
        }

        public object Target
        {
            get { return _weakReferenceToTarget.Target; }
            set { SetTarget(value); }
        }

        public bool IsAlive
        {
            get { return _weakReferenceToTarget.IsAlive; }
        }

        public override int GetHashCode()
        {
            return _targetHashCode;
        }

        /// <summary>
        /// Equality compares the live targets themselves, so two distinct targets with the same hash
        /// are different subscribers.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            if (obj == null || _targetHashCode != obj.GetHashCode()) return false;
            object target = Target;
            if (target == null) return false;
            var other = obj as EquatableWeakReference;
            return object.Equals(target, other != null ? other.Target : obj);
        }
    }
}
