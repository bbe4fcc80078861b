using System;
using System.Linq;
using System.Collections.Generic;
using JetBrains.Annotations;
using Fasterflect;

namespace Geolog.Helpers.WeakEvents
{
    /// <summary>
    /// Класс, реализующий шаблон WeakEvent, используется для прозрачной реализации поведения
    /// добавления/удаления обработчиков событий.
    /// Все реализации здесь основаны на нижележащей обобщенной реализации без каких-либо проверок, поэтому
    /// не нужно бояться вызова любого метода (например, вызова Invoke вообще без подписчиков)
    /// </summary>
    /// <remarks>
    /// Нужно заметить, что event это частный случай делегата - и если задекларировать нестатическое событие
    /// то сборщик мусора получит ссылку на конечное событие и объект, который спровоцировал событие не очистится.
    /// </remarks>
    internal sealed class WeakEventImplEventHandler : WeakEventImplBase
    {
        public void AddSubscriber([NotNull] EventHandler handler)
        {
            AddSubscriberInternal(handler);
        }

        public void Invoke(object sender, EventArgs e)
        {
            InvokeInternal(sender, e);
        }

        public void RemoveSubscriber([NotNull] EventHandler handler)
        {
            RemoveSubscriberInternal(handler);
        }
    }


    /// <summary>
    /// Шаблон WeakEvent для делегата Action
    /// </summary>
    internal sealed class WeakEventImplAction : WeakEventImplBase
    {
        public void AddSubscriber([NotNull] Action handler)
        {
            AddSubscriberInternal(handler);
        }

        public void Invoke()
        {
            InvokeInternal(null);
        }

        public void RemoveSubscriber([NotNull] Action handler)
        {
            RemoveSubscriberInternal(handler);
        }
    }

    /// <summary>
    /// Шаблон WeakEvent для делегата Action&lt;T&gt;
    /// </summary>
    internal sealed class WeakEventImplAction<T> : WeakEventImplBase
    {     
        public void AddSubscriber([NotNull] Action<T> handler)
        {
            AddSubscriberInternal(handler);
        }

        public void Invoke(T arg)
        {
            InvokeInternal(arg);
        }

        public void RemoveSubscriber([NotNull] Action<T> handler)
        {
            RemoveSubscriberInternal(handler);
        }
    }

    /// <summary>
    /// Шаблон WeakEvent для делегата Action&lt;T1, T2&gt;
    /// </summary>
    internal sealed class WeakEventImplAction<T1, T2> : WeakEventImplBase
    {
        public void AddSubscriber([NotNull] Action<T1, T2> handler)
        {
            AddSubscriberInternal(handler);
        }

        public void Invoke(T1 arg1, T2 arg2)
        {
            InvokeInternal(arg1, arg2);
        }

        public void RemoveSubscriber([NotNull] Action<T1, T2> handler)
        {
            RemoveSubscriberInternal(handler);
        }
    }
    

    internal abstract class WeakEventImplBase
    {
        /// <summary>
        /// Key is the handler's target, so each target object keeps at most one handler; a second
        /// method from the same target is ignored.
        /// </summary>
        private readonly Dictionary<EquatableWeakReference, MethodInvoker> _subscribersDictionary =
                        new Dictionary<EquatableWeakReference, MethodInvoker>();


        /// <summary>
        /// Добавить обработчик в список слабо-привязанных обработчиков (добавляется только комбинация цели и метода)
        /// </summary>
        protected void AddSubscriberInternal([NotNull] Delegate handler)
        {
            // Static or target-less delegates are rejected because entries are keyed by target;
            // such a delegate throws ArgumentNullException.
            if (handler == null || handler.Method.IsStatic || handler.Target == null)
                throw new ArgumentNullException("handler");

            var newElement = new EquatableWeakReference(handler.Target);  //only target added
            if (_subscribersDictionary.ContainsKey(newElement)) return;

            // Only the MethodInfo invoker is stored, so the delegate itself is not kept alive and
            // the target stays weakly held.
            var invoker = handler.Method.DelegateForCallMethod();  //mapped invoke target
            _subscribersDictionary[newElement] = invoker;
        }


        /// <summary>
        /// Вызов обработчиков
        /// </summary>
        /// <param name="args">Аргументы вызова</param>
        protected void InvokeInternal(params object[] args)
        {
            // Iterates backwards so dead entries can be removed during the pass. Each ElementAt
            // makes the loop O(n²) in the number of subscribers.
            for (int i = _subscribersDictionary.Count - 1; i >= 0; i--)
            {
                var element = _subscribersDictionary.ElementAt(i);

                // Если цель еще жива, вызываем обработчик (выполнение метода invoke)
                if (element.Key.IsAlive)
                {
                    element.Value(element.Key.Target, args);
                }
                else // иначе очищаем словарь от удаляемых уже объектов
                {
                    _subscribersDictionary.Remove(element.Key);
                }
            }
        }

        /// <summary>
        /// Удалить обработчик из списка обработчиков
        /// </summary>
        protected void RemoveSubscriberInternal([NotNull] Delegate handler)
        {
            if (handler == null || handler.Method.IsStatic || handler.Target == null)
                throw new ArgumentNullException("handler");

            // Removal matches by target only, so any method of that target unsubscribes its single
            // entry.
            var element = new EquatableWeakReference(handler.Target); //weak Target reference
            if (_subscribersDictionary.ContainsKey(element)) _subscribersDictionary.Remove(element);
        }

        public bool HasSubscribers()
        {
            return _subscribersDictionary.Any(s => s.Key.IsAlive);
        }
    }
}
