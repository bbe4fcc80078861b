/*
 * Wraps a set of strings so a view can enumerate it and replace or remove single entries after
 * trimming.
 */
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using Geolog.Helpers.Rules;

namespace Geolog.ViewModels.OptionsVm.Other
{
    [UsedImplicitly]
    public sealed class StringSetVM : IEnumerable<string>
    {
        private readonly ISet<string> _set;

        public StringSetVM(ISet<string> set)
        {
            _set = set;
        }

        /// <summary>
        /// Changes a value in a wrapped set and returns a new value
        /// </summary>
        /// <param name="prevValue">A previous value</param>
        /// <param name="value">A new value</param>
        public string SetValue(string prevValue, string value)
        {
            // Returns the trimmed text in every case except null. Blank text removes prevValue,
            // and text with invalid XML characters leaves the set unchanged. For example, "  abc "
            // with prevValue "ab" replaces "ab" with "abc" and returns "abc".
            if (value == null)
            {
                return null;
            }
            string trimmed = value.Trim();
            if (string.IsNullOrEmpty(trimmed))
            {
                _set.Remove(prevValue);
            }
            else if (!XMLValidationRule.HasInvalidXmlChars(trimmed))
            {
                _set.Remove(prevValue);
                _set.Add(trimmed);
            }
            return trimmed;
        }

        public IEnumerator<string> GetEnumerator()
        {
            return _set.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _set.GetEnumerator();
        }
    }
}
