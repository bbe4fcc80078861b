/*
 * Manages a shrink experiment's result values and its data table. Four result properties (Wp, Dd,
 * Dh, Dv) read from the experiment, and SetResults fills them from the data collection: the deltas
 * come from its last row, and Wp comes from its WyX unless Wp is flagged manual. A change to the
 * collection leads to RaiseExperimentChanged, which refreshes results, raises ShrinkExpChanged for
 * listeners such as the plot, and marks the experiment modified. CanModify is switched off around
 * every load, so rebuilding the collection is not recorded as a user edit.
 */
using System;
using Sybedor.Experiments.Mechanical.Shrink;
using Geolog.Helpers.WeakEvents;
using Sybedor.Experiments;
using System.Linq;
namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shrink
{
	public sealed class ShrinkExperimentViewModel : BaseExperimentProps<ShrinkExperiment>
	{
		public ShrinkExperimentViewModel(Func<ShrinkExperiment> getFunc, Action<ShrinkExperiment> setFunc,
			Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc)
			: base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
		{
			// Created before ShrinkWp because it is Wp's manual-state source; the other three
			// props use this view model's own manual state.
			_isWpManualValue = new WpIsManualValue(this);
			ShrinkWp = new ExpResVmProp<ShrinkExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().Wp,
				_isWpManualValue);
			((IExpBaseResVmProps)ShrinkWp).ResultChanged += OnWpResultChanged;
			ShrinkDd = new ExpResVmProp<ShrinkExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().Dd, this);
			ShrinkDh = new ExpResVmProp<ShrinkExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().Dh, this);
			ShrinkDv = new ExpResVmProp<ShrinkExperiment>(getFunc, modifyExpVmFunc, () => GetFunc().Dv, this);
			// If loading raises ChangeColl, RaiseExperimentChanged sees CanModify false and skips
			// ModifyExperiment.
			CanModify = false;
			LoadExp();
			CanModify = true;
		}

		private readonly WpIsManualValue _isWpManualValue;
		ShrinkExperimentDataCollectionViewModel _collectionData;

		bool CanModify { get; set; }

		private void OnWpResultChanged()
		{
			if(WpManualInput) OnShrinkExpChanged();
		}

		public ShrinkExperimentDataCollectionViewModel CollectionData
		{
			get => _collectionData;
			set
			{
				_collectionData = value;
			}
		}
		
		public IExpBaseResVmProps ShrinkWp { get; private set; }
		public IExpBaseResVmProps ShrinkDd { get; private set; }
		public IExpBaseResVmProps ShrinkDh { get; private set; }
		public IExpBaseResVmProps ShrinkDv { get; private set; }

		public bool IsWpManualFlag
		{
			// A missing experiment reads as not manual.
			get => GetFunc()?.IsWpManualFlag == true;
			set
			{
				var exp = GetFunc();
				if (exp == null || exp.IsWpManualFlag == value)
					return;
				CopyObjStateBeforeEdit();
				exp.IsWpManualFlag = value;
				RaisePropertyChanged(() => IsWpManualFlag);
				RaisePropertyChanged(() => WpManualInput);
				_isWpManualValue.RaiseManualChanged();
				ModifyExperiment();
				// Turning the flag off restores the computed WyX into Wp and redraws listeners at
				// once.
				if (!value)
				{
					ShrinkWp.Result = CollectionData.ExperimentsCollection.WyX;
					ShrinkWp.UpdateBindings();
					OnShrinkExpChanged();
				}
			}
		}
		
		/// <summary>
		/// Read from the experiment separately from IsWpManualFlag; WpIsManualValue reads this
		/// value but writes the flag.
		/// </summary>
		public bool WpManualInput => GetFunc()?.WpManualInput == true;

		private readonly WeakEventImplAction<ShrinkExperimentViewModel> _shrinkExpChanged =
			new WeakEventImplAction<ShrinkExperimentViewModel>();
		public event Action<ShrinkExperimentViewModel> ShrinkExpChanged
		{
			add => _shrinkExpChanged.AddSubscriber(value);
			remove => _shrinkExpChanged.RemoveSubscriber(value);
		}
		private void OnShrinkExpChanged()
		{
			// Listeners are not notified while no collection exists; deletion notifies them itself.
			if (CollectionData == null)
				return;
			_shrinkExpChanged.Invoke(this);
		}

		/// <summary>
		/// Switching the whole experiment's manual mode refreshes the Wp flag binding.
		/// </summary>
		protected override void OnIsManualChanged() => RaisePropertyChanged(() => IsWpManualFlag);
		
		private void RaiseExperimentChanged()
		{
			// Results are refreshed before listeners are notified, so a redraw sees current
			// values.
			SetResults();
			OnShrinkExpChanged();
			if (CanModify) ModifyExperiment();
		}
		
		public override void UpdateBindings()
		{
			base.UpdateBindings();
			// Rebuilds the collection for the current experiment without marking it modified, then
			// refreshes results.
			CanModify = false;
			LoadExp();
			CanModify = true;
			SetResults();
		}
		
		void SetResults()
		{
			// Manual mode keeps all four stored results.
			if (IsManual)
				return;
			if (CollectionData == null) return;
			// The last data row holds the final deltas; for example, with three rows the third
			// row's DeltaDiameter becomes Dd.
			var res = CollectionData.CollectionVm.LastOrDefault();
			if (res != null)
			{
				ShrinkDd.Result = res.DeltaDiameter;
				ShrinkDh.Result = res.DeltaHeight;
				ShrinkDv.Result = res.DeltaVolume;
				if (!IsWpManualFlag)
					ShrinkWp.Result = CollectionData.ExperimentsCollection.WyX;
			}
			else
			{
				// With no rows, all four results are cleared, Wp included, whatever the Wp flag
				// says.
				ShrinkDd.Result = null;
				ShrinkDh.Result = null;
				ShrinkDv.Result = null;
				ShrinkWp.Result = null;
			}
		}

		protected override void OnDeleteExperiment()
		{
			CopyObjStateBeforeEdit();
			// Clearing the collection first makes SetResults and OnShrinkExpChanged return early,
			// so listeners are told only by the direct invoke below, and they see a null
			// collection.
			CollectionData = null;
			RaiseExperimentChanged();
			_shrinkExpChanged.Invoke(this);
			base.OnDeleteExperiment();
		}

		protected override void OnAddExperiment()
		{
			base.OnAddExperiment();
			// The base call creates the experiment, which InitializeExperiment seeds with one
			// empty data row; LoadExp then builds the collection over it.
			LoadExp();
		}

		protected override void InitializeExperiment(ShrinkExperiment experiment) =>
			experiment.ShrinkExperimentsData.Add(new ShrinkExperimentData());

		private void LoadExp()
		{
			ShrinkExperiment exp = GetFunc();
			if (exp == null)
				return;
			_collectionData = null;
			// A fresh collection view model replaces the old one for each load.
			_collectionData = new ShrinkExperimentDataCollectionViewModel(this);
			// The handler is attached before loading so changes during the load go through
			// RaiseExperimentChanged.
			_collectionData.ChangeColl += RaiseExperimentChanged;
			_collectionData.LoadExp(exp.ShrinkExperimentsData);
			// Raised by hand because the backing field is set directly, bypassing the property.
			RaisePropertyChanged(() => CollectionData);
		}

		/// <summary>
		/// Adapts Wp's manual state to the shared manual-value interface, so toggling it in the Wp
		/// prop writes IsWpManualFlag.
		/// </summary>
		private sealed class WpIsManualValue : IsManualValueExternal<ShrinkExperimentViewModel>
		{
			public WpIsManualValue(ShrinkExperimentViewModel parentVm) : base(parentVm)
			{
				// While Wp has no flag of its own, a change to the experiment's manual mode is
				// passed on as a Wp manual change.
				parentVm.IsManualChanged += () =>
				{
					if (!ParentVm.IsWpManualFlag)
						RaiseManualChanged();
				};
			}

			protected override bool IsManualValue
			{
				get => ParentVm.WpManualInput;
				set => ParentVm.IsWpManualFlag = value;
			}
		}
	}
}
