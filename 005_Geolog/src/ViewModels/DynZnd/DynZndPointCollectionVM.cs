/*
 * Holds the view models of all DynZnd points on top of BaseCollectionVM. It forwards Ige
 * classification changes from the project's Ige collection to every point, subscribing in the
 * constructor and unsubscribing in CleanUp. Adding or deleting points raises
 * SandsCalcDendenciesChanged. It also filters the view by a selected Ige or hole, copies
 * coordinates from linked holes into selected points, and lists the points linked to a hole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Iges;
using CommonModel;
using GalaSoft.MvvmLight.Command;
using Sybedor.DynZnd;

namespace Geolog.ViewModels.DynZnd {
	public sealed class DynZndPointCollectionVM : BaseCollectionVM<DynZndPoint, DynZndPointVM, DynZndPointCollection> {
		#region object event
		/// <summary>
		/// Backs the SandsCalcDendenciesChanged event; subscribers are added and removed through
		/// its accessors.
		/// </summary>
		private readonly WeakEventImplAction _sandsCalcDendenciesChanged;
		#endregion

		private INamedObject _filterSelectedItem;

		/// <summary>
		/// Read through the static locator on each access rather than stored, so it reflects the
		/// project data current at that moment.
		/// </summary>
		private static IgeCollectionVM IgeCollectionVM {
			get { return Locator.VMLocator.ModelStatic.ProjectData.IgeCollectionVM; }
		}


		public DynZndPointCollectionVM(DynZndPointCollection coll) : base(coll) {
			_sandsCalcDendenciesChanged = new WeakEventImplAction();

			IgeCollectionVM.OnClassificationChanged += OnIgeClassificationChanged;
			CopyCoordinatesFromLinkHoleCmd = new RelayCommand(CopyCoordinatesFromLinkHole);
		}

		private void OnIgeClassificationChanged(IgeVM ige) {
			foreach (DynZndPointVM dynZndVm in ViewModelCollection) {
				dynZndVm.OnIgeClassificationChanged(ige);
			}
		}

		public void RaiseCalcsDependenciesChanged() {
			_sandsCalcDendenciesChanged.Invoke();
		}

		public event Action SandsCalcDendenciesChanged {
			add { _sandsCalcDendenciesChanged.AddSubscriber(value); }
			remove { _sandsCalcDendenciesChanged.RemoveSubscriber(value); }
		}

		protected override string GetTabCaption() {
			return "Динамическое зондирование";
		}

		protected override DynZndPointVM CreateViewModel(DynZndPoint dataItem) {
			return new DynZndPointVM(dataItem, this);
		}

		protected override void OnItemsDeleted(DynZndPointVM[] items) {
			base.OnItemsDeleted(items);
			RaiseCalcsDependenciesChanged();
		}

		public override void OnObjectsAdded(IReadOnlyCollection<IItemViewModel> addedVMs) {
			base.OnObjectsAdded(addedVMs);
			RaiseCalcsDependenciesChanged();
		}

		public INamedObject FilterSelectedItem {
			get { return _filterSelectedItem; }
			set {
				_filterSelectedItem = value;
				// The filter is reassigned on every change so the view applies the new selection.
				CollectionViewer.Filter = HoleIgeFilterPredicate;
				RaisePropertyChanged(() => FilterSelectedItem);
			}
		}

		/// <summary>
		/// A selected Ige keeps points with any layer bound to that Ige, and a selected hole keeps
		/// points linked to that hole. A null or other selection passes every item, as does any
		/// item that is not a point.
		/// </summary>
		private bool HoleIgeFilterPredicate(object o) {
			var dynZnd = o as DynZndPointVM;
			if (dynZnd != null) {
				var selectedIgeVm = _filterSelectedItem as IgeVM;
				if (selectedIgeVm != null) {
					return dynZnd.GeoLayers.LayersCollection
						.Any(layer => layer.BoundIge != null && layer.BoundIge.Guid == selectedIgeVm.Guid);
				}

				var holeVm = _filterSelectedItem as HoleVM;
				if (holeVm != null) {
					return dynZnd.GeoHoleVM != null && dynZnd.GeoHoleVM.Guid == holeVm.Guid;
				}
			}

			return true;
		}

		public override void CleanUp() {
			IgeCollectionVM.OnClassificationChanged -= OnIgeClassificationChanged;
		}

		#region Commands

		public ICommand CopyCoordinatesFromLinkHoleCmd { get; private set; }

		private void CopyCoordinatesFromLinkHole() {
			// Only selected points with a linked hole are changed; X, Y and Z are copied together.
			foreach (DynZndPointVM item in SelectionData.Selected) {
				HoleVM holeVm = item.GeoHoleVM;
				if (holeVm != null) {
                    item.CoordinateX = holeVm.CoordinateX;
                    item.CoordinateY = holeVm.CoordinateY;
                    item.CoordinateZ = holeVm.CoordinateZ;
				}
			}
		}

		#endregion

		public IEnumerable<Guid> HoleLinkObjects(Guid holeGuid) {
			// Deferred query: it runs when enumerated, against the collection as it is at that
			// time.
			return ViewModelCollection.Select(item => item)
				.Where(item => item.GeoHoleVM != null && item.GeoHoleVM.Guid == holeGuid)
				.Select(item => item.Guid);
		}
	}
}
