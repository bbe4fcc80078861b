/*
 * Keeps an observable list of SeriesDataVM rows in step with a SeriesDataCollection model for one
 * series. Rows added to or removed from CollectionData are copied into or out of the model and
 * hooked to or unhooked from their ChangeMeasure event. Every collection change recalculates the
 * model with F and D and then refreshes each row's bindings. A measure edit in a row also raises
 * this object's ChangeMeasure for the parent. The constructor builds no rows, so LoadData must run
 * to fill them from the model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Common.EnumExtensions;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Sybedor.Experiments.Mechanical.BallStamps.SeriesData;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps.Data
{
    public sealed class SeriesDataCollectionVM : ViewModelBase
    {
        public ObservableCollection<SeriesDataVM> CollectionData { get; set; }

        public SeriesDataCollection CollectionDataModel { get; set; }

        public ICommand RemoveItemCommand { get; set; }

        public double F { get; set; }

        public double D { get; set; }

        public int SeriesNumber
        {
            get => CollectionDataModel.SeriesNumber;
            set => CollectionDataModel.SeriesNumber = value;
        }

        public double? Result => CollectionDataModel.Result;

        public string Description => SeriesType.GetDescription() + ", серия " + SeriesNumber;

        /// <summary>
        /// Returns 0.8 for a Short series and null for every other series type.
        /// </summary>
        public double? K
        {
            get
            {
                if (SeriesType != SeriesType.Short)
                    return null;
                return 0.8;
            }
        }

        public event Action ChangeMeasure;
        /// <summary>
        /// The remove command only raises this event with this instance; the subscriber does the
        /// actual removal.
        /// </summary>
        public event Action<SeriesDataCollectionVM> OnRemoveItem;

        private void OnRemove()
        {
            OnRemoveItem?.Invoke(this);
        }

        public SeriesType SeriesType { get; set; }

        public bool IsShort => SeriesType == SeriesType.Short;

        #region NotifyParent
        private void NotifyParent()
        {
            ChangeMeasure?.Invoke();
        }
        #endregion NotifyParent
        
        /// <summary>
        /// The handler is attached before any row exists, so every later Add or Remove on
        /// CollectionData passes through OnCollectionChanged.
        /// </summary>
        public SeriesDataCollectionVM(SeriesDataCollection listData, IExpUndoProps parent) : base()
        {
            Parent = parent;
            CollectionData = new ObservableCollection<SeriesDataVM>();
            CollectionData.CollectionChanged += OnCollectionChanged;

            CollectionDataModel = listData;
            RemoveItemCommand = new RelayCommand(OnRemoveCommand);
        }

        private IExpUndoProps Parent { get; set; }

        private void OnRemoveCommand()
        {
            OnRemove();
        }

        public void LoadData()
        {
            CollectionData.Clear();
            if (CollectionDataModel == null)
                return;

            // ToArray takes a snapshot of the model's items. Each Add re-enters
            // OnCollectionChanged, and its Contains check keeps the model from getting duplicates.
            // For three items, the Clear, the three Adds and the final call give five
            // recalculations.
            foreach (var collection in CollectionDataModel.CollectionData.ToArray().Select(data => new SeriesDataVM(Parent) {SeriesData = data}))
            {
                CollectionData.Add(collection);
            }

            RecalcResults();
        }

        /// <summary>
        /// F and D are passed to the model's recalculation. A null model skips the recalculation,
        /// but the rows are still refreshed.
        /// </summary>
        public void RecalcResults()
        {
            CollectionDataModel?.RecalcResults(F, D);
            UpdateBindings();
        }

        private void UpdateBindings()
        {
            foreach (var data in CollectionData)
            {
                data.UpdateBindings();
            }
        }

        private void OnChangeMeasure()
        {
            RecalcResults();
            NotifyParent();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // ObservableCollection raises one event per Add, so only the first new item is
                    // handled.
                    if (e.NewItems[0] is SeriesDataVM data)
                    {
                        data.ChangeMeasure += OnChangeMeasure;
                        // A model is created on the first add when none was given, so the next
                        // null check always passes.
                        if (CollectionDataModel == null)
                            CollectionDataModel = new SeriesDataCollection();
                        if (CollectionDataModel != null && !CollectionDataModel.Contains(data.SeriesData))
                            CollectionDataModel.Add(data.SeriesData);
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    var removeItems = e.OldItems.OfType<SeriesDataVM>();
                    
                    foreach (var removeItem in removeItems)
                    {
                        removeItem.ChangeMeasure -= OnChangeMeasure;
                        if (CollectionDataModel != null && CollectionDataModel.Contains(removeItem.SeriesData))
                            CollectionDataModel.Remove(removeItem.SeriesData);
                    }
                    break;
            }

            RecalcResults();
        }
    }
}
