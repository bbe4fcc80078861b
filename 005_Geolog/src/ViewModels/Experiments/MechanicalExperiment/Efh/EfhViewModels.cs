/*
 * View models for an Efh experiment and its parallels. EfhExperimentVM reads the experiment
 * through its getter delegate and writes T, Load, Diameter and Height straight into it. The
 * parallel collection wraps each EfhParallel in an EfhParallelVM. An edit to Hf or Df of one
 * parallel asks the parent EfhExperimentVM to recompute Result from all parallels, unless the
 * result is manual. The constructor builds and subscribes the collection before filling it and
 * computing the first result.
 */
using System;
namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Efh
{
	using global::Common.Data;
	using Helpers;
	using global::Common.Utils;
	using Sybedor.Experiments;
	using Sybedor.Experiments.Mechanical.Efh;
	using System.Linq;
	using Geolog.ViewModels.Experiments.BaseParallel;

	public sealed class EfhExperimentVM : SimpleSoilExperimentWithParallelProps<EfhParallel, EfhParallelVM, EfhExperiment>
	{
		public EfhExperimentVM(Func<EfhExperiment> getFunc, Action<EfhExperiment> setFunc, Action<Guid, Type> restoreExpFunc,
			Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged)
			: base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged) {
			ParallelCollection = new EfhParallelsCollectionVM(this);
			ParallelCollection.ParallelChanged += OnParallelChanged;
			var exp = GetFunc();
			// With no experiment, no parallels are loaded and Result keeps its base value.
			if (exp != null)
			{
				ParallelCollection.RefreshParallel(exp.ParallelCollection);
				RecalcResult();
			}
		}
		
		public double? T
		{
			get => GetFunc()?.T;
			set
			{
				var exp = GetFunc();
				// Null experiments and unchanged values return early, so no-op edits copy no state
				// and report no modification.
				if (exp == null || MathUtils.Equals(exp.T, value))
					return;
				// The copy is taken before the assignment, so it holds the pre-edit value.
				CopyObjStateBeforeEdit();
				exp.T = value;
				RaisePropertyChanged(() => T);
				ModifyExperiment();
			}
		}
		
		public double? Load
		{
			get => GetFunc()?.Load;
			set
			{
				var exp = GetFunc();
				if (exp == null || MathUtils.Equals(exp.Load, value))
					return;
				CopyObjStateBeforeEdit();
				exp.Load = value;
				RaisePropertyChanged(() => Load);
				ModifyExperiment();
			}
		}
		
		public double? Diameter
		{
			get => GetFunc()?.Diameter;
			set
			{
				var exp = GetFunc();
				if (exp == null || MathUtils.Equals(exp.Diameter, value))
					return;
				CopyObjStateBeforeEdit();
				exp.Diameter = value;
				RaisePropertyChanged(() => Diameter);
				ModifyExperiment();
			}
		}
		
		public double? Height
		{
			get => GetFunc()?.Height;
			set
			{
				var exp = GetFunc();
				if (exp == null || MathUtils.Equals(exp.Height, value))
					return;
				CopyObjStateBeforeEdit();
				exp.Height = value;
				RaisePropertyChanged(() => Height);
				ModifyExperiment();
			}
		}

		/// <summary>
		/// The base class's result refresh goes through the same averaging as parallel edits.
		/// </summary>
		protected override void UpdateResult() => RecalcResult();

		public void RecalcResult()
		{
			// A manually entered result is never overwritten by the computed average.
			if (IsManual)
				return;
			var exp = GetFunc();
			if (exp != null)
				Result = ParallelsHelper.Average(exp.ParallelCollection);
		}
	}

	public sealed class EfhParallelsCollectionVM : BaseParallelCollectionViewModel<EfhParallel, EfhParallelVM>
	{
		public EfhParallelsCollectionVM(IExpBaseResVmProps parent) : base(parent) { }

		/// <summary>
		/// Factory hook through which the base collection wraps each EfhParallel, handing it this
		/// collection as its parent.
		/// </summary>
		protected override EfhParallelVM
			CreateViewModel(EfhParallel parallel) => new EfhParallelVM(parallel, this);
	}

	public sealed class EfhParallelVM : BaseParallelViewModel<EfhParallel, EfhParallelsCollectionVM>
	{
		public EfhParallelVM(EfhParallel parallel, EfhParallelsCollectionVM collectionVm) : base(parallel, collectionVm)
		{
		}

		public double? Hf
		{
			get => ItemParallel.Hf;
			set
			{
				if (MathUtils.Equals(ItemParallel.Hf, value))
					return;
				// State is copied on the owning experiment view model, before the parallel
				// changes, so the edit is captured at experiment level.
				ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
				ItemParallel.Hf = value;
				// The average is recomputed before Result is raised, so bindings read the updated
				// value.
				UpdateGeneralResult();
				// ReSharper disable ExplicitCallerInfoArgument
				RaisePropertyChanged(() => Hf);
				RaisePropertyChanged(() => Result);
				// ReSharper restore ExplicitCallerInfoArgument
			}
		}

		public double? Df
		{
			get => ItemParallel.Df;
			set
			{
				if (MathUtils.Equals(ItemParallel.Df, value))
					return;
				ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
				ItemParallel.Df = value;
				UpdateGeneralResult();
				// ReSharper disable ExplicitCallerInfoArgument
				RaisePropertyChanged(() => Df);
				RaisePropertyChanged(() => Result);
				// ReSharper restore ExplicitCallerInfoArgument
			}
		}

		public override void UpdateGeneralResult()
		{
			// A parallel not attached to a collection only stores its value.
			if (ParentCollectionVm == null)
				return;
			ParentCollectionVm.RaiseItemsChanged();
			// Only an EfhExperimentVM parent recomputes the average; any other parent gets just
			// the items-changed notice.
			if (ParentCollectionVm.ParentViewModel is EfhExperimentVM efh)
				efh.RecalcResult();
		}
	}
}
