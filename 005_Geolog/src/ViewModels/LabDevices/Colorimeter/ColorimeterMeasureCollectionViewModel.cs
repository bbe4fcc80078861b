/*
 * Observable collection of measure view models kept in step with a model list of measures. Inserts
 * and removals made through the collection are mirrored into DataList at the same index. Item
 * edits and removals call the callback given at construction. RefreshCollection rebinds to another
 * model list; DataList is null while it rebuilds, so clearing and refilling leave both model lists
 * untouched. The insert and delete commands go through a shared helper that uses the selection
 * tracker.
 */
namespace Geolog.ViewModels.LabDevices.Colorimeter
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using GalaSoft.MvvmLight.CommandWpf;
    using Geolog.Helpers;
    using Geolog.ViewModels.Helpers;
    using Sybedor.LabDevices.Colorimeter;

    /// <summary>
    /// Коллекция данных ViewModel показаний измерений колориметра
    /// </summary>
    public sealed class ColorimeterMeasureCollectionViewModel : ObservableCollection<ColorimeterMeasureVM>, IAddRemoveCommands
    {
        /// <summary>
        /// Owner's notification, invoked for item edits and removals; it may be null.
        /// </summary>
        private readonly Action _measuresChanged;

        public ColorimeterMeasureCollectionViewModel(List<BaseColorimeterTare.Measure> measuresList, Action measuresChanged)
            : base()
        {
            _measuresChanged = measuresChanged;

            // Runs before the commands and SelectionData are created, so it relies only on
            // _measuresChanged and DataList.
            RefreshCollection(measuresList);

            InsertItemCmd = new RelayCommand(() => AddItemToCollectionHelper.AddItemExecute<ColorimeterMeasureVM>(this, SelectionData), false);
            DeleteItemCmd = new RelayCommand(() => AddItemToCollectionHelper.DeleteItemExecute<ColorimeterMeasureVM>(this, SelectionData),
                () => AddItemToCollectionHelper.DeleteItemCanExecute<ColorimeterMeasureVM>(SelectionData), false);

            SelectionData = new SelectionTrackData<ColorimeterMeasureVM>(null);
        }

        /// <summary>
        /// Model Данных
        /// </summary>
        public List<BaseColorimeterTare.Measure> DataList { get; private set; }

        /// <summary>
        /// Коллекция отслеживания выделенных элементов
        /// </summary>
        public SelectionTrackData<ColorimeterMeasureVM> SelectionData { get; private set; }

        /// <summary>
        /// Команда на добавление записи
        /// </summary>
        public ICommand InsertItemCmd { get; private set; }

        /// <summary>
        /// Команда на удаление записи из таблицы
        /// </summary>
        public ICommand DeleteItemCmd { get; private set; }

        #region Public Methods

        /// <summary>
        /// обновление коллекции. Выполнение после смены Data
        /// </summary>
        /// <param name="measuresList"></param>
        public void RefreshCollection(List<BaseColorimeterTare.Measure> measuresList)
        {
            // With DataList null, RemoveItem and InsertItem skip mirroring. For example, a new
            // list of 3 measures refilled with DataList already set would have each measure
            // inserted again, leaving 6; clearing would also empty the old model's list.
            DataList = null;
            // The count is captured once, and removing index 0 that many times empties the
            // collection.
            for (int i = 0, count = Count; i < count; i++)
            {
                RemoveAt(0);
            }

            // A null list throws here.
            foreach (var m in measuresList)
            {
                Add(new ColorimeterMeasureVM(m));
            }

            // Assigned only after filling, so later grid edits are mirrored into this list.
            DataList = measuresList;
        }

        protected override void InsertItem(int index, ColorimeterMeasureVM item)
        {
            base.InsertItem(index, item);

            // Subscribed even while DataList is null, so rows loaded during a refresh still report
            // C and D edits.
            item.DataChanged += ItemDataChanged;

            if (DataList == null)
            {
                return;
            }

            // Adding a row does not invoke the callback; the owner hears of the new measure only
            // when one of its values is set.
            DataList.Insert(index, item.DataObject);
        }

        protected override void RemoveItem(int index)
        {
            // The handler is detached before the row leaves the collection, so a removed view
            // model no longer reports changes.
            Items[index].DataChanged -= ItemDataChanged;

            base.RemoveItem(index);

            if (DataList == null)
            {
                return;
            }

            DataList.RemoveAt(index);

            // A removal changes the data set and is reported at once, but only when DataList is
            // set, so clearing inside RefreshCollection stays silent.
            ItemDataChanged();
        }

        #endregion Public Methods

        private void ItemDataChanged()
        {
            _measuresChanged?.Invoke();
        }
    }
}
