/*
 * Wraps a list of readings owned by the experiment's data and works on it in place, never swapping
 * in a copy, so the data keeps saving the same list. Every reading added or assigned gets a back
 * link to this wrapper. A reading uses that link in TrySetDepth to ask CanSetDepth whether the
 * depth is free and then to call Sort. Assigning Measurements once Parent is set also writes the
 * list into the experiment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Sybedor.Impeller
{
    /// <summary>
    /// The readings of one vane test, sorted by depth with at most one reading per depth.
    /// </summary>
    public sealed class ImpellerMeasurementCollection : IEnumerable<ImpellerMeasurement>
    {
        /// <summary>
        /// Depths closer than this count as equal; for example 2.0 and 2.00000005 collide.
        /// </summary>
        private const double DepthEpsilon = 1e-7;

        private List<ImpellerMeasurement> _measurements;

        public ImpellerMeasurementCollection(List<ImpellerMeasurement> measurements)
        {
            Measurements = measurements ?? new List<ImpellerMeasurement>();
        }

        public ImpellerExperiment Parent { get; set; }

        /// <summary>
        /// The stored list itself; setting it links the readings to this collection.
        /// </summary>
        public List<ImpellerMeasurement> Measurements
        {
            get => _measurements;
            set
            {
                _measurements = value ?? new List<ImpellerMeasurement>();
                foreach (var measurement in _measurements)
                    measurement.SetParentCollection(this);
                // Skipped during construction, because Parent is only set afterwards.
                if (Parent != null)
                    Parent.Measurements = _measurements;
            }
        }

        public int Count => _measurements.Count;

        /// <summary>
        /// Depth of the deepest reading; 0 without readings.
        /// </summary>
        public double MaxDepth => _measurements.Count == 0 ? 0 : _measurements.Max(m => m.Depth);

        /// <summary>
        /// Add does not check depth uniqueness; two readings may share a depth if added this way.
        /// </summary>
        public void Add(ImpellerMeasurement measurement)
        {
            measurement.SetParentCollection(this);
            _measurements.Add(measurement);
            Sort();
        }

        /// <summary>
        /// The removed reading keeps its back link; the remaining list stays sorted, so no Sort is
        /// needed.
        /// </summary>
        public bool Remove(ImpellerMeasurement measurement) => _measurements.Remove(measurement);

        internal bool CanSetDepth(ImpellerMeasurement measurement, double depth)
        {
            // The reading itself is excluded, so setting it to its current depth succeeds.
            return !_measurements.Any(m => !ReferenceEquals(m, measurement) && Math.Abs(m.Depth - depth) < DepthEpsilon);
        }

        internal void Sort()
        {
            // OrderBy is stable, so equal depths keep their order; refilling the same list object
            // keeps the data's reference valid.
            var sorted = _measurements.OrderBy(m => m.Depth).ToList();
            _measurements.Clear();
            _measurements.AddRange(sorted);
        }

        public IEnumerator<ImpellerMeasurement> GetEnumerator() => _measurements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
