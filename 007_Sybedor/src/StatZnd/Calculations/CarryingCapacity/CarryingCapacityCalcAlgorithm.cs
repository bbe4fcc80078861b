/*
 * Computes, for every static sounding point in the variant's model, a front carrying capacity and
 * two side totals for a pile, and wraps them in results. Calculate clears the shared ErrorList and
 * maps each point through CalculateForPoint, dropping points that yield null. Every rejection
 * after the empty-collection check adds a message to that list instead of throwing. CollectData
 * derives two depth intervals from pile length, section and the point's mark offset, validates
 * them and selects the measurements in each. SideCapacity and FrontCapacity then turn those
 * measurements into numbers. CarryingCapacityResult keeps the values and forwards exclusion
 * toggles back to the variant.
 */
using System;
using Common.Utils;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Holes.Layers;
using Sybedor.Iges;
using Sybedor.StatZnd.Calculations.Helpers;
using Sybedor.StatZnd.Measurements;
using Sybedor.StatZnd.Points;
using System.Collections.Generic;
using System.Linq;

namespace Sybedor.StatZnd.Calculations.CarryingCapacity
{
    /// <summary>
    /// Stores no results itself: each Calculate run reads the variant's current pile settings and
    /// model, so changing the variant between runs changes the output.
    /// </summary>
    public sealed class CarryingCapacityCalcAlgorithm
    {
        /// <summary>
        /// Front interval bounds are rounded to 3 decimals. EpsilonBounds, in the metres used for
        /// depths, widens the intervals and the max-depth checks, so a bound a few millimetres past
        /// the last measurement still passes.
        /// </summary>
        private const int BoundsDecimals = 3;
        private const double EpsilonBounds = 0.005;
        /// <summary>
        /// Subsidence applies to a measurement lying no more than this below the subsidence depth.
        /// </summary>
        private const double EpsilonSubsidence = 0.01;
        /// <summary>
        /// Side readings within this of zero count as zero and reset the side totals (see
        /// SideCapacity).
        /// </summary>
        private const double EpsilonSide = 0.00001;
        private readonly CarryingCapacityCalcVariant _variant;

        /// <summary>
        /// Both collections are empty when the variant has no model, so Calculate then returns an
        /// empty array rather than failing.
        /// </summary>
        private IEnumerable<Ige> IgeColl
        {
            get { return _variant.Model == null ? Enumerable.Empty<Ige>() : _variant.Model.ProjectData.IgeCol; }
        }

        private IEnumerable<StatZndPoint> SzColl
        {
            get { return _variant.Model == null ? Enumerable.Empty<StatZndPoint>() : _variant.Model.ProjectData.StatZndPointCol; }
        }

        public ErrorList ErrorListManager { get; private set; }

        /// <summary>
        /// Fallback classification built from Ip alone. It is used when the point has no layers, no
        /// layer reaches the measurement depth, the layer's IGE is not in the model, or the IGE has
        /// no classification.
        /// </summary>
        private readonly SoilClassificationObj _defaultClassificationObj =
            SoilClassificationObj.Create(new SoilParams
            {
                Ip = 0.17
            });

        public CarryingCapacityCalcAlgorithm(CarryingCapacityCalcVariant variant)
        {
            _variant = variant;
            ErrorListManager = new ErrorList();
        }

        /// <summary>
        /// Errors are cleared first, so afterwards ErrorListManager holds only messages from this
        /// run, at least one per point rejected after the empty-collection check.
        /// </summary>
        public CarryingCapacityResult[] Calculate()
        {
            ErrorListManager.ClearErrors();
            return SzColl.Select(CalculateForPoint).Where(r => r != null).ToArray();
        }

