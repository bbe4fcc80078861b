/*
 * Presents one shear test row (time, deformation, tangential load) over a ShearTest model, and
 * checks that each field has a value. Every notification goes through the sealed
 * RaisePropertyChanged override, which also calls the collection's Modify, so any cell edit marks
 * the measurement modified. Selecting a row deselects its siblings and copies its TangentPress
 * into the collection's T.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments.Mechanical.Shift;
using OxyPlot;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
	public sealed class ShearTestVM : BaseValidationVM
	{
		private bool _isSelected;
		private readonly ShearTest _model;
		private ShearTestCollectionVM _collectionVM;

		public sealed override void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> propertyExpression)
		{
			base.RaisePropertyChanged(propertyExpression);
			_collectionVM.Modify();
		}

		public ShearTestVM(ShearTest model, ShearTestCollectionVM collectionVM, bool isSelected)
		{
			_model = model;
			_collectionVM = collectionVM;
			_isSelected = isSelected;
			if (isSelected)
				_collectionVM.SetSelectedPoint(this, false);
		}

		/// <summary>
		/// Used for grid new rows: the model starts empty, and the row has no collection until
		/// SetCollectionVM is called.
		/// </summary>
		[UsedByDataGridNewRow]
		public ShearTestVM() : this(new ShearTest(), null, false)
		{
		}

		public void SetCollectionVM(ShearTestCollectionVM value)
		{
			_collectionVM = value;
		}

		#region Public Properties

		public ShearTest Model => _model;

		public bool IsSelected
		{
			get => _isSelected;
			set
			{
				if (_isSelected == value)
					return;

				// The flag is stored before the loop, so siblings set to false do not recurse back
				// into this branch. Setting false only clears this flag and leaves the
				// collection's selected point and T unchanged.
				_isSelected = value;

				if (value && _collectionVM != null)
				{
					foreach (var item in _collectionVM.Items.Where(item => item != this))
						item.IsSelected = false;
					_collectionVM.SetSelectedPoint(this);
					// T takes this row's load even when it is null. The T setter ignores a value
					// within 1e-07 of the current one.
					_collectionVM.T = TangentPress;
				}

				RaisePropertyChanged(() => IsSelected);
			}
		}

		public TimeSpan? Time
		{
			get => _model.Time;
			set
			{
				if (_model.Time == value)
					return;
				_model.Time = value;
				RaisePropertyChanged(() => Time);
			}
		}

		public double? Deformation
		{
			get => _model.Deformation;
			set
			{
				if (_model.Deformation == value)
					return;
				_model.Deformation = value;
				RaisePropertyChanged(() => Deformation);
			}
		}

		public double? TangentPress
		{
			get => _model.TangentPress;
			set
			{
				if (_model.TangentPress == value)
					return;
				_model.TangentPress = value;
				RaisePropertyChanged(() => TangentPress);
			}
		}

		/// <summary>
		/// Adds one rule per field, keyed by property name; each rule fails while its field is
		/// null.
		/// </summary>
		protected override List<BaseRule> CreateRules()
		{
			var result = base.CreateRules();

			result.Add(new DelegateRule(
				CommonHelpers.GetTypePropertyName<ShearTestVM>(vm => vm.Time),
				StringFieldIsEmptyRule.FormatMessage("Время"),
				() => Time != null));

			result.Add(new DelegateRule(
				CommonHelpers.GetTypePropertyName<ShearTestVM>(vm => vm.Deformation),
				StringFieldIsEmptyRule.FormatMessage("Деформация"),
				() => Deformation != null));

			result.Add(new DelegateRule(
				CommonHelpers.GetTypePropertyName<ShearTestVM>(vm => vm.TangentPress),
				StringFieldIsEmptyRule.FormatMessage("Касательная нагрузка"),
				() => TangentPress != null));

			return result;
		}

		/// <summary>
		/// Maps a row to a plot point with Deformation as X and TangentPress as Y, using NaN for a
		/// missing value. The cast throws InvalidCastException for any other object type.
		/// </summary>
		public static Func<object, DataPoint> MappingToPlot => item =>
		{
			var vm = (ShearTestVM)item;
			return new DataPoint(vm.Deformation ?? double.NaN, vm.TangentPress ?? double.NaN);
		};

		#endregion
	}
}
