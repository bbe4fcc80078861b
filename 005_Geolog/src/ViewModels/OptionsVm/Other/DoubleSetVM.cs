/*
 * Wraps a set of numbers so a view can enumerate it and replace, add or remove single values.
 */
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Geolog.ViewModels.OptionsVm.Other
{
    [UsedImplicitly]
    public sealed class DoubleSetVM : IEnumerable<double>
    {
        private readonly ISet<double> _set;

        public DoubleSetVM(ISet<double> set)
        {
            _set = set;
        }

        /// <summary>
        /// Changes a value in a wrapped set
        /// </summary>
        /// <param name="prevValue">A previous value</param>
        /// <param name="value">A new value</param>
        public void SetValue(double? prevValue, double? value)
        {
            // A new value replaces prevValue, and a null value only removes prevValue. Adding a
            // value that is already present merges it, so {1, 2} with SetValue(2, 1) becomes {1}.
            if (value.HasValue)
            {
                if (prevValue.HasValue) _set.Remove(prevValue.Value);
                _set.Add(value.Value);
            }
            else if (prevValue.HasValue)
            {
                _set.Remove(prevValue.Value);
            }
        }

        public IEnumerator<double> GetEnumerator()
        {
            return _set.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _set.GetEnumerator();
        }
    }
}
