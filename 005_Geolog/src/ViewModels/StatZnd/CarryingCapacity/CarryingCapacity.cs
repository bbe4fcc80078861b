/*
 * Wraps carrying-capacity calculation variants, their per-point results and error lists as view
 * models. The collection listens to the point collection's calculation-dependency event and to IGE
 * additions, deletions and classification changes, and on any of them asks every variant to
 * recalculate. Each result view model reads through to its model. It can exclude a whole row or a
 * single value: it snapshots the variant's DataString first, toggles the exclusion, and asks the
 * variant for a norm recalculation. The errors view model just holds a sequence of messages.
 */
using System.Collections.Generic;
using Common.EnumExtensions;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.Helpers.WeakEvents;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.StatZnd.Points;
using Geolog.Views.StatZnd;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.StatZnd.CarryingCapacity
{
	public sealed class CarryingCapacityCalcVariantCollectionVM :  BaseCollectionVM<Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityCalcVariant, 
		CarryingCapacityCalcVariantVM, Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityCalcVariantCollection> 
	{
		public CarryingCapacityCalcVariantCollectionVM(Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityCalcVariantCollection modelColl) : base(modelColl)
		{
		}

		/// <summary>
		/// Not called from the constructor, so the owner must call it once the project's point and
		/// IGE collections exist. CleanUp removes exactly these handlers; subscribing twice would
		/// make each change trigger two recalculations.
		/// </summary>
		public void SubscribeDependentEvents()
		{
			var projectData = VMLocator.ModelStatic.ProjectData;


			projectData.StatZndPointCollectionVM.CalcsDependсiesChanged += OnZndPointCollectionChanged;

			var vmIgesCollectionVm = projectData.IgeCollectionVM;
			vmIgesCollectionVm.ObjectAdded += OnIgeCollectionChanged;
			vmIgesCollectionVm.ObjectsDeleted += OnIgeCollectionChanged;
		    vmIgesCollectionVm.OnClassificationChanged += OnIgeClassificationChanged;
		}

		/// <summary>
		/// Mirrors SubscribeDependentEvents handler for handler, so the project collections stop
		/// holding references to this collection.
		/// </summary>
		public override void CleanUp()
		{
			var projectData = VMLocator.ModelStatic.ProjectData;

			projectData.StatZndPointCollectionVM.CalcsDependсiesChanged -= OnZndPointCollectionChanged;

			var vmIgesCollectionVm = projectData.IgeCollectionVM;

			vmIgesCollectionVm.ObjectAdded -= OnIgeCollectionChanged;
			vmIgesCollectionVm.ObjectsDeleted -= OnIgeCollectionChanged;
            vmIgesCollectionVm.OnClassificationChanged -= OnIgeClassificationChanged;
		}

		/// <summary>
		/// The three handlers ignore their arguments: any IGE or point change invalidates all
		/// variants alike.
		/// </summary>
		private void OnIgeClassificationChanged(IgeVM igeVM)
		{
		    RecalcVariants();
		}

		private void OnZndPointCollectionChanged()
		{
			RecalcVariants();
		}

		private void OnIgeCollectionChanged(IReadOnlyCollection<IItemViewModel> iges)
		{
			RecalcVariants();
		}

		/// <summary>
		/// Requests a recalculation from every variant currently in the collection; with no
		/// variants nothing happens.
		/// </summary>
		private void RecalcVariants()
		{
			foreach (var calcVariantVM in ViewModelCollection)
			{
				calcVariantVM.RequestRecalc();
			}
		}

		/// <summary>
		/// Passes this collection as parent so each variant can reach its siblings and owner.
		/// </summary>
		protected override CarryingCapacityCalcVariantVM CreateViewModel(Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityCalcVariant dataItem)
		{
			return new CarryingCapacityCalcVariantVM(dataItem, this);
		}

		protected override string GetTabCaption()
		{
			return "Несущая способность свай";
		}

		/// <summary>
		/// A newly added variant starts with PileA and PileB both set to 30.
		/// </summary>
		protected override void OnAddNew(CarryingCapacityCalcVariantVM item)
		{
            item.PileA = 30;
            item.PileB = 30;
		}
	}

	public sealed class CarryingCapacityResultVM : GalaSoft.MvvmLight.ObservableObject
	{

		private readonly Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityResult _result;
		private readonly CarryingCapacityCalcVariantVM _variant;
		/// <summary>
		/// Cache for StatZndPoint; filled on first successful lookup by the result's point GUID.
		/// </summary>
		private Geolog.ViewModels.StatZnd.Points.StatZndPointVM _pointVM;

		public Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityResult Model
		{
			get { return _result; }
		}

		public ExcludedCarryingCapacityUIAdapter ExcludedInfoAdapter
		{
			get;
			private set;
		}

		public bool IsValueExcluded(Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityValues value)
		{
			return _result.IsValueExcluded(value);
		}

		/// <summary>
		/// Excluding the whole row flips its active flag; the norm values are recalculated
		/// and the variant change is recorded.
		/// </summary>
		public void ToggleExcludeRow()
		{
			var oldString = _variant.DataString;
			_result.ToggleValueExclude(Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityValues.PileIsActive);
			_variant.RequestNormRecalc();
			_variant.Result_OnExcluded(oldString);
			RaisePropertyChanged(() => ExcludedInfoAdapter);
			RaisePropertyChanged(() => IsActive);
		}

		/// <summary>
		/// DataString is read before the toggle so the variant receives the state from before the
		/// change alongside its new one; reading it after would record no difference. Both
		/// properties below read the exclusion state, so both are re-announced.
		/// </summary>
		public void ToggleExcludeValue(Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityValues value)
		{
			var oldString = _variant.DataString;

			_result.ToggleValueExclude(value);

			_variant.RequestNormRecalc();
			_variant.Result_OnExcluded(oldString);

			RaisePropertyChanged(() => ExcludedInfoAdapter);
			RaisePropertyChanged(() => IsActive);
		}

		public CarryingCapacityResultVM(Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityResult result, CarryingCapacityCalcVariantVM variant)
		{
			_result = result;
			_variant = variant;

			// The adapter is given this view model, so it sees exclusions as they are toggled.
			ExcludedInfoAdapter = new ExcludedCarryingCapacityUIAdapter(this);
		}
		
		public double F { get { return _result.F; } }
		public double FWet { get { return _result.FWet; } }
		public double Q { get {return _result.Q;} }
		public double Sum { get { return _result.Sum; } }
		public double SumWet { get { return _result.SumWet; } }

		/// <summary>
		/// A null lookup result is not cached, so a missing point is searched for again on every
		/// read.
		/// </summary>
		public Geolog.ViewModels.StatZnd.Points.StatZndPointVM StatZndPoint
		{
			get { return _pointVM ?? (_pointVM = VMLocator.ModelStatic.ProjectData.StatZndPointCollectionVM.FindViewModel(_result.ZndPointGuid)); }
		}

		public bool IsActive
		{
			// Inverts the model flag: the row is active unless its PileIsActive value is excluded.
			get { return !_result.IsValueExcluded(Sybedor.StatZnd.Calculations.CarryingCapacity.CarryingCapacityValues.PileIsActive); }
		}

	}

	public sealed class CarryingCapacityCalcVariantErrorsVM : GalaSoft.MvvmLight.ViewModelBase
	{
		/// <summary>
		/// The sequence is stored as given and re-enumerated on each read of Errors.
		/// </summary>
		public CarryingCapacityCalcVariantErrorsVM(IEnumerable<string> errors)
		{
			Errors = errors;
		}

		public IEnumerable<string> Errors { get; private set; }
	}
}