        /// <summary>
        /// Returns the front measurements as Item1 and the side measurements as Item2, or null
        /// after logging why the point cannot be used. Both intervals pass their shallower depth
        /// first to GetMeasurementsInInterval.
        /// </summary>
        private Tuple<StatZndMeasurement[], StatZndMeasurement[]> CollectData(StatZndPoint point)
        {
            // A missing mark only matters when a projected mark is set; without one, Difference is
            // zero and depths are counted from the point's own top.
            if (!point.Coordinates.Z.HasValue)
            {
                if (_variant.ProjectedMark.HasValue)
                {
                    ErrorListManager.AddError(string.Format("Точка зондирования '{0}' - отметка не задана.", point.Name));
                    return null;
                }
            }

            double upperFront, lowerFront;
            if (!GetFrontCapacityBounds(point, out lowerFront, out upperFront))
            {
                return null;
            }

            var frontMeasures = point.MeasurementCollection
                .GetMeasurementsInInterval(lowerFront, upperFront)
                .ToArray();

            if (!FrontCapacityCalculationCheck(point, lowerFront, upperFront, frontMeasures))
            {
                return null;
            }

            double upperSide, lowerSide;
            if (!GetSideCapacityBounds(point, out lowerSide, out upperSide))
            {
                return null;
            }

            var sideMeasurements = point.MeasurementCollection
                .GetMeasurementsInInterval(upperSide, lowerSide)
                .ToArray();

            if (!SideCapacityCalculationCheck(point, lowerSide, sideMeasurements))
            {
                return null;
            }

            return frontMeasures.Length == 0 || sideMeasurements.Length == 0
                ? null
                : Tuple.Create(frontMeasures, sideMeasurements);
        }

        /// <summary>
        /// The side interval runs from the mark offset down to the pile tip plus EpsilonBounds; for
        /// example, length 10 with offset 0.5 gives 0.5 to 10.505. A negative offset (the point's
        /// mark below the projected mark) puts the top above the start of sounding and is rejected.
        /// </summary>
        private bool GetSideCapacityBounds(StatZndPoint point, out double lower, out double upper)
        {
            upper = SideCapacityUpperBound(point);
            lower = SideCapacityLowerBound(point);

            if (upper < 0)
            {
                ErrorListManager.AddError(
                    string.Format(
                        "Боковая несущая способность: точка зондирования '{0}' - расчетный интервал выходит за границы интервала зондирования.", point.Name));
                return false;
            }

            if (lower > point.MeasurementCollection.MaxDepth + EpsilonBounds)
            {
                ErrorListManager.AddError(
                    string.Format(
                        "Боковая несущая способность: точка зондирования '{0}' - расчетный интервал выходит за границы интервала зондирования.", point.Name));
                return false;
            }
            return true;
        }

