/*
 * Collects calculation error messages and drops duplicates. A binary-search insert keeps them
 * sorted by the default string comparer, so enumeration and GetAsString give that sorted order,
 * not the order of adding.
 */
using System.Collections.Generic;
using System.Text;

namespace Sybedor.SubsidenceType
{
    public sealed class CalculationErrors : IEnumerable<string>
    {
        private readonly List<string> _errors;

        public CalculationErrors()
        {
            _errors = new List<string>();
        }
        public void AddErrorMessage(string message)
        {
            // A negative result is the bitwise complement of the insert position; an equal message
            // already present is not added again.
            var indexOf = _errors.BinarySearch(message);
            if (indexOf < 0)
                _errors.Insert(~indexOf, message);
        }

        /// <summary>
        /// With a delimiter, it follows every message including the last; with null, the messages
        /// are joined directly.
        /// </summary>
        public string GetAsString(string messageDelimiter = null)
        {
            var result = new StringBuilder();

            if (messageDelimiter != null)
            {
                foreach (var message in _errors)
                {
                    result.Append(message);
                    result.Append(messageDelimiter);
                }
            }                
            else
            {
                foreach (var message in _errors)
                    result.Append(message);
            }

            return result.ToString();
        }

        public void Clear()
        {
            _errors.Clear();
        }

        public IEnumerator<string> GetEnumerator()
        {
            return _errors.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
    }
