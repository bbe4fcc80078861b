/*
 * Builds one SoilParamDisplayOptionsVM per entry of a soil column collection and exposes them as
 * Options for binding. Lookups by key and precision queries go to the model collection, not to
 * Options. Each item gets SetAllGaFractionsAccuracy as a callback, so a precision change on any
 * parameter that SoilProbeUtils.IsGaFractionsParam accepts is applied to every such parameter.
 * UpdateOptions clears the list and rebuilds it from another collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Common.Data;
using GalaSoft.MvvmLight;
using Options.UI.ParamDisplayOpt;

namespace Geolog.ViewModels.OptionsVm.UI.ParamDisplayOpt
{
    /// <summary>
    /// Коллекция с опциями колонок отображения параметров (методы испытания грунтов)
    /// </summary>
    public sealed class SoilParamDisplayOptionsCollectionVM : ViewModelBase
    {
        private SoilProbeColumnUICollection _model;

        public ObservableCollection<SoilParamDisplayOptionsVM> Options { get; set; }

        public SoilParamDisplayOptionsCollectionVM(SoilProbeColumnUICollection collectionModel)
        {
            Options = new ObservableCollection<SoilParamDisplayOptionsVM>();
            LoadModel(collectionModel);
        }

        private void SetAllGaFractionsAccuracy(int accuracy)
        {
            // Includes the item that triggered the change, so its own precision is set and
            // announced through SetAccuracy too.
            var options = Options.Where(option => SoilProbeUtils.IsGaFractionsParam(option.Id));
            foreach (var option in options)
                option.SetAccuracy(accuracy);
        }

        private void LoadModel(SoilProbeColumnUICollection model)
        {
            // The check runs before anything is added. When it comes from UpdateOptions, Options
            // has already been cleared and stays empty, while _model keeps the previous
            // collection.
            if (model == null)
                throw new ArgumentNullException("model");

            foreach (var item in model)
                Options.Add(new SoilParamDisplayOptionsVM(item, SetAllGaFractionsAccuracy));

            // Assigned only after every item is built, so indexer and precision lookups switch to
            // the new collection at the end.
            _model = model;
        }

        public void UpdateOptions(SoilProbeColumnUICollection collectionModel)
        {
            if (Options.Any())
                Options.Clear();

            LoadModel(collectionModel);
            // The Options reference itself is unchanged, so this notification only prompts
            // bindings to refresh.
            RaisePropertyChanged(() => Options);
        }

        public IColumnUIOption this[SoilProbeParams key]
        {
            get => _model[key];
        }

        /// <summary>
        /// The key and default are passed to the model collection as they are, and its result is
        /// returned unchanged.
        /// </summary>
        public int GetPrecisionOrDefault(SoilProbeParams key, int defaultPrecision = 3)
        {
            return _model.GetPrecisionOrDefault(key, defaultPrecision);
        }
    }
}
