/*
 * Keeps an observable list of row view models in step with a backing list of
 * DeformationCorrectionItem, matched index by index. Inserts and removes through this collection
 * update both lists, hook or unhook each row's change event and raise ChangeColl.
 * LoadDeformationCollection rebuilds the rows from the backing list. The insert and delete
 * commands go through AddItemToCollectionHelper, using the current selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;
using Geolog.ViewModels.Helpers;
using Sybedor.LabDevices.DeformationCorrection;

namespace Geolog.ViewModels.LabDevices.DeformationCorrection
{
	public sealed class DeformationCorrectionCollectionViewModel
		: ObservableCollection<DeformationCorrectionViewModel>, IAddRemoveCommands
	{
		public DeformationCorrectionCollectionViewModel()
		{
			DeformationCorrectionItems = new List<DeformationCorrectionItem>();
			InsertItemCmd = new RelayCommand(() => AddItemToCollectionHelper.AddItemExecute(this, SelectionData));
			DeleteItemCmd = new RelayCommand(() => AddItemToCollectionHelper.DeleteItemExecute(this, SelectionData),
				() => AddItemToCollectionHelper.DeleteItemCanExecute(SelectionData));
			// The command lambdas read SelectionData only when they run, so setting it after they
			// are created still gives them this tracker.
			SelectionData = new SelectionTrackData<DeformationCorrectionViewModel>(null);
		}

		public SelectionTrackData<DeformationCorrectionViewModel> SelectionData { get; }

		protected override void InsertItem(int index, DeformationCorrectionViewModel item)
		{
			item.DeformationChange += OnChangeColl;
			// The backing list is changed at the same index before base.InsertItem, so row i and
			// item i stay paired.
			DeformationCorrectionItems.Insert(index, item.DeformationItem);
			base.InsertItem(index, item);
			OnChangeColl();
		}

		protected override void RemoveItem(int index)
		{
			var item = this[index];
			if (item != null)
			{
				item.DeformationChange -= OnChangeColl;
			}
			// Removes at the row's own index so both lists stay aligned.
			DeformationCorrectionItems.RemoveAt(index);
			base.RemoveItem(index);
			OnChangeColl();
		}

		public void LoadDeformationCollection()
		{
			Items.Clear();
			if (DeformationCorrectionItems == null)
			{
				return;
			}
			// Rows are added to Items directly, not through InsertItem, so the backing list is not
			// inserted into a second time and ChangeColl is not raised while loading.
			foreach (var correctionItem in DeformationCorrectionItems.Select(
				data => new DeformationCorrectionViewModel(data)))
			{
				correctionItem.DeformationChange += OnChangeColl;
				Items.Add(correctionItem);
			}
		}

		/// <summary>
		/// This is a reference to the list it is given, so when it is set to a model's own list,
		/// row edits, inserts and removes change that model list itself.
		/// </summary>
		public List<DeformationCorrectionItem> DeformationCorrectionItems { get; set; }

		public event Action ChangeColl;

		private void OnChangeColl() => ChangeColl?.Invoke();

		public ICommand InsertItemCmd { get; }

		public ICommand DeleteItemCmd { get; }
	}
}
