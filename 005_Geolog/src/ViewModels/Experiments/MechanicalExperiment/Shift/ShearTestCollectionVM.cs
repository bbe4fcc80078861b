/*
 * Wraps one list of shear test rows for editing, sorted through ItemsView, and tracks one selected
 * row whose tangential load is mirrored in T. Row edits, row removals and T changes all end in the
 * owning ShearMeasureEditVM's Modify, which refreshes its CanSave.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using Common.Comparers;
using Common.Extensions;
using Common.Utils;
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight.Command;
using Sybedor.Experiments.Mechanical.Shift;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
	public class ShearTestCollectionVM : UpdateBindingsVM
	{
		private readonly ShearMeasureEditVM _shearMeasureEditVM;
		private double? _t;
		private ShearTestVM _selectedPoint;

		/// <summary>
		/// Relies on the new row already being last in Items. A row made by the parameterless
		/// ShearTestVM constructor has no collection until this runs.
		/// </summary>
		private void InitializingNewItem()
		{
			var item = Items.Last();
			item.SetCollectionVM(this);
		}

		private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e == null)
				return;

			if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				// Removing the selected row clears the selection without raising SelectedPoint and
				// resets T. The Modify call below then raises SelectedPoint and Items together.
				if (_selectedPoint != null && e.OldItems != null && e.OldItems.Contains(_selectedPoint))
				{
					SetSelectedPoint(null, false);
					T = null;
				}
				Modify();
			}
		}

		/// <summary>
		/// Orders ItemsView by Time, then Deformation, then TangentPress. Nullable.Compare puts
		/// null before any value, so rows with an empty Time sort first.
		/// </summary>
		private static int Compare(ShearTestVM lhs, ShearTestVM rhs)
		{
			var result = Nullable.Compare(lhs.Time, rhs.Time);
			if (result == 0)
				result = Nullable.Compare(lhs.Deformation, rhs.Deformation);
			if (result == 0)
				result = Nullable.Compare(lhs.TangentPress, rhs.TangentPress);
			return result;
		}

		public ShearTestCollectionVM(IReadOnlyCollection<ShearTest> collection, double? t, ShearMeasureEditVM shearMeasureEditVM)
		{
			// Preselects the first stored test whose TangentPress matches t under
			// ShearMeasure.EqualsP. The reference comparison below marks only that one row.
			var max = collection.FirstOrDefault(item => ShearMeasure.EqualsP(item.TangentPress, t));
			// Each row wraps the result of Clone() rather than the passed item. The row
			// constructor calls SetSelectedPoint without notification, so it can run before _t and
			// _shearMeasureEditVM are assigned.
			Items = new ObservableCollection<ShearTestVM>(collection.Select(item => new ShearTestVM((ShearTest)item.Clone(), this, max == item)));
			Items.CollectionChanged += OnCollectionChanged;
			ItemsView = (ListCollectionView)CollectionViewSource.GetDefaultView(Items);
			ItemsView.CustomSort = new ComparisonWrapper<ShearTestVM>(Compare);

			_t = t;
			_shearMeasureEditVM = shearMeasureEditVM;
			InitializingNewItemCmd = new RelayCommand(InitializingNewItem, false);
		}

		#region Public Properties

		public ICommand InitializingNewItemCmd { get; private set; }

		public ListCollectionView ItemsView { get; private set; }

		public ObservableCollection<ShearTestVM> Items { get; private set; }

		/// <summary>
		/// Yields the selected row alone, or an empty sequence when no row is selected.
		/// </summary>
		public IEnumerable<ShearTestVM> SelectedPoint
		{
			get
			{
				if (_selectedPoint != null)
					yield return _selectedPoint;
			}
		}

		public double? T
		{
			get => _t;
			set
			{
				if (MathUtils.Equals(_t, value, 1e-07))
					return;
				_t = value;
				RaisePropertyChanged(() => T);
				_shearMeasureEditVM.Modify();
			}
		}

		public bool IsValid => Items.All(item => item.IsValid);

		#endregion

		#region Public Methods

		public void SetSelectedPoint(ShearTestVM selectedPoint, bool updateProperty = true)
		{
			if (_selectedPoint == selectedPoint)
				return;
			_selectedPoint = selectedPoint;

			if (updateProperty)
				RaisePropertyChanged(() => SelectedPoint);
		}

		public void Modify()
		{
			RaisePropertyChanged(() => Items);
			RaisePropertyChanged(() => SelectedPoint);

			_shearMeasureEditVM.Modify();
		}

		public void SelectMaxItem()
		{
			var maxItem = Items.Any() ? Items.MaxBy(item => item.TangentPress) : null;
			if (maxItem != null)
				maxItem.IsSelected = true;
		}

		#endregion
	}
}
