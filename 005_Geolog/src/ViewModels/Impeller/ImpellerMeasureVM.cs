/*
 * Wraps one ImpellerMeasurement for binding. Nmax, Nstdy, N0 and Depth are the editable inputs,
 * and the rest are read-only results computed by the model. Setting an input recomputes the
 * results from the parent experiment's constants, raises change notifications, and tells the
 * parent experiment. Changed carries the parent collection's DataString as it was before the edit.
 * PropertyNames caches the notification names.
 */
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Geolog.ViewModels.Holes.Layers;
using Sybedor.Impeller;
using Sybedor.Iges;
using JetBrains.Annotations;
using System;
using System.Linq.Expressions;

namespace Geolog.ViewModels.Impeller
{
	public sealed class ImpellerMeasureVM : ObservableObject
	{
		/// <summary>
		/// Handlers get the measurement collection's DataString as it was before the edit, not the
		/// new state.
		/// </summary>
		public event Action<string> Changed;

		private void RaiseChanged(string xmlOldMeasures)
		{
			Changed?.Invoke(xmlOldMeasures);
		}

		[UsedImplicitly]
		public ImpellerMeasureVM()
		{
			// Creates an empty measurement with no parent and computes nothing.
			// MeasurementsCollection and RecalcAllValues both read ParentExpVm, so it has to be
			// assigned before any setter runs.
			this._impellerMeasurement = new ImpellerMeasurement();
		}

		public ImpellerMeasureVM([NotNull] ImpellerMeasurement impellerMeasurement, ImpellerVM parentExpVm)
		{
			this._impellerMeasurement = impellerMeasurement;
			this.ParentExpVm = parentExpVm;
			// Computes the results right away from the parent's constants, so they match the
			// inputs from the start.
			RecalcAllValues();
		}

		public ImpellerMeasureCollectionVM MeasurementsCollection => this.ParentExpVm.Measures;
		public ImpellerVM ParentExpVm { get; set; }

		#region Свойства

		public double Depth
		{
			get => this._impellerMeasurement.Depth;
			set
			{
				// The snapshot is taken before TrySetDepth, so it holds the state before the
				// change. Changed fires only when the model accepts the depth. The notifications,
				// peat type recalculation and parent notice below run either way.
				string xmlOldMeasures = MeasurementsCollection.DataString;
				if (this._impellerMeasurement.TrySetDepth(value))
				{
					RaiseChanged(xmlOldMeasures);
				}
				RaisePropertyChanged(PropertyNames.Depth);
				// Ige is found from the measurement itself, so a new depth can put it in a
				// different IGE, and that changes both peat types.
				RaisePropertyChanged(PropertyNames.Ige);

				_impellerMeasurement.CalcPeatType();
				RaisePropertyChanged(PropertyNames.PeatTypeStr);

				_impellerMeasurement.CalcPeatType1();
				RaisePropertyChanged(PropertyNames.PeatType1Str);

				// A depth change can move the measurement between IGEs, so the whole experiment is
				// flagged rather than a single IGE.
				ParentExpVm.RaiseExperimentChanged();
			}
		}

		// На изменение глубины реагирует слой, который уведомляет о
		// необходимости проведения перерасчета
		public void SetDepth(double val)
		{
			if (_impellerMeasurement.TrySetDepth(val))
			{
				RaisePropertyChanged(PropertyNames.Depth);
				RaisePropertyChanged(PropertyNames.Ige);

				_impellerMeasurement.CalcPeatType();
				RaisePropertyChanged(PropertyNames.PeatTypeStr);

				_impellerMeasurement.CalcPeatType1();
				RaisePropertyChanged(PropertyNames.PeatType1Str);
			}
		}

		public double? Nmax
		{
			get => _impellerMeasurement.Nmax;
			set
			{
				// Order: take the snapshot, store the value, recompute the results, notify the IGE
				// statistics, then raise Changed. Nstdy and N0 work the same way.
				string xmlOldMeasures = this.MeasurementsCollection.DataString;
				this._impellerMeasurement.Nmax = value;
				RaisePropertyChanged(PropertyNames.Nmax);

				RecalcAllValues();
				RaiseExperimentMeasureChanged();

				RaiseChanged(xmlOldMeasures);
			}
		}

		public double? Nstdy
		{
			get => _impellerMeasurement.Nstdy;
			set
			{
				string xmlOldMeasures = this.MeasurementsCollection.DataString;
				this._impellerMeasurement.Nstdy = value;
				RaisePropertyChanged(PropertyNames.Nstdy);

				RecalcAllValues();
				RaiseExperimentMeasureChanged();

				RaiseChanged(xmlOldMeasures);
			}
		}

		public double? N0
		{
			get => _impellerMeasurement.N0;
			set
			{
				string xmlOldMeasures = this.MeasurementsCollection.DataString;
				this._impellerMeasurement.N0 = value;
				RaisePropertyChanged(PropertyNames.N0);

				RecalcAllValues();
				RaiseExperimentMeasureChanged();

				RaiseChanged(xmlOldMeasures);
			}
		}

		/// <summary>
		/// These results change only through RecalcAllValues and the peat type recalculations.
		/// </summary>
		public double? Mmax => this._impellerMeasurement.Mmax;

		public double? Mstdy => this._impellerMeasurement.Mstdy;

		public double? M0 => this._impellerMeasurement.M0;

		public double? Taumax => this._impellerMeasurement.Taumax;

