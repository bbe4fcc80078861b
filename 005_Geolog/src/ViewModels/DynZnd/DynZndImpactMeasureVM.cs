/*
 * Wraps one impact measurement of a DynZnd point for grid editing. It reads and writes the
 * underlying DynZndImpactMeasure and recomputes K1 and K2 whenever Depth, layers, N, H or Pdi
 * change. The owning point is reached through the collection Parent and supplies the device tare,
 * the layers and the Ige lookup, so results stay empty until Parent is set. Edits to Depth, N and
 * H first copy all of the collection's measures, then change this one and pass the copy to the
 * matching interval. The interval flags are computed on each read from the interval that shares
 * this measure's PdiGuid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Iges;
using Sybedor.DynZnd;
using Sybedor.FieldDevices;
using Sybedor.FieldDevices.DynZndDevice;
using Sybedor.Holes.Layers;
using JetBrains.Annotations;

namespace Geolog.ViewModels.DynZnd {
	public sealed class DynZndImpactMeasureVM : BaseValidationVM {
		/// <summary>
		/// Depth is rounded to this many places before it is compared or stored, so 3.456 becomes
		/// 3.46.
		/// </summary>
		internal const int DepthDecimals = 2;
		public readonly DynZndImpactMeasure Measure;
		/// <summary>
		/// Holds the result of ParentPoint.FindMeasureIge; RaiseIgeChanged clears it when depth or
		/// layers change. A null result is not held, so the lookup repeats on each read until it
		/// finds an Ige.
		/// </summary>
		private IgeVM _cachedIgeOfMeasure;

		/// <summary>
		/// Leaves Parent unset and skips UpdateResults. Until Parent is assigned, the Depth setter
		/// rejects every value, and Device, GeoLayers and Ige are null.
		/// </summary>
		[UsedByDataGridNewRow]
		public DynZndImpactMeasureVM() {
			Measure = new DynZndImpactMeasure();
		}

		/// <summary>
		/// Parent is assigned before UpdateResults so that Device and Ige can be reached through
		/// the point when K1 and K2 are first computed.
		/// </summary>
		public DynZndImpactMeasureVM(DynZndImpactMeasure measure, DynZndImpactMeasureCollectionVM parent) {
			Parent = parent;
			Measure = measure;
			UpdateResults();
		}


		public GeoLayerCollectionVM GeoLayers {
			get { return ParentPoint?.GeoLayers; }
		}


		public DynZndDeviceTare Device {
			get { return ParentPoint?.GetDeviceTare(); }
		}

		/// <summary>
		/// Clears the cache before notifying, so any binding that re-reads Ige triggers a fresh
		/// lookup.
		/// </summary>
		private void RaiseIgeChanged() {
			_cachedIgeOfMeasure = null;
			RaisePropertyChanged(PropertyNames.Ige);
		}

		public DynZndPointVM ParentPoint {
			get { return Parent == null ? null : Parent.Parent; }
		}

		public DynZndImpactMeasureCollectionVM Parent { get; set; }

		private static class PropertyNames {
			public static readonly string GeoLayers = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.GeoLayers);
			public static readonly string Ige = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.Ige);
			public static readonly string N = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.N);
			public static readonly string H = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.H);
			public static readonly string K1 = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.K1);
			public static readonly string K2 = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.K2);
			public static readonly string NStrokes = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.NStrokes);
			public static readonly string Pd = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.Pd);
			public static readonly string Pdi = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.Pdi);
			public static readonly string PdiGuid = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.PdiGuid);
			public static readonly string MarkedItem = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.MarkedItem);
			public static readonly string IsLastIntervalItem = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.IsLastIntervalItem);
			public static readonly string IsShowPdiValue = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.IsShowPdiValue);
			public static readonly string IsAlignPdiValue = CommonHelpers.GetTypePropertyName((DynZndImpactMeasureVM i) => i.IsAlignPdiValue);
		}

		/// <summary>
		/// The Ige at this depth may now differ, and K2 depends on its classification, so the cache
		/// is cleared before the results are recomputed.
		/// </summary>
		public void GeoLayers_OnChanged() {
			RaisePropertyChanged(PropertyNames.GeoLayers);
			RaiseIgeChanged();
			UpdateResults();
		}

		/// <summary>
		/// Copies the device's A into the measure, sets K1 from depth and sets K2 from the Ige
		/// classification and depth. Without a device all three are reset, and without an Ige K2 is
		/// null. Pdi, Pd and NStrokes are then announced so bindings re-read them from Measure.
		/// </summary>
		public void UpdateResults() {
			if (Device != null) {
				Measure.DynZndTareA = Device.A;
				K1 = Device.GetK1(Depth);
				K2 = Ige == null ? (double?)null : Device.GetK2(Ige.Classification, Depth);
			}
			else {
				Measure.DynZndTareA = 0;
				K1 = null;
				K2 = null;
			}

			RaisePropertyChanged(PropertyNames.Pdi);
			RaisePropertyChanged(PropertyNames.Pd);
			RaisePropertyChanged(PropertyNames.NStrokes);
		}

		/// <summary>
		/// Hands the pre-change snapshot to this measure's interval. Does nothing when there is no
		/// Parent or no interval with a matching PdiGuid.
		/// </summary>
		private void OnChangeMeasure(IEnumerable<DynZndImpactMeasure> oldMeasures) {
			DynZndImpactIntervalVM interval = Interval();
			interval?.OnMeasureChanged(oldMeasures);
		}

		public double Depth {
			get { return Measure.Depth; }
			set {
				// Rounding comes first, so 1.2349 becomes 1.23 and equals a stored 1.23, which
				// leaves the setter with no change.
				value = Math.Round(value, DepthDecimals);
				if (MathUtils.Equals(value, Measure.Depth) ||
				    Parent == null ||
				    !Parent.CanSetDepth(Measure, value)) return;

				// The snapshot is taken before Measure.Depth changes, so the interval receives the
				// old state.
				IEnumerable<DynZndImpactMeasure> oldMeasures = Parent.MakeMeasuresCopy();

				Measure.Depth = value;
				// The Ige cache is cleared before UpdateResults so that K2 uses the layer at the
				// new depth.
				RaiseIgeChanged();
				UpdateResults();

				OnChangeMeasure(oldMeasures);
			}
		}

		public int N {
			get { return Measure.N; }
			set {
				// Unchanged and negative values are dropped without storing or notifying.
				if (MathUtils.Equals(Measure.N, value)) return;				
				if (MathUtils.LessZero(value)) return;

				// Without a Parent the snapshot is null and OnChangeMeasure finds no interval, so
				// only the results are refreshed.
				IEnumerable<DynZndImpactMeasure> oldMeasures = Parent?.MakeMeasuresCopy();

				Measure.N = value;
				UpdateResults();

				OnChangeMeasure(oldMeasures);
			}
		}

		public double H {
			get { return Measure.H; }
			set {
				// The snapshot comes before the early return; without a Parent there is no
				// snapshot.
				IEnumerable<DynZndImpactMeasure> oldMeasures = Parent?.MakeMeasuresCopy();

				if (MathUtils.Equals(Measure.H, value)) return;
				Measure.H = value;
				// A negative value stays stored but skips the recompute and the interval update;
				// the H rule in CreateRules then reports it.
				if (MathUtils.LessZero(value)) return;

				UpdateResults();
				OnChangeMeasure(oldMeasures);
			}
		}

		public double? K1 {
			get { return Measure.K1; }
			set {
				// Only UpdateResults in this class sets K1. The equality check stops repeated
				// recomputes from raising notifications when nothing changed.
				if (MathUtils.Equals(value, Measure.K1)) return;
				Measure.K1 = value;
				RaisePropertyChanged(PropertyNames.K1);
			}
		}

		public double? K2 {
			get { return Measure.K2; }
			set {
				if (MathUtils.Equals(value, Measure.K2)) return;
				Measure.K2 = value;
				RaisePropertyChanged(PropertyNames.K2);
			}
		}

		public double? NStrokes {
			get { return Measure.NStrokes; }
		}

		public double? Pd {
			get { return Device == null ? (double?)null : Measure.Pd; }
		}

		public double Pdi {
			get { return Measure.Pdi; }
			set {
				// Changing Pdi refreshes the results, which also raises the Pdi notification, but
				// it does not notify the interval.
				if (MathUtils.Equals(Measure.Pdi, value)) return;
				Measure.Pdi = value;
				UpdateResults();
			}
		}

		public Guid PdiGuid {
			get { return Measure.PdiGuid; }
			set {
				if (value == Measure.PdiGuid) return;
				Measure.PdiGuid = value;
				RaisePropertyChanged(PropertyNames.PdiGuid);
			}
		}

		public Guid IgeGuidGroup {
			get { return Measure.IgeGuidGroup; }
			// Passes straight through to the measure and raises no change notification.
			set { Measure.IgeGuidGroup = value; }
		}

		private bool BMakrItem { get; set; }

		public bool MarkedItem {
			get { return BMakrItem; }
			// Each change re-announces the three interval flags, because they are computed on
			// every read and nothing else signals them.
			set {
				BMakrItem = value;
				RaisePropertyChanged(PropertyNames.MarkedItem);
				RaisePropertyChanged(PropertyNames.IsLastIntervalItem);
				RaisePropertyChanged(PropertyNames.IsShowPdiValue);
				RaisePropertyChanged(PropertyNames.IsAlignPdiValue);
			}
		}

		public bool IsLastIntervalItem {
			// True when this is the final entry of its interval's Measures list, in list order
			// rather than depth order.
			get {
				DynZndImpactIntervalVM interval = Interval();
				if (interval == null)
					return false;

				DynZndImpactMeasureVM last = interval.Measures.LastOrDefault();
				return last == this;
			}
		}

		public bool IsShowPdiValue {
			get {
				DynZndImpactIntervalVM interval = Interval();
				if (interval == null)
					return false;

				// Sorted by depth, the item at index Count/2 is shown. With 5 measures that is
				// index 2, the middle one; with 4 it is index 2, the deeper of the central pair.
				// With a single measure, middle is 0 and the result is true.
				IOrderedEnumerable<DynZndImpactMeasureVM> ordered = interval.Measures.OrderBy(measure => measure.Depth);
				int middle = ordered.Count() / 2;
				return middle == 0 || ordered.ElementAt(middle) == this;
			}
		}

		public bool IsAlignPdiValue {
			// Interval() needs no null check here because IsShowPdiValue is false without an
			// interval and stops evaluation first. The flag is true for the shown item when the
			// interval holds an even count, such as 4.
			get { return IsShowPdiValue && Interval().Measures.Count % 2 == 0; }
		}

		public IgeVM Ige {
			get {
				// With no ParentPoint the result is null and nothing is cached; otherwise the
				// cached value is returned, or it is looked up and stored.
				return ParentPoint == null ? null : _cachedIgeOfMeasure ??
				                                    (_cachedIgeOfMeasure = ParentPoint.FindMeasureIge(this));
			}
		}

		private DynZndImpactIntervalVM Interval() {
			// The interval in the parent collection that carries the same PdiGuid; null when
			// Parent is missing.
			return Parent?.Intervals.Find(item => item.PdiGuid == PdiGuid);
		}

		protected override List<BaseRule> CreateRules() {
			// Adds non-negativity checks for N and H to the rules the base class defines.
			List<BaseRule> rules = base.CreateRules();

			rules.Add(
				new DelegateRule(
					PropertyNames.N,
					"Число ударов не может быть отрицательным",
					() => !MathUtils.LessZero(N)));

			rules.Add(
				new DelegateRule(
					PropertyNames.H,
					"Глубина погружения не может быть отрицательной",
					() => !MathUtils.LessZero(H)));

			return rules;
		}
	}
}
