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
        /// Equality compares hash codes only, so two distinct targets with the same hash count as
        /// the same subscriber.
        /// </summary>
        public override bool Equals(object obj)
        {
            return _targetHashCode == obj.GetHashCode();
        }
    }
}
