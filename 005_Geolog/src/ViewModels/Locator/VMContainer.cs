using System;
using System.Collections.Generic;
using System.Collections;
using Geolog.Helpers.Exceptions;

namespace Geolog.ViewModels.Locator
{
    /// <summary>
    /// Контейнер вью-моделей. Часть паттерна ServiceLocator
    /// </summary>
    public class VMContainer : IEnumerable
    {
        /// <summary>
        /// Holds one instance per concrete runtime type.
        /// </summary>
        private readonly Dictionary<Type, object> _dictionary = new Dictionary<Type, object>();

        /// <summary>
        /// Зарегистрированы ли уже вью-модели с указанным типом
        /// </summary>
        /// <param name="type">Тип, который нужно проверить</param>
        public bool Contains(Type type)
        {
            return _dictionary.ContainsKey(type);
        }

        /// <summary>
        /// Находит зарегистрированную вью-модель
        /// </summary>
        /// <param name="type">Тип вью-модели</param>
        /// <returns>Вью-модель, или null, если тип не зарегистрирован</returns>
        private object Find(Type type)
        {
            object vm;
            return _dictionary.TryGetValue(type, out vm) ? vm : null;
        }

        /// <summary>
        /// Регистрация вью-модели
        /// </summary>
        /// <typeparam name="T">Устанавливаемый тип</typeparam>
        /// <param name="vmFactory">Функция создания вью-модели</param>
        /// <exception cref="GeologException">Если для типа уже зарегистрирована вью-модель</exception>
        protected void Register<T>(Func<T> vmFactory) where T : class
        {
            // The check uses the static type T, but the add uses the runtime type; a subclass
            // instance registered under a base T is stored under its own type, and later lookups
            // by T do not find it.
            if (Contains(typeof(T)))
                throw new GeologException("Тип уже зарегистрирован: " + typeof (T));

            // The factory runs only after the duplicate check passes, so no instance is created
            // for a type that is already registered.
            T instance = vmFactory();
            _dictionary.Add(instance.GetType(), instance);
        }

        /// <summary>
        /// Регистрация вью-модели
        /// </summary>
        /// <typeparam name="T">Устанавливаемый тип</typeparam>
        /// <param name="vm">Вью-модель</param>
        /// <exception cref="GeologException">Если для типа уже зарегистрирована вью-модель</exception>
        protected void Register<T>(T vm) where T : class
        {
            if (Contains(typeof(T)))
                throw new GeologException("Тип уже зарегистрирован: " + typeof(T));

            // Dictionary.Add also throws if the runtime type is already present, even when the
            // check on T passed.
            _dictionary.Add(vm.GetType(), vm);
        }

        /// <summary>
        /// Возвращает зарегистрированную вью-модель
        /// </summary>
        /// <typeparam name="T">Устанавливаемый тип</typeparam>
        /// <returns>Зарегистрированная вью-модель</returns>
        /// <exception cref="GeologException">В случае, если соответствующий тип не зарегистрирован</exception>
        protected T GetInstance<T>() where T : class
        {
            // A lookup needs the exact registered runtime type; a base class or interface does not
            // match.
            object result = Find(typeof(T));
            if (result == null)
                throw new GeologException("Тип не зарегистрирован: " + typeof(T));

            return (T)result;
        }

        /// <summary>
        /// Очищает контейнер ВьюМоделей
        /// </summary>
        public virtual void UnregisterAll()
        {
            _dictionary.Clear();
        }

        #region IEnumerable implementation

        /// <summary>
        /// The enumeration order of Dictionary values is not guaranteed; the project container
        /// depends on it following insertion order, which holds for a dictionary that has only been
        /// added to and cleared.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _dictionary.Values.GetEnumerator();
        }

        #endregion
    }
}
