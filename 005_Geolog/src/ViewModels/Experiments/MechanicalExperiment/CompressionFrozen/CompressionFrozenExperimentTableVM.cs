using System;
using System.Collections;
using System.Collections.Specialized;
using Geolog.Helpers;
using Sybedor.Experiments.Mechanical.CompressionFrozen;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Geolog.Helpers.Messages;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.CompressionFrozen
{
	/// <summary>
	/// Таблица данных сжатия мёрзлого грунта
	/// </summary>
	public sealed class CompressionFrozenExperimentTableVM
	{
		#region SelectionData

		/// <summary>
		/// Выделенные элементы
		/// </summary>
		public SelectionTrackData<CompressionFrozenExperimentTableItemVM> SelectionData
		{
			get;
			private set;
		}

		#endregion SelectionData

		#region CompressionFrozenExperimentTable

		/// <summary>
		/// Родительский эксперимент породы
		/// </summary>
		public CompressionFrozenExperimentVM ParentExperiment
		{
			get;
			private set;
		}

		/// <summary>
		/// Коллекция породы. Хранение и доступ через неё. 
		/// </summary>
		public List<CompressionFrozenExperimentTableItem> CollectionModel
		{
			get;
			private set;
		}

		/// <summary>
		/// Ну и через неё тоже
		/// </summary>
		public ObservableCollection<CompressionFrozenExperimentTableItemVM> DataCollection
		{
			get;
			set;
		}

		/// <summary>
		/// Коллекция вью моделей из базовой коллекции
		/// </summary>
		public ExtendedListCollectionView<CompressionFrozenExperimentTableItemVM> CollectionView
		{
			get;
			private set;
		}

		public event EventHandler CompressionFrozenExperimentTableChanged;

		#endregion CompressionFrozenExperimentTable

		#region Constructor

		public CompressionFrozenExperimentTableVM(CompressionFrozenExperimentVM parentExperiment)
		{
			SelectionData = new SelectionTrackData<CompressionFrozenExperimentTableItemVM>();

			DataCollection = new ObservableCollection<CompressionFrozenExperimentTableItemVM>();
			DataCollection.CollectionChanged += OnTableChanged;
			CollectionView = new ExtendedListCollectionView<CompressionFrozenExperimentTableItemVM>(DataCollection);

			ParentExperiment = parentExperiment;
		}

		#endregion Constructor

		/// <summary>
		/// Вызывается при изменении содержимого таблицы
		/// </summary>
		private void OnTableChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
		{
			switch (notifyCollectionChangedEventArgs.Action)
			{
				case NotifyCollectionChangedAction.Add:
				{
					// Only the first of NewItems is handled; an Add carrying several rows leaves
					// the rest out of CollectionModel and without ParentTable.
					CompressionFrozenExperimentTableItemVM newItem = notifyCollectionChangedEventArgs.NewItems[0] as CompressionFrozenExperimentTableItemVM;
					if (newItem != null)
					{
						// CollectionModel stays null until the first add or RefreshTable, so it is
						// created here on demand.
						if (CollectionModel == null)
						{
							CollectionModel = new List<CompressionFrozenExperimentTableItem>();
						}

						// Skips the model item if it is already present, so rows inserted by
						// InsertRow, which adds to CollectionModel first, are not added twice.
						if (CollectionModel != null && !CollectionModel.Contains(newItem.Item))
						{
							CollectionModel.Add(newItem.Item);
						}

						newItem.ParentTable = this;
					}
				}
					break;
				case NotifyCollectionChangedAction.Remove:
					// Removes every old item, unlike Add, so deleting several selected rows keeps
					// the model list in step.
					foreach (CompressionFrozenExperimentTableItemVM removedItem in notifyCollectionChangedEventArgs.OldItems.OfType<CompressionFrozenExperimentTableItemVM>())
					{
						if (CollectionModel != null && CollectionModel.Contains(removedItem.Item))
						{
							CollectionModel.Remove(removedItem.Item);
						}
					}
					break;
			}

			// Runs for every action, including Reset from Clear, so listeners and row refresh fire
			// even when the model list is untouched.
			RaiseTableChanged();
		}

		public void RaiseTableChanged()
		{
			if (CompressionFrozenExperimentTableChanged != null)
				CompressionFrozenExperimentTableChanged(this, null);

			// Pending add or edit in the view is committed before rows are refreshed, as
			// UpdateTable walks the rows while the grid may still hold one open.
			if (CollectionView.IsAddingNew) CollectionView.CommitNew();
			if (CollectionView.IsEditingItem) CollectionView.CommitEdit();

			UpdateTable();
		}

		#region Methods

		/// <summary>
		/// Загрузка таблицы
		/// </summary>
		public void LoadCompressionFrozenExperimentTable(IEnumerable<CompressionFrozenExperimentTableItem> compressionFrozens)
		{
			foreach (CompressionFrozenExperimentTableItem compressionFrozen in compressionFrozens)
			{
				DataCollection.Add(new CompressionFrozenExperimentTableItemVM(compressionFrozen, this));
			}
		}

		/// <summary>
		/// Перезаполнение таблицы
		/// </summary>
		public void RewriteCompressionFrozenExperimentTable(IEnumerable<CompressionFrozenExperimentTableItem> freezings)
		{
			// CollectionModel may still be null here; it is cleared before DataCollection so the
			// Reset raised by Clear finds nothing left to remove.
			if (CollectionModel != null)
				CollectionModel.Clear();
			DataCollection.Clear();
			LoadCompressionFrozenExperimentTable(freezings);
		}

		/// <summary>
		/// Обновление внешнего вида таблицы (для подгрузки из сохранённого состояния)
		/// </summary>
		public void RefreshTable(List<CompressionFrozenExperimentTableItem> coll)
		{
			// The model list becomes the given list itself, so later adds and removes write
			// straight into the experiment's stored items.
			CollectionModel = coll;

			// Old rows drop their message registrations before being discarded, so they stop
			// reacting after the table is rebuilt.
			foreach (CompressionFrozenExperimentTableItemVM itemVm in DataCollection)
			{
				itemVm.UnregisterMessage();
			}

			DataCollection.Clear();
			foreach (CompressionFrozenExperimentTableItem item in coll)
			{
				// Each Add raises CollectionChanged, but Contains finds the item already in coll,
				// so the model is not duplicated.
				DataCollection.Add(CreateViewModel(item));
			}
		}

		/// <summary>
		/// Обновляет связки в строках таблицы
		/// </summary>
		public void UpdateTable()
		{
			foreach (CompressionFrozenExperimentTableItemVM item in DataCollection)
				item.UpdateTableItem();
		}

		/// <summary>
		/// Создаёт вью-модель из переданной модели
		/// </summary>
		/// <returns>Вью-модель строки таблицы</returns>
		private CompressionFrozenExperimentTableItemVM CreateViewModel(CompressionFrozenExperimentTableItem item)
		{
			return new CompressionFrozenExperimentTableItemVM(item, this);
		}

		#endregion Methods
	}
}
