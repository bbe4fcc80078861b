/*
 * Keeps norm statistics for five result values (Q, F, Fw, Sum and Sumw), each pairing a selector
 * on CarryingCapacityResult with its own NormCalculations. CalcNorms resets every calculator, then
 * refills it from the results that are excluded neither for that value nor for Result as a whole.
 * It reads the exclusions from the parent variant. The indexer hands out the filled calculator for
 * a value.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Sybedor.Calculates;
using System.Linq;

namespace Sybedor.StatZnd.Calculations.CarryingCapacity
{
    public sealed class CarryingCapacityStatistics
    {
        private readonly Dictionary<CarryingCapacityValues, Tuple<Func<CarryingCapacityResult, double?>, INormCalcs>> _calculators;
        /// <summary>
        /// Not readonly, so CalcNorms can replace it.
        /// </summary>
        private CarryingCapacityCalcVariant _parentCalcVariant;

        public CarryingCapacityStatistics(CarryingCapacityCalcVariant parentCalc)
        {
            _calculators =
                new Dictionary<CarryingCapacityValues, Tuple<Func<CarryingCapacityResult, double?>, INormCalcs>>();
            _parentCalcVariant = parentCalc;
            _calculators.Add(CarryingCapacityValues.Q, Tuple.Create((Func<CarryingCapacityResult, double?>)
                (result => result.Q), (INormCalcs)new NormCalculations()));
            _calculators.Add(CarryingCapacityValues.F, Tuple.Create((Func<CarryingCapacityResult, double?>)
                (result => result.F), (INormCalcs)new NormCalculations()));
            _calculators.Add(CarryingCapacityValues.Fw, Tuple.Create((Func<CarryingCapacityResult, double?>)
                (result => result.FWet), (INormCalcs)new NormCalculations()));
            _calculators.Add(CarryingCapacityValues.Sum, Tuple.Create((Func<CarryingCapacityResult, double?>)
                (result => result.Sum), (INormCalcs)new NormCalculations()));
            _calculators.Add(CarryingCapacityValues.Sumw, Tuple.Create((Func<CarryingCapacityResult, double?>)
                (result => result.SumWet), (INormCalcs)new NormCalculations()));
        }

        private void Reset()
        {
            foreach (var statisticsCalculator in _calculators)
            {
                statisticsCalculator.Value.Item2.Reset();
            }
        }

        /// <summary>
        /// A non-null variant replaces the stored parent for this call and later ones. Example: a
        /// point excluded only for F still feeds Q, Fw and Sumw, while a point excluded for Result
        /// feeds none of the calculators.
        /// </summary>
        public void CalcNorms(CarryingCapacityResult[] results, CarryingCapacityCalcVariant parentCalaCalcVariant = null)
        {
            if (parentCalaCalcVariant != null) _parentCalcVariant = parentCalaCalcVariant;

            Reset();

            foreach (var calculatorFunc in _calculators)
            {
                var calaculatorWithResult = calculatorFunc;
                calculatorFunc.Value.Item2.AddRange(
                results.Where(
                    r => !_parentCalcVariant.IsValueExcluded(r.ZndPointGuid, calaculatorWithResult.Key) &&
                    !_parentCalcVariant.IsValueExcluded(r.ZndPointGuid, CarryingCapacityValues.Result))
                    .Select(r => calculatorFunc.Value.Item1(r)));
            }
        }

        /// <summary>
        /// None and Result have no calculator and return null. Any other key outside the five
        /// registered ones, such as a combined flag, makes the dictionary throw
        /// KeyNotFoundException.
        /// </summary>
        public INormResults this[CarryingCapacityValues index]
        {
            get
            {
                switch (index)
                {
                    default:
                        return _calculators[index].Item2;
                    case CarryingCapacityValues.None:
                    case CarryingCapacityValues.Result:
                        return null;
                }
            }
        }
    }
}
