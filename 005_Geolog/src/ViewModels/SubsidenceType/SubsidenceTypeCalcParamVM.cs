/*
 * Wraps a subsidence-type calculation parameter model for WPF binding. Its properties read and
 * write the model, open hole, pressure and IGE pickers through the messenger, validate input and
 * build calculation results on demand. Changes to algorithm, holes, IGE and pressures sit inside
 * BeginUpdate/EndUpdate on a ResultUpdater built with an action that raises the CalcResults
 * notification. The class's own PropertyChanged handler answers that notification by dropping the
 * cached results and errors, so the next CalcResults read recomputes. Two hole lists are kept, one
 * per single-hole or multi-hole algorithm mode, and swapped when the algorithm changes. Result,
 * layer and probe view models expose the finished Calculation, and a converter maps algorithm
 * values to their descriptions.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using Common.EnumExtensions;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

using Sybedor;
using Sybedor.SubsidenceType;

using Common.Utils;

#endregion Using Directives

namespace Geolog.ViewModels.SubsidenceType
{
	public sealed class SubsidenceTypeCalcParamVM : BaseItemVM<Sybedor.SubsidenceType.SubsidenceTypeCalcParam>
	{
		#region Static Members

		/// <summary>
		/// Property-name strings are computed once, in the static constructor, from expression
		/// lambdas, so they match the property identifiers used when raising notifications and
		/// naming validation rules.
		/// </summary>
		private static class PropertyNames
		{
			static PropertyNames()
			{
				Algorithm = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.Algorithm);
				Holes = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.Holes);
				HolesViewModel = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.HolesViewModel);
				Ige = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.Ige);
				SubsidencePressures = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.SubsidencePressures);
				WaterSaturationCoefficient = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.WaterSaturationCoefficient);
				Step = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.Step);
				IsStepManually = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.IsStepManually);
				MaxHoleElevation = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.MaxHoleElevation);
				CalcResults = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.CalcResults);
				FatalCalcErrors = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.FatalCalcErrors);
				IsValid = CommonHelpers.GetTypePropertyName<SubsidenceTypeCalcParamVM>(i => i.IsValid);
			}

			public static string Algorithm { get; private set; }
			public static string Holes { get; private set; }
			public static string HolesViewModel { get; private set; }
			public static string Ige { get; private set; }
			public static string SubsidencePressures { get; private set; }
			public static string WaterSaturationCoefficient { get; private set; }
			public static string Step { get; private set; }
			public static string IsStepManually { get; private set; }
			public static string MaxHoleElevation { get; private set; }
			public static string CalcResults { get; private set; }
			public static string FatalCalcErrors { get; private set; }
            public static string IsValid { get; private set; }
		}

		/// <summary>
		/// Shown by HolesViewModel when a multi-hole algorithm has no holes chosen, because
		/// GetHolesDetails then returns every project hole.
		/// </summary>
		private const string AllHolesViewValue = "Все";

		/// <summary>
		/// Resolves hole GUIDs to the project's HoleVM objects. Results follow the project
		/// collection's order, not the order of the GUID list. Unknown GUIDs are silently skipped.
		/// </summary>
		private static IEnumerable<HoleVM> GetHolesDetails(
			ICollection<Guid> holes, Sybedor.SubsidenceType.SubsidenceTypeCalcParam.ChoiceProbeAlgorithm algorithm)
		{
			var allHolesVM = VMLocator.ModelStatic.ProjectData.HoleCollectionVM.ViewModelCollection;
			// An empty list means "all holes" only for multi-hole algorithms; in
			// ByHoleWithDepthInterval mode an empty list filters down to nothing.
			if (algorithm != SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByHoleWithDepthInterval && holes.Count == 0)
			{
				return allHolesVM;
			}
			return allHolesVM.Where(item => holes.Contains(item.Guid));
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Инициализация
		/// </summary>
		/// <param name="calculationParameters">Модель</param>
		/// <param name="collectionVm">ViewModel коллекции, в которой хранится элемент</param>
		public SubsidenceTypeCalcParamVM(SubsidenceTypeCalcParam calculationParameters, ICollectionViewModel collectionVm)
			: base(calculationParameters, collectionVm)
		{
			// A new calculation with no pressures is seeded with the application's default
			// compression loads, so the result grid has columns from the start.
			if (!DataObject.SubsidencePressures.Any())
			{
				DataObject.SubsidencePressures.AddRange(VMLocator.GlobalStatic.Options.App.CompressionLoads.Loads);
			}

			SelectHoles = new RelayCommand<object>(SendSelectHolesMessage);
			SelectPressures = new RelayCommand<object>(SendSelectPressuresMessage);
			SelectIge = new RelayCommand<object>(SendSelectIgesMessage);

			// The updater's only supplied action raises CalcResults, which in turn clears the
			// cached result through CalcParamViewModel_PropertyChanged.
			_resultUpdater = new ResultUpdater(
				() => RaisePropertyChanged(PropertyNames.CalcResults));

			// Captured before subscribing, so the first IsValid change is compared against the
			// state at construction.
			_oldIsValidValue = IsValid; // Необходимо для корректной обработки в обработчике события PropertyChanged
			PropertyChanged += CalcParamViewModel_PropertyChanged;

			// Stores the initial Holes list in the cache slot of the current algorithm; the other
			// slot becomes an empty list.
			SetHolesCaches(Holes);
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Алгоритм расчета
		/// </summary>
		public Sybedor.SubsidenceType.SubsidenceTypeCalcParam.ChoiceProbeAlgorithm Algorithm
		{
			get { return DataObject.Algorithm; }
			set
			{
				if (DataObject.Algorithm != value)
				{
					_resultUpdater.BeginUpdate();
					try
					{
						DataObject.Algorithm = value;
						// DataObject.Algorithm must change before Holes is assigned, because the
						// Holes setter calls SetHolesCaches, which picks the slot by the current
						// Algorithm. Example: with holes A, B, C chosen in a multi-hole mode,
						// switching to ByHoleWithDepthInterval loads the single-hole list, and
						// switching back restores A, B, C.
						Holes = value == SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByHoleWithDepthInterval ? _singleHoleCache : _multiHoleCache;
						RaisePropertyChanged(PropertyNames.IsStepManually);

						// Step is flagged as well because its visible value and its rule depend on
						// IsStepManually, which follows Algorithm.
						Modify(PropertyNames.Step);
						Modify(PropertyNames.Algorithm);
					}
					finally
					{
						_resultUpdater.EndUpdate();
					}
				}
			}
		}

		/// <summary>
		/// Перечень выработок, для которых проводится расчет
		/// </summary>
		public List<Guid> Holes
		{
			get { return DataObject.Holes; }
			set
			{
				// A reference comparison: assigning the same list instance, even after editing it,
				// raises nothing.
				if (DataObject.Holes != value)
				{
					_resultUpdater.BeginUpdate();
					try
					{
						DataObject.Holes = value;
						RaisePropertyChanged(PropertyNames.Holes);
						RaisePropertyChanged(PropertyNames.MaxHoleElevation);
						RaisePropertyChanged(PropertyNames.HolesViewModel);

						SetHolesCaches(value);
					}
					finally
					{
						_resultUpdater.EndUpdate();
					}
				}
			}
		}

		/// <summary>
		/// List of Holes Names
		/// </summary>
		public string HolesViewModel
		{
			get
			{
				// Returns null in single-hole mode unless exactly one non-empty GUID is set. In
				// multi-hole mode an empty list shows the all-holes text. Otherwise names are
				// joined with "; ", e.g. holes named 1 and 2 give "1; 2".
				var noHole = Holes == null || !Holes.Any();
				if (Algorithm == SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByHoleWithDepthInterval)
				{
					if (noHole || Holes.Count() > 1 || Holes[0] == Guid.Empty)
					{
						return null;
					}
				}
				else
				{
					if (noHole)
						return AllHolesViewValue;
				}

				IEnumerable<HoleVM> holesDetail = GetHolesDetails(Holes, Algorithm);
				string result = null;
				foreach (HoleVM hole in holesDetail)
				{
					if (result == null)
					{
						result = hole.Name;
					}
					else
					{
						result += "; " + hole.Name;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Номер ИГЭ выбранный для расчета
		/// </summary>
		public Guid Ige
		{
			get { return DataObject.Ige; }
			set
			{
				if (DataObject.Ige != value)
				{
					_resultUpdater.BeginUpdate();
					try
					{
						DataObject.Ige = value;
						RaisePropertyChanged(PropertyNames.Ige);
					}
					finally
					{
						_resultUpdater.EndUpdate();
					}
				}
			}
		}

		/// <summary>
		/// Entered Loads data
		/// </summary>
		public string SubsidencePressures
		{
			get
			{
				string dataString = null;
				// An empty pressure list yields null, not an empty string. Values use the UI
				// culture, so 0.1 and 0.3 join as "0.1; 0.3" with that culture's decimal
				// separator.
				foreach (double x in DataObject.SubsidencePressures)
				{
					if (dataString == null)
					{
						dataString = x.ToString(DoubleViewModel.UserInterfaceCulture);
					}
					else
					{
						dataString += "; " + x.ToString(DoubleViewModel.UserInterfaceCulture);
					}
				}
				return dataString;
			}
		}

		/// <summary>
		/// Строка пользовательских данных
		/// </summary>
		public string DataString
		{
			get { return DataObject.DataString; }
			set
			{
				// Replacing the data string reloads the whole model. Bindings are refreshed, the
				// current mode's hole cache is rebuilt from the new Holes, and CalcResults is
				// raised so the cached result is dropped.
				var oldValue = DataString;
				DataObject.DataString = value;

				UpdateBindings();
				SetHolesCaches(Holes);
				RaisePropertyChanged(PropertyNames.CalcResults);

				Modify(() => DataString, oldValue, DataObject.DataString);
			}
		}

		/// <summary>
		/// Коэффициент водонасыщения грунта
		/// </summary>
		public double? WaterSaturationCoefficient
		{
			get { return DataObject.WaterSaturationCoefficient; }
			set
			{
				// Differences below 1e-07 count as no change, so rounding noise from the editor
				// does not mark the item modified. Modify receives DataString before and after the
				// assignment.
				if (MathUtils.Equals(DataObject.WaterSaturationCoefficient, value, 1e-07))
					return;
                string oldValue = DataString;
				DataObject.WaterSaturationCoefficient = value;

				Modify(() => DataString, oldValue, DataString);
			}
		}

		/// <summary>
		/// Шаг разбиения
		/// </summary>
		public double? Step
		{
			// When the algorithm does not allow a manual step, the getter reports null and the
			// setter ignores input, leaving DataObject.Step untouched.
			get { return IsStepManually ? DataObject.Step : null; }
			set
			{
				if (!IsStepManually)
					return;
				if (MathUtils.Equals(DataObject.Step, value, 1e-07))
					return;
                string oldValue = DataString;
				DataObject.Step = value;

				Modify(() => DataString, oldValue, DataString);
			}
		}

		/// <summary>
		/// Возможность ручного задания шага разбиения
		/// </summary>
		public bool IsStepManually
		{
			get
			{
				// Only ByProjectWithDepthProbe disables the manual step.
				return Algorithm != SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByProjectWithDepthProbe;
			}
		}

		/// <summary>
		/// Максимальная отметка устья выработок
		/// </summary>
		public double? MaxHoleElevation
		{
			get
			{
				try
				{
					// LINQ's Max throws InvalidOperationException on an empty sequence of
					// non-nullable values. The catch turns an empty hole selection, such as
					// single-hole mode with no hole chosen, into null.
					double? max = GetHolesDetails(Holes, Algorithm).Max(hole => hole.CoordinateZ);
					return max;
				}
				catch (InvalidOperationException)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Алгоритмы вычислений
		/// </summary>
		public IEnumerable<Sybedor.SubsidenceType.SubsidenceTypeCalcParam.ChoiceProbeAlgorithm> AlgorithmItems
		{
			get
			{
				return Enum.GetValues(typeof(SubsidenceTypeCalcParam.ChoiceProbeAlgorithm)).Cast<SubsidenceTypeCalcParam.ChoiceProbeAlgorithm>();
			}
		}

		/// <summary>
		/// Результаты расчета
		/// </summary>
		public CalcResultsViewModel CalcResults
		{
			get
			{
				// Если расчетные данные не валидны, значит скорее всего на них осталась подписка прошлого ViewModel,
				// Значит ей уже не пользуются
				// Кроме того в случае ошибки расчетов возвращать их тоже не нужно
				if (string.IsNullOrEmpty(FatalCalcErrors) && _calcResults == null && IsValid)
				{
					try
					{
						// Any exception thrown while building the Calculation is turned into a
						// user-visible message rather than propagated to the binding.
						var result = new Calculation(DataObject, VMLocator.ModelStatic.ProjectData.HoleCollectionVM.ModelCollection);
						_calcResults = new CalcResultsViewModel(result);
					}
					catch (Exception ex)
					{
						FatalCalcErrors = ex.Message;
					}
				}

				return _calcResults;
			}
		}

		/// <summary>
		/// Ошибки, полученные при попытке рассчета (для вывода диагностических сообщений пользователю)
		/// </summary>
		public string FatalCalcErrors
		{
			// The field starts as an empty string, and the handler resets it to one. The getter
			// maps that to null so callers test only for null.
			get { return string.IsNullOrEmpty(_fatalCalcErrors) ? null : _fatalCalcErrors; }
			private set
			{
				if (_fatalCalcErrors != value)
				{
					_fatalCalcErrors = value;
					RaisePropertyChanged(PropertyNames.FatalCalcErrors);
				}
			}
		}

		#endregion Public Properties

		#region Select Commands

		public RelayCommand<object> SelectHoles { get; private set; }
		public RelayCommand<object> SelectPressures { get; private set; }
		public RelayCommand<object> SelectIge { get; private set; }

		#endregion Select Commands

		#region Select Implementation

		private void SendSelectHolesMessage(object commandParameter)
		{
			// The second argument tells the picker whether several holes may be chosen, which
			// holds for every algorithm except ByHoleWithDepthInterval.
			var message = new ModalDialogMessage<SelectHolesViewModel>(
				new SelectHolesViewModel(Holes, Algorithm != SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByHoleWithDepthInterval),
				HandleResultSelectHolesMessage, commandParameter);

			Messenger.Default.Send(message);
		}

		private void HandleResultSelectHolesMessage(bool ok, SelectHolesViewModel data)
		{
			if (ok)
			{
				// DataString is read before and after the assignment so Modify gets both states.
				// The Holes setter already raises the hole and result notifications.
				var oldValue = DataString;
				Holes = data.SelectedHoles;
                Modify(() => DataString, oldValue, DataString);
			}
		}

		private void SendSelectPressuresMessage(object commandParameter)
		{
			var message = new ModalDialogMessage<SelectPressuresViewModel>(
				new SelectPressuresViewModel(DataObject.SubsidencePressures),
				HandleResultSelectPressuresMessage, commandParameter);

			Messenger.Default.Send(message);
		}

		private void HandleResultSelectPressuresMessage(bool ok, SelectPressuresViewModel data)
		{
			if (!ok) return;

			_resultUpdater.BeginUpdate();
			try
			{
				var oldValue = DataString;
				// The list is rebuilt in place, keeping only entries the dialog marks Selected, in
				// the dialog's order. Capacity is pre-sized to the dialog list.
				DataObject.SubsidencePressures.Clear();
				DataObject.SubsidencePressures.Capacity = data.Pressures.Capacity;
				foreach (var item in data.Pressures)
				{
					if (item.Selected)
					{
						DataObject.SubsidencePressures.Add(item.Pressure);
					}
				}

				Modify(() => DataString, oldValue, DataString);
				RaisePropertyChanged(PropertyNames.SubsidencePressures);
			}
			finally
			{
				_resultUpdater.EndUpdate();
			}
		}

		private void SendSelectIgesMessage(object commandParameter)
		{
			var message = new ModalDialogMessage<SelectIgesViewModel>(
				new SelectIgesViewModel(Ige, Holes),
				HandleResultSelectIgesMessage, commandParameter);

			Messenger.Default.Send(message);
		}

		private void HandleResultSelectIgesMessage(bool ok, SelectIgesViewModel data)
		{
			if (ok)
			{
				var oldValue = DataString;
				Ige = data.SelectedIge;
                Modify(() => DataString, oldValue, DataString);
			}
		}

		#endregion Select Implementation

		#region Protected Members

		protected override string NameFieldTitle
		{
			get { return "Наименование расчета"; }
		}

		protected override List<BaseRule> CreateRules()
		{
			var list = base.CreateRules();

			// Holes are required only in single-hole mode; other algorithms treat an empty list as
			// all holes.
			list.Add(
				new DelegateRule(
					PropertyNames.Holes,
					"Не указаны выработки, принимающие участие в расчете",
					() => Algorithm != SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByHoleWithDepthInterval || Holes.Any()));

			// A null coefficient fails both comparisons and so is reported as out of range.
			// Example: 0.9 passes, 0.8 and 1.05 fail.
			var message = string.Format("Значение выходит за пределы допустимого диапазона {0}...{1}.", 0.85, 1.0);
			list.Add(
				new DelegateRule(PropertyNames.WaterSaturationCoefficient, message,
					() =>
					0.85 <= WaterSaturationCoefficient
					&& WaterSaturationCoefficient <= 1.0));

			// When the step is manual, a null or non-positive step fails; otherwise the rule
			// always passes.
			list.Add(
				new DelegateRule(PropertyNames.Step, "Шаг разбивки. Значение должно быть положительным.",
					() => !IsStepManually || Step > 0));

			return list;
		}

		#endregion

		#region Hole Caches

		/// <summary>
		/// Stores the given list in the slot for the current algorithm. Both slots are then
		/// guaranteed non-null, so the Algorithm setter never assigns null to Holes.
		/// </summary>
		private void SetHolesCaches(List<Guid> cachedHoles)
		{
			if (Algorithm == SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByHoleWithDepthInterval)
			{
				_singleHoleCache = cachedHoles;
			}
			else
			{
				_multiHoleCache = cachedHoles;
			}

			// Создание подстраховки
			if (_singleHoleCache == null)
			{
				_singleHoleCache = new List<Guid>();
			}

			if (_multiHoleCache == null)
			{
				_multiHoleCache = new List<Guid>();
			}
		}

		#endregion

		#region Private Properties

		private string _fatalCalcErrors = string.Empty;
		private List<Guid> _singleHoleCache;
		private List<Guid> _multiHoleCache;
		private CalcResultsViewModel _calcResults;

		// Event handlers

		private bool _oldIsValidValue;

		// Вспомогательный класс, для обновления зависимых свойств
		private readonly ResultUpdater _resultUpdater;

		/// <summary>
		/// Если изменилось значение IsValid у CollectionViewModel.Current, необходимо обновлять CalcResults.
		/// </summary>
		private void CalcParamViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The handler is attached to this object's own event, so sender is this instance. The
			// IsValid branch runs only when this item is the collection's current one and validity
			// actually flipped, and it pushes a CalcResults notification through the updater.
			if (CollectionViewModel.Current == sender && _oldIsValidValue != IsValid
				&& e.PropertyName == PropertyNames.IsValid)
			{
				_oldIsValidValue = IsValid;

				_resultUpdater.BeginUpdate();
				_resultUpdater.EndUpdate();
			}
			else
			{
				// Any CalcResults notification, including the one raised by the updater,
				// invalidates the cached result and error so the next read recalculates.
				if (e.PropertyName == PropertyNames.CalcResults)
				{
					_calcResults = null;
					FatalCalcErrors = string.Empty;
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Read-only presentation of a finished Calculation: layer rows, totals, an error protocol and
	/// a toggle for per-probe interval details.
	/// </summary>
	public sealed class CalcResultsViewModel : GalaSoft.MvvmLight.ViewModelBase
	{
		private readonly Calculation _calculationResult;
		private bool _showIntervalDetails;

		public CalcResultsViewModel(Calculation сalculationResult)
		{
			_calculationResult = сalculationResult;

			// Each CalculationLayer becomes one row view model, in the calculation's order.
			CalculationLayers = new List<CalculationLayerViewModel>(сalculationResult.CalculationLayers.Count());

			foreach (CalculationLayer item in сalculationResult.CalculationLayers)
			{
				CalculationLayers.Add(new CalculationLayerViewModel(item));
			}

			// The field already defaults to false, so this assignment raises no notification.
			ShowIntervalDetails = false;

			TotalResults = new TotalResultViewModel
			{
				new ActualSubsidenceViewModel(сalculationResult),
				new DocumentalSubsidenceViewModel(сalculationResult),
				new SubsidenceTypeViewModel(сalculationResult)
			};

			SwitchIntevalDetailsVisible =
				new RelayCommand(DoSwitchIntevalDetailsVisible, CanSwitchIntevalDetailsVisible);
		}

		public string CalulationProtocol 
		{
			get
			{
				// With no errors, the fixed success text is shown; otherwise errors are joined
				// with blank lines between them.
				return !IsAnyErrors ? "Расчет выполнен успешно." : _calculationResult.Errors.GetAsString("\n\n");
			}
		}

		public bool IsAnyErrors
		{
			get { return _calculationResult.Errors.Any(); }
		}

		public List<double> SelectedPressures
		{
			get { return _calculationResult.SubsidencePressures; }
		}

		public bool IsExistStartAbsElevation
		{
			get { return _calculationResult.IsExistStartAbsElevation(); }
		}

		public List<CalculationLayerViewModel> CalculationLayers
		{
			get; private set;
		}

		// Итоги расчета
		public TotalResultViewModel TotalResults { get; private set; }

		public bool ShowIntervalDetails
		{
			get { return _showIntervalDetails; }
			private set
			{
				if (value != _showIntervalDetails)
				{
					_showIntervalDetails = value;
					RaisePropertyChanged(() => ShowIntervalDetails);
				}
			}
		}

		public Calculation CalculationResult
		{
			get { return _calculationResult; }
		}

		public RelayCommand SwitchIntevalDetailsVisible { get; private set; }

		private void DoSwitchIntevalDetailsVisible()
		{
			ShowIntervalDetails = !ShowIntervalDetails;
		}

		private bool CanSwitchIntevalDetailsVisible()
		{
			// The toggle is enabled only if some layer has more than one probe, since ProbeDetails
			// is null for layers with one probe or none.
			return CalculationLayers.Exists(layer => layer.ProbeDetails != null);
		}
	}

	/// <summary>
	/// One row of the result grid: it wraps a CalculationLayer and builds a ProbeDetailViewModel
	/// for each probe of the layer.
	/// </summary>
	public sealed class CalculationLayerViewModel : DependencyObject
	{
		private readonly CalculationLayer _calcLayer;
		private readonly List<ProbeDetailViewModel> _probes;

		public CalculationLayerViewModel(CalculationLayer calcLayer)
		{
			_calcLayer = calcLayer;
			_probes = new List<ProbeDetailViewModel>();
			foreach (var info in _calcLayer.Probes)
			{
				_probes.Add(new ProbeDetailViewModel(_calcLayer, info));
			}
		}

		public string IgeNumbers
		{
			get
			{
				if (_calcLayer.IsEmpty)
					return string.Empty;
				// Dictionary keys remove duplicates: probes with IGE numbers "2", "2" and "3" give
				// the two distinct values joined with ", ". An empty layer gives an empty string.
				var strings = new Dictionary<string, int>();
				foreach (var item in _probes)
				{
					strings[item.IgeNumber] = 0;
				}

				return StringListToString(strings.Keys);
			}
		}

		public string HoleNumbers
		{
			get
			{
				if (_calcLayer.IsEmpty)
					return string.Empty;
				var strings = new Dictionary<string, int>();
				foreach (var item in _probes)
				{
					strings[item.HoleNumber] = 0;
				}

				return StringListToString(strings.Keys);
			}
		}

		public string ProbeNumbers
		{
			// Unlike the IGE and hole lists, probe numbers are not deduplicated, and empty layers
			// are not special-cased.
			get { return StringListToString(_probes.Select(probe => probe.ProbeNumber)); }
		}

		public double Bottom
		{
			get { return _calcLayer.Bottom; }
		}

		public static readonly string RelativeSubsidencePropertyName = CommonHelpers.GetTypePropertyName<CalculationLayerViewModel>(i => i.RelativeSubsidence);
		/// <summary>
		/// Returns the row itself so a binding can reach the indexer below by pressure index
		/// through this property.
		/// </summary>
		public CalculationLayerViewModel RelativeSubsidence { get { return this; } }

		public double? StartSubsidencePressure
		{
			get
			{
				// Null for empty layers, or when the layer reports no start pressure through its
				// out parameter.
				if (!_calcLayer.IsEmpty)
				{
					double pressure = 0;
					if (_calcLayer.GetStartSubsidencePressure(out pressure))
					{
						return pressure;
					}
				}

				return null;
			}
		}

		public double? WaterSaturationDensity
		{
			get
			{
				return _calcLayer.IsValid ? _calcLayer.WaterSaturationDensity : (double?)null;
			}
		}

		public double? HydrostaticPressure
		{
			get
			{
				return _calcLayer.IsValid ? _calcLayer.HydrostaticPressure : (double?)null;
			}
		}

		public double? RelativeSubsidenceAtHydrostaticPressure
		{
			get
			{
				return _calcLayer.IsValid ? _calcLayer.RelativeSubsidenceAtHydrostaticPressure : (double?)null;
			}
		}

		public double? DocumentalSubsidence
		{
			get
			{
				return _calcLayer.IsValid ? _calcLayer.DocumentalSubsidence : (double?)null;
			}
		}

		public List<ProbeDetailViewModel> ProbeDetails
		{
			// A single-probe row needs no breakdown, so one probe or none yields null. The details
			// toggle relies on this.
			get { return _probes.Count() <= 1 ? null : _probes; }
		}

		public double? this[int index]
		{
			get
			{
				// Order matters: layers not calculated for subsidence show 0 even if empty. Empty
				// layers show null. Otherwise the index selects a pressure from the owning
				// calculation's SubsidencePressures, and null is returned when no value is
				// available at that pressure.
				if (!_calcLayer.IsCalcSubsidence)
					return 0;
				if (_calcLayer.IsEmpty)
					return null;
				double relativeSubsidence = 0;
				if (_calcLayer.GetRelativeSubsidenceAt(_calcLayer.Owner.SubsidencePressures[index], out relativeSubsidence))
				{
					return relativeSubsidence;
				}
				return null;
			}
		}

		private static string StringListToString(IEnumerable<string> source)
		{
			// Joins items with ", " and no separator before the first, e.g. "1", "2" give "1, 2";
			// an empty source gives "".
			var insertComma = false;
			var stringListBuilder = new StringBuilder();

			foreach (var line in source)
			{
				if (insertComma)
				{
					stringListBuilder.Append(", ");
				}
				else
				{
					insertComma = true;
				}

				stringListBuilder.Append(line);
			}

			return stringListBuilder.ToString();
		}
	}

	public sealed class CheckedIndexesList
	{
		/// <summary>
		/// Created lazily on the first true assignment. A null list reads as "nothing checked".
		/// </summary>
		private List<int> _indexes;

		public bool this[int index]
		{
			get { return _indexes != null && _indexes.Contains(index); }

			set
			{
				// Setting true adds an index once; setting false removes it if present. Duplicates
				// and removals of absent indexes are no-ops.
				if (value)
				{
					if (_indexes == null)
					{
						_indexes = new List<int> { index };
					}
					else
					{
						if (!_indexes.Contains(index))
						{
							_indexes.Add(index);
						}
					}
				}
				else
				{
					if (_indexes != null)
					{
						_indexes.Remove(index);
					}
				}
			}
		}
	}

	sealed class ChoiceProbeAlgorithmConverter : System.Windows.Data.IValueConverter 
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Values that are not a ChoiceProbeAlgorithm show as an empty string; others show
			// their enum description.
			var algorithm = value as Sybedor.SubsidenceType.SubsidenceTypeCalcParam.ChoiceProbeAlgorithm?;
			if (!algorithm.HasValue)
				return string.Empty;
			return algorithm.Value.GetDescription();
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			object s = value;
			// Picks the first algorithm whose description equals the incoming string.
			foreach (Sybedor.SubsidenceType.SubsidenceTypeCalcParam.ChoiceProbeAlgorithm item in ((Sybedor.SubsidenceType.SubsidenceTypeCalcParam.ChoiceProbeAlgorithm[])Enum.GetValues(typeof(Sybedor.SubsidenceType.SubsidenceTypeCalcParam.ChoiceProbeAlgorithm))).Cast<Sybedor.SubsidenceType.SubsidenceTypeCalcParam.ChoiceProbeAlgorithm>().Where(item => item.GetDescription() == (string)s))
				return item;
			return -1;
		}
	}
}
