/*
 * Holds one carrying-capacity setup (name, pile dimensions and length, optional projected mark,
 * and per-point exclusions) in a serializable Data object. It lazily runs the algorithm and the
 * statistics, both of which hold a reference back to it. Results and Norms share one cache: the
 * first read after construction or RequestRecalc computes both, and later reads reuse them. The
 * setters here only write Data, so pile changes and exclusion toggles reach Results and Norms only
 * after RequestRecalc.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Data;
using CommonModel;
using Sybedor.Calculates;
using Sybedor.Common;
using Sybedor.Holes.Layers;
using Sybedor.Iges;
using Sybedor.StatZnd.Measurements;
using Sybedor.StatZnd.Points;
using System.Linq;
using System.Xml.Serialization;

namespace Sybedor.StatZnd.Calculations.CarryingCapacity
{
    public sealed class CarryingCapacityCalcVariant : GeoSyncObject<CarryingCapacityCalcVariant.CarryingCapacityCalcVariantData>, INamedObject
    {
        /// <summary>
        /// Null until the first calculation; FindResult reads it directly.
        /// </summary>
        private CarryingCapacityResult[] _cachedResults;
        private readonly CarryingCapacityStatistics _norms;
        private readonly CarryingCapacityCalcAlgorithm _calcAlgorithm;
        private bool _calculated;

        private bool NeedRecalc
        {
            get { return !_calculated || _cachedResults == null; }
        }

        public override string TypeName
        {
            get { return "Расчёт несущей способности"; }
        }

        public string Name
        {
            get { return Data.Number; }
            set { Data.Number = value; }
        }

        public double PileA
        {
            get { return Data.PileA; }
            set { Data.PileA = value; }
        }

        public double PileB
        {
            get { return Data.PileB; }
            set { Data.PileB = value; }
        }

        /// <summary>
        /// The square side used by the algorithm: the larger of the two dimensions. It has no
        /// setter of its own.
        /// </summary>
        public double PileSection
        {
            get { return Math.Max(PileA, PileB); }
        }

        public double PileLenght
        {
            get { return Data.PileLenght; }
            set { Data.PileLenght = value; }
        }

        public double? ProjectedMark
        {
            get { return Data.ProjectedMark; }
            set { Data.ProjectedMark = value; }
        }

        /// <summary>
        /// True only when the point has an entry that holds every bit of value.
        /// </summary>
        public bool IsValueExcluded(Guid pointGuid, CarryingCapacityValues value)
        {
            CarryingCapacityValues pointState;
            return Data.ExcludedValues.TryGetValue(pointGuid, out pointState) && pointState.HasFlag(value);
        }

        /// <summary>
        /// Flips value as a whole: if all its bits are set, they are all cleared; otherwise all of
        /// them are set. A point with no entry gets value added.
        /// </summary>
        public void ToggleExcludeValue(Guid pointGuid, CarryingCapacityValues value)
        {
            CarryingCapacityValues pointState;
            if (Data.ExcludedValues.TryGetValue(pointGuid, out pointState))
            {
                if (pointState.HasFlag(value))
                {
                    Data.ExcludedValues[pointGuid] &= ~value;
                }
                else
                {
                    Data.ExcludedValues[pointGuid] |= value;
                }
            }
            else
            {
                Data.ExcludedValues.Add(pointGuid, value);
            }

        }

        /// <summary>
        /// The algorithm and the statistics are created once and reused for every recalculation.
        /// </summary>
        public CarryingCapacityCalcVariant()
        {
            _norms = new CarryingCapacityStatistics(this);
            _calcAlgorithm = new CarryingCapacityCalcAlgorithm(this);
        }

        public CarryingCapacityStatistics Norms
        {
            get
            {
                if (NeedRecalc)
                {
                    // The flag is set only once both steps are done, so a throwing calculation
                    // leaves NeedRecalc true and earlier results are not taken as current.
                    _cachedResults = _calcAlgorithm.Calculate();
                    _norms.CalcNorms(_cachedResults);
                    _calculated = true;
                }
                return _norms;
            }
        }

        public IEnumerable<CarryingCapacityResult> Results
        {
            get
            {
                if (NeedRecalc)
                {
                    // This is the same refresh as in Norms, so whichever property is read first
                    // computes both.
                    _cachedResults = _calcAlgorithm.Calculate();
                    _norms.CalcNorms(_cachedResults);
                    _calculated = true;
                }
                return _cachedResults;
            }
        }

        /// <summary>
        /// Cleared at the start of each calculation, so it reflects only the most recent run.
        /// </summary>
        public ErrorList ErrorsFromLastCalc
        {
            get { return _calcAlgorithm.ErrorListManager; }
        }

        /// <summary>
        /// Only marks the cache as stale; the work happens on the next read of Results or Norms.
        /// </summary>
        public void RequestRecalc()
        {
            _calculated = false;
        }

        /// <summary>
        /// Reads the cache without calculating, so it returns null before the first Results or
        /// Norms read and for points the algorithm rejected.
        /// </summary>
        public CarryingCapacityResult FindResult(Guid statZndGuid)
        {
            if (_cachedResults == null || _cachedResults.Length == 0)
            {
                return null;
            }
            return _cachedResults.FirstOrDefault(r => r.ZndPointGuid == statZndGuid);
        }

        [XmlType("CarryingCapacityCalcVariantData")]
        public sealed class CarryingCapacityCalcVariantData
        {
            public CarryingCapacityCalcVariantData()
            {
                // Starts empty, so lookups work on a newly created object.
                ExcludedValues = new SerializableDictionary<Guid, CarryingCapacityValues>();
            }

            [XmlElement("ExcludedValues")]
            public SerializableDictionary<Guid, CarryingCapacityValues> ExcludedValues { get; set; }

            [XmlElement("Number")]
            public string Number { get; set; }

            [XmlElement("PileA")]
            public double PileA { get; set; }

            [XmlElement("PileB")]
            public double PileB { get; set; }

            [XmlElement("PileLenght")]
            public double PileLenght { get; set; }

            [XmlElement("ProjectedMark")]
            public double? ProjectedMark { get; set; }
        }
    }

    public sealed class CarryingCapacityCalcVariantCollection
        : GeoSyncCollection<CarryingCapacityCalcVariant>
    {
    }
}
