/*
 * Keeps statistics for one IGE's module results. Each of six result values has a selector and its
 * own INormCalcs accumulator, and Recalculate refills them all together. Results excluded for that
 * value, or excluded as a whole interval by the IGE's exclusion collection, are left out. A sand
 * density label is then derived from the mean Qc.
 */
using System;
using Common.Data;
using Sybedor.Calculates;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Iges;
using Sybedor.StatZnd.Calculations.Helpers;
using System.Collections.Generic;
using System.Linq;
using Types = Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.StatZnd.Calculations.Modules
{
	public sealed class ModuleStatistics
	{
		private Ige _parentIge;

		private readonly Dictionary<ModuleResultValues, Tuple<Func<ModuleResult, double?>, INormCalcs>>
			_calculators;

		/// <summary>
		/// Switching the IGE changes both the exclusions and the classification in use, so the
		/// statistics are rebuilt at once.
		/// </summary>
		public void SetParentIge(Ige ige, ModuleResult[] results)
		{
			_parentIge = ige;
			Recalculate(results);
		}

		public string RhoSand { get; private set; }

		public ModuleStatistics(Ige parentIge)
		{
			_calculators = new Dictionary<ModuleResultValues, Tuple<Func<ModuleResult, double?>, INormCalcs>>();
			_parentIge = parentIge;

			_calculators.Add(ModuleResultValues.C, Tuple.Create<Func<ModuleResult, double?>, INormCalcs>(r => r.C, new NormCalculations()));
			_calculators.Add(ModuleResultValues.E, Tuple.Create<Func<ModuleResult, double?>, INormCalcs>(r => r.E, new NormCalculations()));
			_calculators.Add(ModuleResultValues.Fc, Tuple.Create<Func<ModuleResult, double?>, INormCalcs>(r => r.Fc, new NormCalculations()));
			_calculators.Add(ModuleResultValues.Il, Tuple.Create<Func<ModuleResult, double?>, INormCalcs>(r => r.Il, new NormCalculations()));
			_calculators.Add(ModuleResultValues.Phi, Tuple.Create<Func<ModuleResult, double?>, INormCalcs>(r => r.Phi, new NormCalculations()));
			_calculators.Add(ModuleResultValues.Qc, Tuple.Create<Func<ModuleResult, double?>, INormCalcs>(r => r.Qc, new NormCalculations()));
		}

		public void Recalculate(ModuleResult[] results)
		{
			// Resetting first keeps values from a previous call out of the accumulators and clears
			// RhoSand.
			Reset();
			var excl = _parentIge.ExcludedModuleIntervalsColl;

			foreach (var pair in _calculators)
			{
				// A result enters a value's accumulator only if neither that value nor its
				// interval is excluded. Nulls from the selector are passed on as they are.
				pair.Value.Item2.AddRange(
					results.Where(r => 
						!excl.IsValueExcluded(r, pair.Key) 
						&& !excl.IsValueExcluded(r, ModuleResultValues.Interval))
					.Select(pair.Value.Item1));
			}

			var classification = _parentIge.Classification;
			var qc = _calculators[ModuleResultValues.Qc].Item2;

			if (classification != null)
			{
				// RhoSand stays null from Reset unless the IGE is sand and the Qc accumulator has
				// a mean.
				if (qc.Mean.HasValue && classification.IsType(Types.DispersiveSoil.Types.Sand))
				{
					RhoSand = SandBulkDensityTable.GetBulkDedsity(qc.Mean.Value, classification);
				}
			}
		}

		private void Reset()
		{
			foreach (var item in _calculators)
			{
				item.Value.Item2.Reset();
			}
			RhoSand = null;
		}

		public INormResults this[ModuleResultValues index]
		{
			get
			{
				// None and Interval are rejected here; Interval serves only as an exclusion key in
				// Recalculate.
				if (index == ModuleResultValues.None || index == ModuleResultValues.Interval)
				{
					throw new ArgumentException("index");
				}
				return _calculators[index].Item2;
			}
		}
	}

}
