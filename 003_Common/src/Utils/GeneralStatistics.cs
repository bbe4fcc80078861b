using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Utils
{
    /// <summary>
    /// Descriptive statistics of a sample: count, extremes, mean, standard deviation (with n - 1)
    /// and variation coefficient. Missing values are skipped.
    /// </summary>
    public sealed class GeneralStatistics
    {
        private readonly List<double> _values = new List<double>();

        public void Add(double value)
        {
            _values.Add(value);
        }

        public void AddRange(IEnumerable<double?> values)
        {
            foreach (var value in values)
            {
                if (value.HasValue)
                    _values.Add(value.Value);
            }
        }

        public void Reset()
        {
            _values.Clear();
        }

        public int Count
        {
            get { return _values.Count; }
        }

        public double? Min
        {
            get { return _values.Count == 0 ? (double?)null : _values.Min(); }
        }

        public double? Max
        {
            get { return _values.Count == 0 ? (double?)null : _values.Max(); }
        }

        public double? Mean
        {
            get { return _values.Count == 0 ? (double?)null : _values.Average(); }
        }

        /// <summary>
        /// Sample standard deviation; null for fewer than two values.
        /// </summary>
        public double? StandardDeviation
        {
            get
            {
                if (_values.Count < 2)
                    return null;
                var mean = _values.Average();
                return Math.Sqrt(_values.Sum(v => (v - mean) * (v - mean)) / (_values.Count - 1));
            }
        }

        /// <summary>
        /// Standard deviation divided by the mean; null without a deviation or with a zero mean.
        /// </summary>
        public double? VariationCoefficient
        {
            get
            {
                var deviation = StandardDeviation;
                var mean = Mean;
                if (!deviation.HasValue || !mean.HasValue || mean.Value == 0)
                    return null;
                return deviation.Value / mean.Value;
            }
        }
    }
}
