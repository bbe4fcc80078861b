/*
 * Edits one thaw experiment for the view: the results Ath and M, the device and ring identifiers
 * with their deformation corrections, the ring height, and the list of load measurements. The
 * experiment is fetched through GetFunc on every access, so each property copes with it being
 * null. Measurements is a cached list view model built lazily from the experiment. Whenever
 * device, ring or height data change, UpdateMeasurements discards that cache, makes the view
 * rebuild it, asks the experiment to recalculate its coefficients and signals the plot. Edits take
 * an undo snapshot with CopyObjStateBeforeEdit before changing anything.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.LabDevices.DeformationCorrection;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.LabDevices.Compress;
using Geolog.ViewModels.LabDevices.DeformationCorrection;
using Geolog.ViewModels.LabDevices.Ring;
using Geolog.ViewModels.Locator;
using Sybedor.Experiments.Mechanical.Thaw;


namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Thaw
{
	public sealed class ThawExperimentVM : BaseExperimentProps<ThawExperiment>
	{
		#region Инициализация и вычисление зависимостей

		public ThawExperimentVM(Func<ThawExperiment> getExperiment, Action<ThawExperiment> setExperimet, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc)
			: base(getExperiment, setExperimet, restoreExpFunc, modifyExpVmFunc)
		{
			SetLoadsFromSetting = new RelayCommand(SetLoadsFromSetting_Execute);
			InsertMeasureAfter = new RelayCommand(InsertMeasureAfter_Execute, InsertMeasureAfter_CanExecute);
			SelectionData = new SelectionTrackData<MeasurementViewModel>();
		}

		/// <summary>
		/// Cached measurement list. It is null until Measurements is first read and is reset by
		/// UpdateMeasurements. It stays null while there is no experiment or while input is manual.
		/// </summary>
		private ListViewModel<MeasurementViewModel, Measurement, ThawExperiment> _measurements;
		private readonly WeakEventImplAction _plotChanged = new WeakEventImplAction();

		public event Action PlotChanged
		{
			add => _plotChanged.AddSubscriber(value);
			remove => _plotChanged.RemoveSubscriber(value);
		}

		#endregion

		#region Имена свойств

		/// <summary>
		/// Property names are resolved once from lambdas and reused for every change notification
		/// in this class.
		/// </summary>
		private static class PropertiesNames
		{
			public static readonly string Ath = CommonHelpers.GetTypePropertyName<ThawExperimentVM>(i => i.Ath);
			public static readonly string M = CommonHelpers.GetTypePropertyName<ThawExperimentVM>(i => i.M);
			public static readonly string DeviceMark = CommonHelpers.GetTypePropertyName<ThawExperimentVM>(i => i.DeviceMark);
			public static readonly string RingName = CommonHelpers.GetTypePropertyName<ThawExperimentVM>(i => i.RingName);
			public static readonly string RingHeight = CommonHelpers.GetTypePropertyName<ThawExperimentVM>(i => i.RingHeight);
			public static readonly string Measurements = CommonHelpers.GetTypePropertyName<ThawExperimentVM>(i => i.Measurements);
		}
		#endregion

		#region Свойства для View

		public double? Ath
		{
			get => GetFunc()?.Ath;
			set
			{
				// The comparison uses the getter, which yields null when there is no experiment,
				// so writing null in that case does nothing.
				if (MathUtils.Equals(Ath, value))
					return;

				CopyObjStateBeforeEdit();
				var exp = GetFunc();
				if (exp is null)
				{
					// Unlike the other setters, a result edit creates the experiment when it is
					// missing and then reads it back.
					OnAddExperiment();
					exp = GetFunc();
				}

				// Manual mode is switched on before the write. Any copying of calculated values
				// into manual ones that this switch triggers through OnIsManualChanged therefore
				// happens first, and the typed value is the one kept.
				if (!IsManual)
					IsManual = true;

				exp.Ath = value;

				// ModifyResult requests a coefficient recalculation, marks the experiment modified
				// and notifies the view.
				ModifyResult(PropertiesNames.Ath);
			}
		}

		public double? M
		{
			get => GetFunc()?.M;
			set
			{
				if (MathUtils.Equals(M, value))
					return;

				CopyObjStateBeforeEdit();
				var exp = GetFunc();
				if (exp is null)
				{
					OnAddExperiment();
					exp = GetFunc();
				}

				if (!IsManual)
					IsManual = true;

				exp.M = value;

				ModifyResult(PropertiesNames.M);
			}
		}

		public string DeviceMark
		{

			get
			{
				var exp = GetFunc();
				return exp != null ? exp.DeviceMark : string.Empty;
			}

			set
			{
				var exp = GetFunc();
				if (exp is null)
					return;

				if (exp.DeviceMark == value)
					return;

				CopyObjStateBeforeEdit();
				exp.DeviceMark = value;
				RaisePropertyChanged(PropertiesNames.DeviceMark);
				// A non-empty mark only renames; the corrections themselves arrive through
				// CompressionDevice. Clearing the mark also clears the device corrections and,
				// unless input is manual, rebuilds the measurement list and results.
				if (value != string.Empty)
					return;

				exp.DeviceCorrections.Clear();
				if (exp.ManualInput)
					return;

				UpdateMeasurements();
			}
		}

		public string RingName
		{
			get
			{
				var exp = GetFunc();
				return exp != null ? exp.RingName : string.Empty;
			}
			set
			{
				var exp = GetFunc();
				if (exp is null)
					return;

				if (exp.RingName == value)
					return;

				CopyObjStateBeforeEdit();
				exp.RingName = value;
				RaisePropertyChanged(PropertiesNames.RingName);
				// Mirrors DeviceMark: clearing the ring name clears the ring corrections and, in
				// automatic input, rebuilds the measurements.
				if (value != string.Empty)
					return;

				exp.RingCorrections.Clear();
				if (exp.ManualInput)
					return;

				UpdateMeasurements();
			}
		}

		public double? RingHeight
		{
			get => GetFunc()?.RingHeight;
			set
			{
				var exp = GetFunc();
				if (exp is null)
					return;

				if (MathUtils.Equals(exp.RingHeight, value))
					return;

				CopyObjStateBeforeEdit();
				exp.RingHeight = value;
				// Unlike the name setters, any height change rebuilds the measurements in
				// automatic input, not only a change to empty.
				ModifyExperiment();

				RaisePropertyChanged(PropertiesNames.RingHeight);
				if (!exp.ManualInput)
					UpdateMeasurements();
			}
		}

		public ListViewModel<MeasurementViewModel, Measurement, ThawExperiment> Measurements
		{
			get
			{
				if (_measurements == null)
				{
					var exp = GetFunc();
					if (exp != null && !exp.ManualInput)
					{
						// Example: on the first read, an automatic experiment with no measurements
						// gets one Measurement per load configured in ThawLoadsVM, each with only
						// Load set. Any later change through the list marks the experiment
						// modified and updates the results.
						if (!exp.Measurements.Any())
						{
							exp.Measurements.AddRange(VMLocator.GlobalStatic.Options.App.ThawLoadsVM.Select(pressure => new Measurement { Load = pressure }));
						}

						_measurements = new ListViewModel<MeasurementViewModel, Measurement, ThawExperiment>(exp.Measurements, exp, () => { ModifyExperiment(); UpdateResults(); }, this);
					}
				}
				return _measurements;
			}
		}

		private void UpdateMeasurements()
		{
			// Nulling the cache before raising the notification makes the view's next read of
			// Measurements build a fresh wrapper over the experiment's current data.
			_measurements = null;
			RaisePropertyChanged(PropertiesNames.Measurements);
			UpdateResults();
		}

		private void UpdateResults()
		{
			GetFunc()?.QueryRecalculateCoefficients();
			_plotChanged.Invoke();

			// Ath and M are raised because the recalculation can change them.
			RaisePropertyChanged(PropertiesNames.Ath);
			RaisePropertyChanged(PropertiesNames.M);
		}

		public SelectionTrackData<MeasurementViewModel> SelectionData { get; private set; }

		public CompressViewModel CompressionDevice
		{
			// Write-only: choosing a device copies its correction table into the experiment and,
			// in automatic input, rebuilds the measurements.
			set
			{
				if (value is null)
					return;

				var exp = GetFunc();
				if (exp is null)
					return;

				exp.DeviceCorrections = CopyCorrections(value.CorrectionViewModel);
				ModifyExperiment();
				if (!exp.ManualInput)
					UpdateMeasurements();
			}
		}

		public RingViewModel Ring
		{
			set
			{
				if (value is null)
					return;

				var exp = GetFunc();
				if (exp is null)
					return;

				// The ring's height replaces the experiment's height, and the view is notified
				// only when the value really differs; the ring corrections are then replaced.
				if (!MathUtils.Equals(exp.RingHeight, value.Height))
				{
					exp.RingHeight = value.Height;
					RaisePropertyChanged(PropertiesNames.RingHeight);
				}

				exp.RingCorrections = CopyCorrections(value.CorrectionViewModel);
				ModifyExperiment();
				if (!exp.ManualInput)
					UpdateMeasurements();
			}
		}

		/// <summary>
		/// Creates new items that hold only Load and Correction, so later edits to the device or
		/// ring view models do not reach the experiment. A null source or a null item list yields
		/// an empty list, which removes all corrections.
		/// </summary>
		private static List<DeformationCorrectionItem> CopyCorrections(DeformationCorrectionCollectionViewModel source)
		{
			var newColl = new List<DeformationCorrectionItem>();
			if (source != null && source.DeformationCorrectionItems != null)
				newColl.AddRange(source.DeformationCorrectionItems.Select(item => new DeformationCorrectionItem { Load = item.Load, Correction = item.Correction }));
			return newColl;
		}
		#endregion

		#region Команды View
		public RelayCommand SetLoadsFromSetting { get; private set; }
		public RelayCommand InsertMeasureAfter { get; private set; }

		#endregion

		#region Обработчики команд

		/// <summary>
		/// Refreshes the identifier fields and rebuilds the measurements before running the base
		/// refresh.
		/// </summary>
		public override void UpdateBindings()
		{
			RaisePropertyChanged(PropertiesNames.DeviceMark);
			RaisePropertyChanged(PropertiesNames.RingName);
			RaisePropertyChanged(PropertiesNames.RingHeight);
			UpdateMeasurements();
			base.UpdateBindings();
		}

		private void ModifyResult(string resultPropertyName)
		{
			var exp = GetFunc();
			if (exp is null)
				return;

			exp.QueryRecalculateCoefficients();
			ModifyExperiment();
			RaisePropertyChanged(resultPropertyName);
		}

		/// <summary>
		/// Only switching into manual mode acts here: the experiment's calculated values become the
		/// starting manual values.
		/// </summary>
		protected override void OnIsManualChanged()
		{
			base.OnIsManualChanged();
			if (!IsManual)
				return;

			var exp = GetFunc();
			exp?.CopyCalcedValueToManual();
		}

		private void SetLoadsFromSetting_Execute()
		{
			var list = Measurements;
			if (list is null)
				return;

			// An empty table is refilled without asking; a filled one only after confirmation.
			// After clearing, the rebuilt Measurements getter reseeds the loads from settings if
			// the experiment has no measurements left.
			if (!list.Any() || ConfirmSetLoads())
			{
				list.Clear();
				UpdateMeasurements();
			}
		}
        private static bool ConfirmSetLoads()
        {
            // The focused element is saved and refocused in finally, so keyboard focus returns to
            // it after the dialog, even if showing the dialog throws.
            var el = System.Windows.Input.Keyboard.FocusedElement;
            try
            {
                return MsgSender.Question(Properties.Resources.RewriteTableOfExperimentaData_Question);
            }
            finally
            {
                System.Windows.Input.Keyboard.Focus(el);
            }
        }

		private void InsertMeasureAfter_Execute()
		{
			var list = Measurements;
			if (list is null)
				return;

			// Example: with the row at index 2 selected, the new row goes to index 3. An empty
			// list simply gets its first row. A non-empty list with no selection or several
			// selected rows gets nothing.
			if (list.Any() is false)
				list.Add(new MeasurementViewModel(this));
			else if (SelectionData.HasSingleSelection)
				list.Insert(list.IndexOf(SelectionData.SingleSelected) + 1, new MeasurementViewModel(this));
		}

		/// <summary>
		/// Matches the conditions in InsertMeasureAfter_Execute, so the command is disabled exactly
		/// when it would do nothing, including when Measurements is null.
		/// </summary>
		private bool InsertMeasureAfter_CanExecute()
		{
			var list = Measurements;
			return list != null && (list.Any() is false || SelectionData.HasSingleSelection);
		}
		#endregion
	}
}