		public double? Taustdy => this._impellerMeasurement.Taustdy;

		public double? Pstr => this._impellerMeasurement.Pstr;

		public string Strength => this._impellerMeasurement.Strength;

		public Tuple<int, string, string> PeatType => this._impellerMeasurement.PeatType;
		/// <summary>
		/// PeatType changes are announced only under the names of these Str properties.
		/// </summary>
		public string PeatTypeStr => _impellerMeasurement.PeatType.Description();

		public Tuple<int, string, string> PeatType1 => this._impellerMeasurement.PeatType1;
		public string PeatType1Str => _impellerMeasurement.PeatType1.Description();

		#endregion

		//Реагирует на то, что в одном из измерений изменился слой
		public void GeoLayers_OnChanged()
		{
			// A layer change can change the IGE while Depth stays the same, so only Ige and the
			// peat types are refreshed.
			RaisePropertyChanged(PropertyNames.Ige);

			_impellerMeasurement.CalcPeatType();
			RaisePropertyChanged(PropertyNames.PeatTypeStr);

			_impellerMeasurement.CalcPeatType1();
			RaisePropertyChanged(PropertyNames.PeatType1Str);
		}

		public void NotifyImpellerChanged()
		{
			// Recomputes all results with ParentExpVm's current DeviceConstant and
			// ImpellerConstant.
			RecalcAllValues();
		}

		/// <summary>
		/// Order matters. Each M value is computed from its N value and the device constant. Taumax
		/// and Taustdy then read Mmax and Mstdy back through the properties, so they use the values
		/// just computed. Pstr, Strength and the peat types are calculated after those steps.
		/// </summary>
		private void RecalcAllValues()
		{
			var deviceConstant = ParentExpVm.DeviceConstant;
			var impellerConstant = ParentExpVm.ImpellerConstant;

			this._impellerMeasurement.CalcMmax(Nmax, deviceConstant);
			RaisePropertyChanged(PropertyNames.Mmax);

			this._impellerMeasurement.CalcMstdy(Nstdy, deviceConstant);
			RaisePropertyChanged(PropertyNames.Mstdy);

			this._impellerMeasurement.CalcM0(N0, deviceConstant);
			RaisePropertyChanged(PropertyNames.M0);

			this._impellerMeasurement.CalcTaumax(Mmax, impellerConstant);
			RaisePropertyChanged(PropertyNames.Taumax);

			this._impellerMeasurement.CalcTaustdy(Mstdy, impellerConstant);
			RaisePropertyChanged(PropertyNames.Taustdy);

			this._impellerMeasurement.CalcPstr();
			RaisePropertyChanged(PropertyNames.Pstr);

			this._impellerMeasurement.CalcStrength();
			RaisePropertyChanged(PropertyNames.Strength);

			this._impellerMeasurement.CalcPeatType();
			RaisePropertyChanged(PropertyNames.PeatTypeStr);

			this._impellerMeasurement.CalcPeatType1();
			RaisePropertyChanged(PropertyNames.PeatType1Str);
		}

		/// <summary>
		/// Уведомление родительского опыта о том, что данный измеритель изменил значения, от которых зависит статистика.
		/// </summary>
		private void RaiseExperimentMeasureChanged()
		{
			var guid = IgeGuid;
			// Guid.Empty means no IGE was found for this measurement, so no IGE statistics are
			// notified.
			if (guid != Guid.Empty)
				ParentExpVm.RaiseExperimentMeasureChanged(guid);
		}

		/// <summary>
		/// The static constructor resolves each name once from a lambda, so the names follow any
		/// property rename and are not rebuilt on each notification.
		/// </summary>
		private static class PropertyNames
		{
			static PropertyNames()
			{
				Depth = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Depth);
				Nmax = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Nmax);
				Nstdy = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Nstdy);
				N0 = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.N0);
				Mmax = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Mmax);
				Mstdy = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Mstdy);
				M0 = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.M0);
				Taumax = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Taumax);
				Taustdy = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Taustdy);
				Pstr = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Pstr);
				Strength = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Strength);
				PeatTypeStr = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.PeatTypeStr);
				PeatType1Str = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.PeatType1Str);
				Ige = CommonHelpers.GetTypePropertyName<ImpellerMeasureVM>(i => i.Ige);
			}

			public static string Depth { get; private set; }
			public static string Nmax { get; private set; }
			public static string Nstdy { get; private set; }
			public static string N0 { get; private set; }
			public static string Mmax { get; private set; }
			public static string Mstdy { get; private set; }
			public static string M0 { get; private set; }
			public static string Taumax { get; private set; }
			public static string Taustdy { get; private set; }
			public static string Pstr { get; private set; }
			public static string Strength { get; private set; }
			public static string PeatTypeStr { get; private set; }
			public static string PeatType1Str { get; private set; }
			public static string Ige { get; private set; }
		}

		/// <summary>
		/// Worked out on every read with nothing cached, which is why raising Ige is enough to
		/// refresh it after a depth or layer change.
		/// </summary>
		public Ige Ige => IgeFinder.Ige(_impellerMeasurement);
		public Guid IgeGuid => IgeFinder.IgeGuid(_impellerMeasurement);

		/// <summary>
		/// The same instance this view model edits; ImpellerStatisticsVM.Recalculate passes these
		/// models to the normatives.
		/// </summary>
		public ImpellerMeasurement MeasureModel => _impellerMeasurement;

		private readonly ImpellerMeasurement _impellerMeasurement;
	}
}
