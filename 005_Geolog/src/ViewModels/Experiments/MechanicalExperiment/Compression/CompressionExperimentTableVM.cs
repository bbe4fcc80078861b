/*
 * Holds the grid rows of one compression experiment. DataCollection holds the row view models,
 * CollectionView wraps it for the grid, and CollectionModel is the list of plain items kept in
 * step with added and removed rows. Every collection change and every row edit ends in
 * RaiseTableChanged, which fires CompressionExperimentTableChanged, commits a pending add or edit
 * in the view, and refreshes each row's notifications. LoadCompressionExperimentTable appends
 * rows, RewriteCompressionExperimentTable clears and reloads them, and RefreshTable adopts a given
 * list as CollectionModel and rebuilds the rows from it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Geolog.Helpers;
using Sybedor.Experiments.Mechanical.Compression;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Compression
{
	public sealed class CompressionExperimentTableVM
	{
		public CompressionExperimentTableVM(CompressionExperimentVM parentExperiment)
		{
			SelectionData = new SelectionTrackData<CompressionExperimentTableItemVM>(null);
			DataCollection = new ObservableCollection<CompressionExperimentTableItemVM>();
			DataCollection.CollectionChanged += OnTableChanged;
			CollectionView = new ExtendedListCollectionView<CompressionExperimentTableItemVM>(DataCollection);
			ParentExperiment = parentExperiment;
		}

		/// <summary>
		/// On Add, only NewItems[0] is handled, and CollectionModel is created on first use. Reset,
		/// which DataCollection.Clear raises, is not handled, so clearing rows leaves
		/// CollectionModel untouched.
		/// </summary>
		private void OnTableChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
		{
			switch (notifyCollectionChangedEventArgs.Action)
			{
				case NotifyCollectionChangedAction.Add:
					var item = notifyCollectionChangedEventArgs.NewItems[0] as CompressionExperimentTableItemVM;
					if (item != null)
					{
						if (CollectionModel == null)
						{
							CollectionModel = new List<CompressionExperimentTableItem>();
						}

						// The Contains check avoids duplicates when RefreshTable re-adds items
						// from the list it has just assigned as CollectionModel.
						if (CollectionModel != null && !CollectionModel.Contains(item.Item))
						{
							CollectionModel.Add(item.Item);
						}

						// Rows added through the grid come from the parameterless constructor and
						// get their parent and experiment only here.
						item.ParentTable = this;
						item.Item.Experiment = ParentExperiment.DataObject;
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					// Items are removed from CollectionModel by reference, one for each removed
					// row.
					foreach (var oldItem in notifyCollectionChangedEventArgs.OldItems.OfType<CompressionExperimentTableItemVM>())
					{
						if (CollectionModel != null && CollectionModel.Contains(oldItem.Item))
						{
							CollectionModel.Remove(oldItem.Item);
						}
					}

					break;
			}

			// Raised for every action, Reset included, so the plot and dependent values follow
			// even a full clear.
			RaiseTableChanged();
		}

		public SelectionTrackData<CompressionExperimentTableItemVM> SelectionData { get; private set; }

		public event EventHandler CompressionExperimentTableChanged;

		public CompressionExperimentVM ParentExperiment { get; private set; }

		public List<CompressionExperimentTableItem> CollectionModel { get; private set; }

		public ObservableCollection<CompressionExperimentTableItemVM> DataCollection { get; set; }

		public ExtendedListCollectionView<CompressionExperimentTableItemVM> CollectionView { get; private set; }

		public void RaiseTableChanged()
		{
			if (CompressionExperimentTableChanged != null)
			{
				CompressionExperimentTableChanged(this, null);
			}

			// Commits any row the view is still adding or editing, so the grid's pending state
			// does not linger after a change.
			if (CollectionView.IsAddingNew)
			{
				CollectionView.CommitNew();
			}

			if (CollectionView.IsEditingItem)
			{
				CollectionView.CommitEdit();
			}

			UpdateTable();
		}

		public void LoadCompressionExperimentTable(IEnumerable<CompressionExperimentTableItem> compressions)
		{
			foreach (var item in compressions)
			{
				DataCollection.Add(new CompressionExperimentTableItemVM(item, this));
			}
		}

		/// <summary>
		/// Clears CollectionModel explicitly, because DataCollection.Clear raises Reset, which the
		/// handler ignores.
		/// </summary>
		public void RewriteCompressionExperimentTable(IEnumerable<CompressionExperimentTableItem> compressions)
		{
			// CollectionModel is still null when no row has ever been added.
			if (CollectionModel != null)
			{
				CollectionModel.Clear();
			}

			DataCollection.Clear();
			LoadCompressionExperimentTable(compressions);
		}

		public void RefreshTable(List<CompressionExperimentTableItem> coll)
		{
			// Assigned before the rows are cleared and re-added, so the Add handler finds each
			// item already present and the given list is neither emptied nor duplicated.
			CollectionModel = coll;
			foreach (var item in DataCollection)
			{
				// Removes each old row's Messenger registrations before the row is dropped.
				item.UnregisterMessage();
			}

			DataCollection.Clear();
			foreach (var item in coll)
			{
				DataCollection.Add(CreateViewModel(item));
			}
		}

		public void UpdateTable()
		{
			foreach (var viewModel in DataCollection)
			{
				viewModel.UpdateTableItem();
			}
		}

		private CompressionExperimentTableItemVM CreateViewModel(CompressionExperimentTableItem item)
		{
			return new CompressionExperimentTableItemVM(item, this);
		}
	}
}