        /// <summary>
        /// The variable lower receives the shallower depth, one section above the tip, and upper
        /// the deeper one, four sections below it. Example: PileLenght 10, PileSection 30 (0.3
        /// after dividing by 100), offset 0 gives lower = 9.695 and upper = 11.205, so the point is
        /// rejected if its deepest measurement is above 11.2.
        /// </summary>
        private bool GetFrontCapacityBounds(StatZndPoint point, out double lower, out double upper)
        {
            lower = Math.Round(FrontCapacityUpperBound(point), BoundsDecimals);
            upper = Math.Round(FrontCapacityLowerBound(point), BoundsDecimals);

            if (lower < -EpsilonBounds)
            {
                ErrorListManager.AddError(
                    string.Format(
                        "Лобовая несущая способность: точка зондирования '{0}' - расчетный интервал выходит за границы интервала зондирования.", point.Name));
                return false;
            }

            if (upper > point.MeasurementCollection.MaxDepth + EpsilonBounds)
            {
                ErrorListManager.AddError(
                    string.Format(
                        "Лобовая несущая способность: точка зондирования '{0}' - расчетный интервал выходит за границы интервала зондирования.", point.Name));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Points without measurements are skipped with no error message, unlike every later
        /// rejection.
        /// </summary>
        private CarryingCapacityResult CalculateForPoint(StatZndPoint point)
        {
            if (point.MeasurementCollection.Count == 0)
            {
                return null;
            }

            var data = CollectData(point);
            if (data == null)
            {
                return null;
            }

            // Divides by 100, so a PileSection of 30 becomes 0.3; both formulas use this value.
            var section = _variant.PileSection/100;

            // Side capacity can still reject the point for an unsupported soil; front capacity has
            // no rejection path of its own.
            var qWaterSide = SideCapacity(point, data.Item2, section);
            if (qWaterSide == null)
            {
                return null;
            }

            var frontCapacity = FrontCapacity(data.Item1, section);

            return new CarryingCapacityResult(point.Guid, qWaterSide.Item1, qWaterSide.Item2, frontCapacity, _variant);
        }

        /// <summary>
        /// Averages Front over the interval (never empty here, because CollectData rejects empty
        /// sets), scales it by 1000, takes the table factor for that scaled value and multiplies by
        /// the squared section. Example: average 5 and section 0.3 give GetBeta(5000) * 5000 *
        /// 0.09.
        /// </summary>
        private static double FrontCapacity(IEnumerable<StatZndMeasurement> measures, double section)
        {
            var average = measures.Average(measure => measure.Front);
            return QsToRsTransitionRateTable.Instance.GetBeta(average*1000)*average*1000*section*section;
        }

        /// <summary>
        /// Sums table factor × measurement height × side reading into two totals, the second using
        /// the subsidence-adjusted factor, then multiplies both by 4 × section, the perimeter of a
        /// square with that side. Example: two readings with factor 0.8, height 0.2 and side 50 add
        /// 8 each, and 16 × 4 × 0.3 = 19.2. Any soil that is neither loamy nor sand rejects the
        /// whole point with null.
        /// </summary>
        private Tuple<double, double> SideCapacity(StatZndPoint statZndPoint, IEnumerable<StatZndMeasurement> measures, double section)
        {
            double qSnow = 0;
            double qWet = 0;
            // Remembers the IGE already in use, so its classification and name are picked up only
            // when the IGE changes; igeName is filled only on such a change.
            var lastIgeIndex = Guid.Empty;
            var currentClassification = _defaultClassificationObj;
            foreach (var measureLocal in measures)
            {
                string igeName = string.Empty;
                if (statZndPoint.Layers == null) currentClassification = _defaultClassificationObj;
                else
                {
                    // Takes the first layer, in collection order, whose Depth is at or below the
                    // measurement depth, then looks up its IGE by Guid. If that first layer's IGE
                    // is missing from the model, the result is null even when later layers match.
                    var currentIge = statZndPoint.Layers
                        .Where(layer => MathUtils.LessEqual(measureLocal.Depth, layer.Depth))
                        .Select(layer => IgeColl.FirstOrDefault(it => it.Guid == layer.Ige))
                        .FirstOrDefault();

                    if (currentIge == null)
                    {
                        currentClassification = _defaultClassificationObj;
                        lastIgeIndex = Guid.Empty;
                        igeName = "ИГЭ не найдено";
                    }
                    else if (currentIge.Guid != lastIgeIndex)
                    {
                        lastIgeIndex = currentIge.Guid;
                        currentClassification = currentIge.Classification ?? _defaultClassificationObj;
                        igeName = currentIge.Name;
                    }
                }

                var dispersiveSoil = currentClassification.GetType<DispersiveSoil>();
                if (dispersiveSoil == null)
                {
                    ErrorListManager.AddError(string.Format(
                        "Точка зондирования '{0}' - не удалось получить тип грунта из классификации для ИГЭ {1} на глубине {2} м.",
                        statZndPoint.Name, igeName, measureLocal.Depth));
                    return null;
                }

                double r;
                double ra;
                if (dispersiveSoil.IsLoamySoil)
                {
                    r = FsiToFsTransitionRateTable.Instance.GetLoamy(measureLocal.Side);
                    ra = BetaWetSideCoefficient(statZndPoint, r, measureLocal.Depth);
                }
                else if (dispersiveSoil.Type == DispersiveSoil.Types.Sand)
                {
                    r = FsiToFsTransitionRateTable.Instance.GetSand(measureLocal.Side);
                    ra = BetaWetSideCoefficient(statZndPoint, r, measureLocal.Depth);
                }
                else
                {
                    ErrorListManager.AddError(string.Format(
                        "Точка зондирования '{0}' - невозможно расчитать боковую несущую способность для грунта {1} (ИГЭ {2} на глубине {3} м).",
                        statZndPoint.Name, dispersiveSoil.Description, igeName, measureLocal.Depth));
                    return null;
                }
                // A near-zero side reading sets both running totals back to zero rather than
                // skipping the measurement, so only measurements after the last such reading
                // contribute.
                if (MathUtils.IsZero(measureLocal.Side, EpsilonSide))
                {
                    qSnow = 0;
                    qWet = 0;
                }
                else
                {
                    // Each reading is weighted by the height the measurement collection assigns to
                    // it.
                    var delta = statZndPoint.MeasurementCollection.GetMeasurementHeight(measureLocal);
                    qSnow += r*delta*measureLocal.Side;
                    qWet += ra * delta * measureLocal.Side;
                }
            }
            qSnow *= 4*section;
            qWet *= 4*section;
            return Tuple.Create(qSnow, qWet);
        }

        /// <summary>
        /// Returns the factor for the wet total. It changes only when the subsidence depth exceeds
        /// the measurement depth minus 0.01; if that comparison is false for any reason, the factor
        /// is kept. Example: subsidence 3 applies at depth 2.995 but not at 3.5. Subsidence1 turns
        /// 0.8 into 0.456, Subsidence2 removes the measurement from the wet total, and other types
        /// keep the factor.
        /// </summary>
        private static double BetaWetSideCoefficient(StatZndPoint statZndPoint, double oldBeta, double currentDepth)
        {
            if (!(statZndPoint.Subsidence > currentDepth - EpsilonSubsidence))
            {
                return oldBeta;
            }
            switch (statZndPoint.SubsidenceType)
            {
                default:
                case SubsidenceTypes.NoSubsidence:
                    return oldBeta;
                case SubsidenceTypes.Subsidence1:
                    return oldBeta*0.57d;
                case SubsidenceTypes.Subsidence2:
                    return 0;
            }
        }

        /// <summary>
        /// Offset of the point's mark above the projected mark, added to every interval depth. It
        /// is zero when either mark is missing.
        /// </summary>
        private double Difference(StatZndPoint statZndPoint)
        {
            if (!_variant.ProjectedMark.HasValue)
            {
                return 0;
            }
            if (!statZndPoint.Coordinates.Z.HasValue)
            {
                return 0;
            }
            return statZndPoint.Coordinates.Z.Value - _variant.ProjectedMark.Value;
        }

        /// <summary>
        /// minDepth is pile length plus two sections and ignores the mark offset. The last test
        /// needs at least one measurement strictly deeper than the deep end of the interval.
        /// </summary>
        private bool FrontCapacityCalculationCheck(StatZndPoint statZndPoint, double lowerBound, double upperBound, IEnumerable<StatZndMeasurement> frontMeasures)
        {
            if (!frontMeasures.Any())
            {
                ErrorListManager.AddError(string.Format("Точка зондирования '{0}' - в интервале расчета {1} - {2} м нет замеров.", statZndPoint.Name, lowerBound, upperBound));
                return false;
            }

            var minDepth = _variant.PileLenght + 2*_variant.PileSection/100d;
            var maxDepth = statZndPoint.MeasurementCollection.MaxDepth;

            if (minDepth > maxDepth)
            {
                ErrorListManager.AddError(string.Format("Точка зондирования '{0}' - минимальная глубина заглубления больше глубины последнего замера.", statZndPoint.Name));
                return false;
            }

            if (!statZndPoint.MeasurementCollection.Any(measure => measure.Depth > upperBound))
            {
                ErrorListManager.AddError(string.Format("Точка зондирования '{0}' - нет замеров под верхней границей интервала расчета.", statZndPoint.Name));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Needs measurements inside the side interval and at least one strictly deeper than its
        /// deep end. On failure it logs the same message as the side bounds check.
        /// </summary>
        private bool SideCapacityCalculationCheck(StatZndPoint statZndPoint, double lowerBound, IEnumerable<StatZndMeasurement> sideMeasurements)
        {
            var hasMeasures = sideMeasurements.Any() &&
                              statZndPoint.MeasurementCollection.Any(measure => measure.Depth > lowerBound);
            if (!hasMeasures)
            {
                ErrorListManager.AddError(
                    string.Format(
                        "Боковая несущая способность: точка зондирования '{0}' - расчетный интервал выходит за границы интервала зондирования.", statZndPoint.Name));
            }
            return hasMeasures;
        }

        /// <summary>
        /// Returns the shallow end of the front interval (depth grows downward);
        /// FrontCapacityLowerBound returns the deep end.
        /// </summary>
        private double FrontCapacityUpperBound(StatZndPoint statZndPoint)
        {
            return _variant.PileLenght + Difference(statZndPoint) - _variant.PileSection/100d - EpsilonBounds;
        }

        private double FrontCapacityLowerBound(StatZndPoint statZndPoint)
        {
            return _variant.PileLenght + Difference(statZndPoint) + 4*_variant.PileSection/100d + EpsilonBounds;
        }

        private double SideCapacityUpperBound(StatZndPoint statZndPoint)
        {
            return Difference(statZndPoint);
        }

        private double SideCapacityLowerBound(StatZndPoint statZndPoint)
        {
            return _variant.PileLenght + Difference(statZndPoint) + EpsilonBounds;
        }
    }

    /// <summary>
    /// Holds the values for one point: F and FWet are the two side totals, Q is the front capacity,
    /// and each sum adds Q to one side total.
    /// </summary>
    public sealed class CarryingCapacityResult
    {
        private readonly CarryingCapacityCalcVariant _variant;

        public CarryingCapacityResult(Guid zndPointGuid, double f, double fw, double q, CarryingCapacityCalcVariant variant)
        {
            _variant = variant;
            ZndPointGuid = zndPointGuid;
            F = f;
            FWet = fw;
            Q = q;
        }

        public Guid ZndPointGuid { get; private set; }

        public double Q { get; private set; }

        public double F { get; private set; }

        public double FWet { get; private set; }

        public double Sum { get { return Q + F; } }

        public double SumWet { get { return Q + FWet; } }

        /// <summary>
        /// Delegates to the variant, which stores exclusions by point Guid, so they outlive
        /// recalculation.
        /// </summary>
        public bool IsValueExcluded(CarryingCapacityValues value)
        {
            return _variant.IsValueExcluded(ZndPointGuid, value);
        }

        /// <summary>
        /// Toggling a component also toggles every sum it feeds: Q flips Q, Sum and Sumw; F flips F
        /// and Sum; Fw flips Fw and Sumw. Sum and Sumw on their own do nothing, and any other value
        /// is passed through unchanged. Because the variant sets all the given bits unless all are
        /// already set, toggling F, then Q, then Q again leaves only F excluded, with Sum cleared.
        /// </summary>
        public void ToggleValueExclude(CarryingCapacityValues value)
        {
            switch (value)
            {
                case CarryingCapacityValues.Sum:
                    break;
                case CarryingCapacityValues.Q:
                    _variant.ToggleExcludeValue(ZndPointGuid, value | CarryingCapacityValues.Sum | CarryingCapacityValues.Sumw);
                    return;
                case CarryingCapacityValues.F:
                    _variant.ToggleExcludeValue(ZndPointGuid, value | CarryingCapacityValues.Sum);
                    return;
                case CarryingCapacityValues.Fw:
                    _variant.ToggleExcludeValue(ZndPointGuid, value | CarryingCapacityValues.Sumw);
                    return;
                default:
                    if (value == CarryingCapacityValues.Sumw)
                    {
                        break;
                    }
                    _variant.ToggleExcludeValue(ZndPointGuid, value);
                    return;
            }
        }
    }

    /// <summary>
    /// Keeps messages in insertion order. Errors exposes the live list, so what it shows changes on
    /// the next AddError or ClearErrors.
    /// </summary>
    public sealed class ErrorList
    {
        private readonly List<string> _errorList = new List<string>();

        public bool HasErrors
        {
            get { return _errorList.Count != 0; }
        }

        public void AddError(string err)
        {
            _errorList.Add(err);
        }

        public void ClearErrors()
        {
            _errorList.Clear();
        }

        public IEnumerable<string> Errors
        {
            get { return _errorList; }
        }
    }
}
