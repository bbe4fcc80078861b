namespace Geolog.ViewModels.LabDevices.Cb
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Input;
    using GalaSoft.MvvmLight.CommandWpf;
    using Geolog.Helpers;
    using Geolog.ViewModels.Helpers;

    /// <summary>
    /// Коллекция ViewModel значений плотности пенетрометра
    /// </summary>
    public sealed class DepthConsistenceCollectionVM : ObservableCollection<DepthConsistenceVM>, IAddRemoveCommands
    {
        public DepthConsistenceCollectionVM() : base()
        {
            // Starts with an empty list so inserts work even before a model table is assigned.
            DepthConsistenceItems = new List<global::Cb.DepthConsistenceItem>();

            InsertItemCmd = new RelayCommand(
                () => AddItemToCollectionHelper.AddItemExecute<DepthConsistenceVM>(this, SelectionData), false);
            DeleteItemCmd = new RelayCommand(
                () => AddItemToCollectionHelper.DeleteItemExecute<DepthConsistenceVM>(this, SelectionData),
                () => AddItemToCollectionHelper.DeleteItemCanExecute<DepthConsistenceVM>(SelectionData), false);
            SelectionData = new SelectionTrackData<DepthConsistenceVM>(null);
        }

        /// <summary>
        /// Коллекция отслеживания выделенных элементов
        /// </summary>
        public SelectionTrackData<DepthConsistenceVM> SelectionData { get; private set; }

        protected override void InsertItem(int index, DepthConsistenceVM item)
        {
            // The model list is updated before the base insert, keeping it at the same index as
            // the wrapper row.
            item.ConsistenceChange += OnChangeColl;
            if (DepthConsistenceItems == null) DepthConsistenceItems = new List<global::Cb.DepthConsistenceItem>();
            DepthConsistenceItems.Insert(index, item.Item);
            base.InsertItem(index, item);
            OnChangeColl();
        }

        protected override void RemoveItem(int index)
        {
            var calc = base[index] as DepthConsistenceVM;
            if (calc != null) calc.ConsistenceChange -= OnChangeColl;

            // The model row is removed at the same index as the wrapper row so both lists stay
            // aligned.
            DepthConsistenceItems.RemoveAt(index);
            base.RemoveItem(index);
            OnChangeColl();
        }

        /// <summary>
        /// создает коллекцию ViewModel значений плотности
        /// </summary>
        public void LoadConsistenceCollection()
        {
            // Items is changed directly, bypassing InsertItem and RemoveItem, so loading neither
            // writes to the model list nor raises ChangeColl; a collection reset notification is
            // sent once loading ends.
            Items.Clear();
            // A null table leaves the collection empty.
            if (DepthConsistenceItems == null)
            {
                RaiseReset();
                return;
            }

            foreach (var depthConsistence in DepthConsistenceItems.Select(data => new DepthConsistenceVM(data)))
            {
                depthConsistence.ConsistenceChange += OnChangeColl;
                Items.Add(depthConsistence);
            }
            RaiseReset();
        }

        private void RaiseReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public List<global::Cb.DepthConsistenceItem> DepthConsistenceItems { get; set; }

        #region События

        /// <summary>
        /// Событие при изменении коллекции
        /// </summary>
        public event System.Action ChangeColl;

        /// <summary>
        /// Вызов события обновления значения
        /// </summary>
        private void OnChangeColl()
        {
            ChangeColl?.Invoke();
        }

        #endregion

        /// <summary>
        /// Команда на добавление записи
        /// </summary>
        public ICommand InsertItemCmd { get; private set; }

        /// <summary>
        /// Команда на удаление записи из таблицы
        /// </summary>
        public ICommand DeleteItemCmd { get; private set; }
    }

    /// <summary>
    /// View Model значений плотности пенетрометра
    /// </summary>
    public sealed class DepthConsistenceVM : BaseCode.BaseValidationVM
    {
        public DepthConsistenceVM(global::Cb.DepthConsistenceItem item)
        {
            Item = item;
        }

        /// <summary>
        /// Used for new table rows; the fresh item is added to the model list by the collection
        /// insert.
        /// </summary>
        public DepthConsistenceVM()
        {
            Item = new global::Cb.DepthConsistenceItem();
        }

        public global::Cb.DepthConsistenceItem Item { get; private set; }

        /// <summary>
        /// Создаем обертку глубины от графической таблицы
        /// </summary>
        public double Depth
        {
            get { return Item.Depth; }
            set
            {
                // No equality check, so every assignment raises change events.
                Item.Depth = value;
                RaisePropertyChanged(() => Depth);
                OnConsistenceChange();
            }
        }

        /// <summary>
        /// Создаем обертку плотности грунтов от графической таблицы
        /// </summary>
        public double Consistence
        {
            get { return Item.Consistence; }
            set
            {
                Item.Consistence = value;
                RaisePropertyChanged(() => Consistence);
                OnConsistenceChange();
            }
        }

        #region Event

        /// <summary>
        /// Создаем событие изменения плотности
        /// </summary>
        public event System.Action ConsistenceChange;

        /// <summary>
        /// Вызов события обновления значения
        /// </summary>
        private void OnConsistenceChange()
        {
            ConsistenceChange?.Invoke();
        }

        #endregion
    }
}
