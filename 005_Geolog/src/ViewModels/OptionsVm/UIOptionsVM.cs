/*
 * Exposes the interface options model, stored in UiOptions.xml in a given folder, to the views. It
 * covers the selected group keys and lazily built view models for parameter groups, display
 * options and statistics. It also gives direct access to the dictionaries of grid, view and window
 * settings. Model falls back to the serializer's defaults until data is loaded. Load either
 * re-points wrappers made earlier at the loaded settings or drops them so they are rebuilt on the
 * next read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Geolog.Helpers.WaterProbeParamGroups;
using Geolog.ViewModels.OptionsVm.UI;
using Geolog.ViewModels.OptionsVm.UI.ParamDisplayOpt;
using Geolog.ViewModels.OptionsVm.UI.ParamGroups;
using Options;
using Options.UI;

namespace Geolog.ViewModels.OptionsVm
{
    /// <summary>
    /// The interface settings (UiOptions.xml): parameter groups and their display, statistics
    /// rows, grids' columns, views' splitters and windows' places.
    /// </summary>
    public sealed class UIOptionsVM
    {
        private readonly OptionsSerializer<UiOptions> _optionsSerializer = new OptionsSerializer<UiOptions>();

        private UiOptions Model
        {
            get
            {
                if (_optionsSerializer.Data == null)
                    _optionsSerializer.SetDefault();
                return _optionsSerializer.Data;
            }
        }

        public void Initialize(string optionsDirectory)
        {
            _optionsSerializer.SetFilePath(Path.Combine(optionsDirectory, "UiOptions.xml"));
        }

        public void Load()
        {
            _optionsSerializer.Load();
            // Wrappers made before the load are pointed at the loaded settings.
            _soilParamDisplayOptions?.UpdateOptions(Model.SoilProbeColumnUICollection);
            // The water display wrapper is reset from the loaded collection, while the soil one
            // and the statistics are updated with UpdateOptions.
            _waterParamDisplayOptions?.ResetToDefaults(Model.WaterProbeColumnUICollection);
            _statsOptions?.UpdateOptions(Model.StatsOptions);
            // Both group collections are dropped, so the next read of ParamGroupsOptions or
            // IgeParamsGroupsOptions builds them over the loaded groups.
            _paramGroupsOptions = null;
            _igeParamsGroupsOptions = null;
        }

        public void Save()
        {
            _optionsSerializer.Save();
        }

        /// <summary>
        /// A plain pass-through into the model. No change notification is raised, since this class
        /// is not observable.
        /// </summary>
        public Guid SelectedSoilProbesGroupKey
        {
            get { return Model.SelectedSoilProbesGroupKey; }
            set { Model.SelectedSoilProbesGroupKey = value; }
        }

        public Guid SelectedIgesGroupKey
        {
            get { return Model.SelectedIgesGroupKey; }
            set { Model.SelectedIgesGroupKey = value; }
        }

        public Guid SelectedWaterGroupKey
        {
            get { return Model.SelectedWaterGroupKey; }
            set { Model.SelectedWaterGroupKey = value; }
        }

        private SoilProbesGroupCollectionViewModel _paramGroupsOptions;
        public SoilProbesGroupCollectionViewModel ParamGroupsOptions =>
            _paramGroupsOptions ?? (_paramGroupsOptions = new SoilProbesGroupCollectionViewModel(Model.SoilParamsGroups));

        private IgeGroupsCollectionViewModel _igeParamsGroupsOptions;
        public IgeGroupsCollectionViewModel IgeParamsGroupsOptions =>
            _igeParamsGroupsOptions ?? (_igeParamsGroupsOptions = new IgeGroupsCollectionViewModel(Model.IgeParamsGroups));

        /// <summary>
        /// Comes from a shared instance rather than this file's model, so Load and Save here do not
        /// touch it.
        /// </summary>
        public WaterProbeParamGroupCollection WaterParamGroupsOptions => WaterProbeParamGroupCollection.Instance;

        private SoilParamDisplayOptionsCollectionVM _soilParamDisplayOptions;
        public SoilParamDisplayOptionsCollectionVM SoilParamDisplayOptions =>
            _soilParamDisplayOptions ?? (_soilParamDisplayOptions = new SoilParamDisplayOptionsCollectionVM(Model.SoilProbeColumnUICollection));

        private WaterParamDisplayOptionsCollectionVM _waterParamDisplayOptions;
        public WaterParamDisplayOptionsCollectionVM WaterParamDisplayOptions =>
            _waterParamDisplayOptions ?? (_waterParamDisplayOptions = new WaterParamDisplayOptionsCollectionVM(Model.WaterProbeColumnUICollection));

        private StatsOptionsVM _statsOptions;
        public StatsOptionsVM StatsOptions => _statsOptions ?? (_statsOptions = new StatsOptionsVM(Model.StatsOptions));

        /// <summary>
        /// The model's dictionaries are returned directly, so callers that change them change the
        /// settings held in the model.
        /// </summary>
        public IDictionary<string, List<ColumnSettings>> GridSettings => Model.GridSettings;

        public IDictionary<string, ViewSettings> Views => Model.Views;

        public IDictionary<string, WindowStateSettings> WindowStates => Model.WindowStates;
    }
}
