/*
 * Builds one WaterParamDisplayOptionsVM per entry of a water column collection and exposes them as
 * Options for binding. Lookups by key and precision queries go to the model collection, not to
 * Options. ResetToDefaults clears the list and rebuilds it from the collection it is given. Unlike
 * the soil collection, items get no callback, so each column's precision changes on its own.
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
    /// Коллекция с опциями колонок отображения параметров (методы испытания вод)
    /// </summary>
    public sealed class WaterParamDisplayOptionsCollectionVM : ViewModelBase
    {
        private WaterProbeColumnUICollection _model;

        public ObservableCollection<WaterParamDisplayOptionsVM> Options { get; set; }

        public WaterParamDisplayOptionsCollectionVM(WaterProbeColumnUICollection model)
        {
            Options = new ObservableCollection<WaterParamDisplayOptionsVM>();
            UpdateOptions(model);
        }

        /// <summary>
        /// Only appends to Options, so the constructor and ResetToDefaults must start from an empty
        /// list. A null model throws before anything is added or replaced.
        /// </summary>
        private void UpdateOptions(WaterProbeColumnUICollection model)
        {
            if (model == null)
                throw new ArgumentNullException("model");

            foreach (var item in model)
                Options.Add(new WaterParamDisplayOptionsVM(item));

            // Set after all items are built. The indexer and GetPrecisionOrDefault read from this
            // field.
            _model = model;
        }

        public void ResetToDefaults(WaterProbeColumnUICollection collectionModel)
        {
            if (Options.Any())
                Options.Clear();

            UpdateOptions(collectionModel);
            // The Options reference is unchanged, so this only prompts bindings to refresh after
            // the rebuild.
            RaisePropertyChanged(() => Options);
        }

        /// <summary>
        /// Получить коллекцию или имя параметра опций отображения колонки некоего параметра
        /// </summary>
        /// <param name="key">Ключ, идентифицирующий параметр</param>
        /// <returns>Серия или имя параметра опций отображения данных</returns>
        public IColumnUIOption this[WaterProbeParams key] => _model[key];

        /// <summary>
        /// The key and default are passed to the model collection as they are, and its result is
        /// returned unchanged.
        /// </summary>
        public int GetPrecisionOrDefault(WaterProbeParams key, int defaultPrecision = 3)
        {
            return _model.GetPrecisionOrDefault(key, defaultPrecision);
        }
    }
}
