/*
 * Exposes the project's holes as a filterable list of view models. The grid shows only holes
 * without an ImagineType, and once an IGE is selected only holes that have a layer bound to that
 * IGE. Deleting holes also removes their soil and water probes, and restoring holes brings those
 * probes back. Every delete or restore is broadcast as a message. Batch deletes run inside an IGE
 * statistics transaction. Changes to hole statistics are passed on to subscribers of
 * HoleStatDataChanged.
 */
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Holes;
using System;
using System.Collections.Generic;
using System.Linq;
using Geolog.Helpers.WeakEvents;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Holes
{
	public sealed class HoleCollectionVM : BaseCollectionVM<Hole, HoleVM, HoleCollection>
	{
		/// <summary>
		/// Holds the IGE statistics transaction that PreviewDeleteItems opens for a batch delete.
		/// OnItemsDeleted disposes it and resets it to null.
		/// </summary>
		private IDisposable _updTransaction;

		/// <summary>
		/// Backing store for the HoleStatDataChanged accessors; HoleStatisticsChanged invokes it.
		/// </summary>
		private readonly WeakEventImplAction<HoleVM> _holeStatisticsChanged = new WeakEventImplAction<HoleVM>();

		public HoleCollectionVM(HoleCollection coll) : base(coll)
		{
			this.CollectionViewer.AutoFilter = true;
			// With AutoFilter on, every item the viewer shows goes through FilterHoles.
			this.CollectionViewer.Filter = FilterHoles;
			this.ViewModelCollection.CollectionChanged += OnCollectionChanged;
		}

		private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Both partition properties build a new list on each read, so raising them after any
			// add or remove makes bindings fetch fresh results.
			this.RaisePropertyChanged(() => NotImagineItems);
			this.RaisePropertyChanged(() => ImagineItems);
		}

		#region Properties
		
		/// <summary>
		/// A hole with a null ImagineType goes here and one with a value goes to ImagineItems. The
		/// two lists never overlap, and together they cover ViewModelCollection.
		/// </summary>
		public IEnumerable<HoleVM> NotImagineItems => this.ViewModelCollection.Where(v => !v.ImagineType.HasValue).ToList();
		public IEnumerable<HoleVM> ImagineItems => this.ViewModelCollection.Where(v => v.ImagineType.HasValue).ToList();

		#endregion Properties

		public void HoleStatisticsChanged(HoleVM holeVm)
		{
			// Hands holeVm to every handler added through HoleStatDataChanged.
			_holeStatisticsChanged.Invoke(holeVm);
		}

		/// <summary>
		/// Uses custom accessors, so handlers live in _holeStatisticsChanged rather than in a
		/// delegate field.
		/// </summary>
		public event Action<HoleVM> HoleStatDataChanged
		{
			add => _holeStatisticsChanged.AddSubscriber(value);
			remove => _holeStatisticsChanged.RemoveSubscriber(value);
		}

		protected override string GetTabCaption()
		{
			return "Скважины";
		}

		protected override void OnPreviewAddNew(HoleVM item)
		{
			base.OnPreviewAddNew(item);
			// Runs after the base preview, so a new hole's Date is always today.
			item.Date = DateTime.Today;
		}

		protected override HoleVM CreateViewModel(Hole dataItem)
		{
			// Passes this collection to the new hole view model as its parent.
			return new HoleVM(dataItem, this);
		}

		protected override void PreviewDeleteItem(HoleVM vm)
		{
			base.PreviewDeleteItem(vm);
			// Before one hole is deleted, removes the soil and water probes whose parent is this
			// hole's Guid.
			var vmContainer = VMLocator.ModelStatic.ProjectData;
			vmContainer.SoilProbeCollectionVM.RemoveProbesWithParentHole(vm.Guid);
			vmContainer.WaterProbeCollectionVM.RemoveProbesWithParentHole(vm.Guid);
		}

		protected override void PreviewDeleteItems(HoleVM[] items)
		{
			base.PreviewDeleteItems(items);
			// Opens the transaction before the batch delete; it stays open in _updTransaction
			// until OnItemsDeleted.
			_updTransaction = DataUpdateManager.Instance.IgePropsManager.BeginIgeStatisticsTransaction();
		}

		protected override void RestoreDependencies(IEnumerable<Guid> parentGuids)
		{
			// Collects the deleted probes for all parents first, then restores each probe
			// collection in a single call. For example, two holes with 3 deleted soil probes each
			// give one RestoreItems call with 6 guids.
			var delSoilProbes = new List<Guid>();
			var delWaterProbes = new List<Guid>();
			var vmContainer = VMLocator.ModelStatic.ProjectData;
			foreach (var parentGuid in parentGuids)
			{
				delSoilProbes.AddRange(vmContainer.SoilProbeCollectionVM.DeletedItemsByParent(parentGuid));
				delWaterProbes.AddRange(vmContainer.WaterProbeCollectionVM.DeletedItemsByParent(parentGuid));
			}
			vmContainer.SoilProbeCollectionVM.RestoreItems(delSoilProbes);
			vmContainer.WaterProbeCollectionVM.RestoreItems(delWaterProbes);
		}

		protected override void OnItemsDeleted(HoleVM[] items)
		{
			base.OnItemsDeleted(items);
			// The null check makes a second call, or a call with no transaction open, do nothing.
			// Resetting to null keeps the transaction from being disposed twice.
			if (this._updTransaction != null)
			{
				this._updTransaction.Dispose();
				this._updTransaction = null;
			}
		}

		protected override void OnItemDeleted(HoleVM itemVM, bool cycleDelete)
		{
			var message = new HoleRemovedMessage(itemVM.Guid);
			// Broadcasts the removed hole's Guid through the MVVM Light default messenger.
			Messenger.Default.Send(message);
		}

		protected override void OnItemsRestored(IEnumerable<HoleVM> items)
		{
			// Sends one HoleRestoreMessage for each restored hole.
			foreach (var holeVm in items)
			{
				var message = new HoleRestoreMessage(holeVm.Guid);
				Messenger.Default.Send(message);
			}
		}

		//Реализация фильтра

		private Iges.IgeVM _selectedIgeVm;

		public IgeVM SelectedIgeVm
		{
			get => _selectedIgeVm;
			set
			{
				_selectedIgeVm = value;
				// Refreshes the viewer so FilterHoles runs again against the new IGE. This happens
				// on every set, even when the value is the same.
				CollectionViewer.Refresh();
			}
		}

		public string SelectedIgeVmName => SelectedIgeVm?.Name;

		/// <summary>
		/// Rejects anything that is not a HoleVM and any hole with an ImagineType. With no IGE
		/// selected, all other holes pass. Otherwise a hole passes only if one of its layers has a
		/// BoundIge with the selected Guid. For example, a hole whose layers are bound to IGEs A
		/// and B shows when A is selected and not when C is selected.
		/// </summary>
		private bool FilterHoles(object o)
		{
			var holeVm = o as HoleVM;
			if(holeVm == null)
				return false;
			if(holeVm.ImagineType.HasValue)
				return false;
			if (SelectedIgeVm == null) return true;
			return holeVm.GeoLayers.LayersCollection.Any(layer => layer.BoundIge != null && layer.BoundIge.Guid == SelectedIgeVm.Guid);
		}
	}
}
