/*
 * Exposes the application options model, read from and written to AppOptions.xml in a given
 * folder, as bindable properties and lazily built child view models. Initialize gives the
 * serializer its file path, so it is called before Load and Save. Until data is loaded, Model
 * falls back to the serializer's defaults on first access. Display settings only raise
 * PropertyChanged. Settings the calculations depend on go through OnAppSettingsChanged, which
 * calls SyncSybedorOptions and raises AppSettingsChangedChanged. Child view models are created on
 * first read and kept, so Load must point the existing ones at the newly loaded data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight;
using Geolog.ViewModels.OptionsVm.App;
using Geolog.ViewModels.OptionsVm.UI.ParamGroups;
using Options;
using Options.App;

namespace Geolog.ViewModels.OptionsVm
{
    /// <summary>
    /// The program's settings (AppOptions.xml): defaults of the experiments, reports, statistics.
    /// The settings that the calculations use are copied to the model's options on every change.
    /// </summary>
    public sealed class AppOptionsVM : ObservableObject
    {
        /// <summary>
        /// Holds the loaded or default AppOptions in Data; every property reads and writes it
        /// through Model.
        /// </summary>
        private readonly OptionsSerializer<AppOptions> _optionsSerializer = new OptionsSerializer<AppOptions>();

        private AppOptions Model
        {
            get
            {
                // Defaults are filled in when nothing is loaded yet, so properties can be read
                // before Load.
                if (_optionsSerializer.Data == null)
                    _optionsSerializer.SetDefault();
                return _optionsSerializer.Data;
            }
        }

        public void Initialize(string optionsDirectory)
        {
            // The file name is fixed; only the folder is configurable.
            _optionsSerializer.SetFilePath(Path.Combine(optionsDirectory, "AppOptions.xml"));
        }

        public void Load()
        {
            _optionsSerializer.Load();
            // Wrappers made before the load are pointed at the loaded lists.
            _shiftKpLoads?.Refresh(Model.ShiftKpLoads.Items);
            _shiftKvLoads?.Refresh(Model.ShiftKvLoads.Items);
            _shiftKzvLoads?.Refresh(Model.ShiftKzvLoads.Items);
            _shiftNpLoads?.Refresh(Model.ShiftNpLoads.Items);
            _shiftNvLoads?.Refresh(Model.ShiftNvLoads.Items);
            _shiftNzvLoads?.Refresh(Model.ShiftNzvLoads.Items);
            _freezingSmTimes?.Refresh(Model.FreezingSmTimes.Items);
            _freezingScTimes?.Refresh(Model.FreezingScTimes.Items);
            _freezingSsTimes?.Refresh(Model.FreezingSsTimes.Items);
            _thawLoads?.Refresh(Model.ThawLoads.Items);
            _compressionFrozenLoads?.Refresh(Model.CompressionFrozenLoads.Items);
            // The compression loads and the chemistry defaults are passed as whole objects, unlike
            // the float collections above, which get their Items lists.
            _compressionLoads?.Refresh(Model.CompressionLoads);
            _chemistrySoilDefaults?.Refresh(Model.ChemistrySoilExperimentDefaults);
            _chemistryWaterDefaults?.Refresh(Model.ChemistryWaterExperimentDefaults);
            // The safety ratio wrapper is updated through its own reset method rather than
            // Refresh.
            _safetyRatio?.UpdateOnResetToDefault(Model.SafetyRatio);
            // The classification groups wrapper is dropped instead of refreshed. The next read of
            // ClassificationParamGroupsOptions builds a new one over the loaded groups.
            _classificationParamGroups = null;
            // The loaded values are synced right away, but AppSettingsChangedChanged is not raised
            // here.
            this.SyncSybedorOptions();
        }

        public void Save()
        {
            _optionsSerializer.Save();
        }

        /// <summary>
        /// Raised when a setting that the calculations use has changed.
        /// </summary>
        public event Action AppSettingsChangedChanged;

        private void OnAppSettingsChanged(string propertyName)
        {
            // The sync runs first, so handlers of PropertyChanged and AppSettingsChangedChanged
            // already see the synced options.
            this.SyncSybedorOptions();
            RaisePropertyChanged(propertyName);
            AppSettingsChangedChanged?.Invoke();
        }

        #region Общие

        public bool ShowSelectedObjectGuid
        {
            get { return Model.ShowSelectedObjectGuid; }
            set
            {
                // This is a display setting: it only raises PropertyChanged, with no sync and no
                // AppSettingsChangedChanged.
                Model.ShowSelectedObjectGuid = value;
                RaisePropertyChanged();
            }
        }

        public bool CopyDependenciesToBuffer
        {
            get { return Model.CopyDependenciesToBuffer; }
            set
            {
                Model.CopyDependenciesToBuffer = value;
                RaisePropertyChanged();
            }
        }

        public bool TopMostWnd
        {
            get { return Model.TopMostWnd; }
            set
            {
                Model.TopMostWnd = value;
                RaisePropertyChanged();
            }
        }

        public int GeoAgeFontSize
        {
            get { return Model.GeoAgeFontSize; }
            set
            {
                Model.GeoAgeFontSize = value;
                RaisePropertyChanged();
            }
        }

        public string GeoAgeFontFamily
        {
            get { return Model.GeoAgeFontFamily; }
            set
            {
                Model.GeoAgeFontFamily = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Расчеты

        public bool IgnoreGranFractionsMore2
        {
            get { return Model.IgnoreGranFractionsMore2; }
            set
            {
                Model.IgnoreGranFractionsMore2 = value;
                // This affects calculations, so it goes through OnAppSettingsChanged instead of a
                // plain PropertyChanged.
                OnAppSettingsChanged(nameof(IgnoreGranFractionsMore2));
            }
        }

        public bool AreSomeStatsCalculatedFromProbes
        {
            get { return Model.AreSomeStatsCalculatedFromProbes; }
            set
            {
                Model.AreSomeStatsCalculatedFromProbes = value;
                OnAppSettingsChanged(nameof(AreSomeStatsCalculatedFromProbes));
            }
        }

        public bool AreSomeFreezeStatsCalculatedFromProbes
        {
            get { return Model.AreSomeFreezeStatsCalculatedFromProbes; }
            set
            {
                Model.AreSomeFreezeStatsCalculatedFromProbes = value;
                OnAppSettingsChanged(nameof(AreSomeFreezeStatsCalculatedFromProbes));
            }
        }

        public double? LargeSoilMixDiff
        {
            get { return Model.LargeSoilMixDiff; }
            set
            {
                Model.LargeSoilMixDiff = value;
                OnAppSettingsChanged(nameof(LargeSoilMixDiff));
            }
        }

        public double? CoefficientOfConversionGauge
        {
            get { return Model.CoefficientOfConversionGauge; }
            set
            {
                Model.CoefficientOfConversionGauge = value;
                // Unlike the settings above in this group, this setter only raises PropertyChanged
                // and does not call OnAppSettingsChanged.
                RaisePropertyChanged();
            }
        }

        private SafetyRatioOptionsVm _safetyRatio;
        /// <summary>
        /// Built on first read and kept; Load updates this same instance with the loaded safety
        /// ratio.
        /// </summary>
        public SafetyRatioOptionsVm SafetyRatioOptionsVm => _safetyRatio ?? (_safetyRatio = new SafetyRatioOptionsVm(Model.SafetyRatio));

        private ClassificationParamGroupCollectionViewModel _classificationParamGroups;
        /// <summary>
        /// Built on first read over the model's groups; Load sets the field back to null so the
        /// next read rebuilds it.
        /// </summary>
        public ClassificationParamGroupCollectionViewModel ClassificationParamGroupsOptions =>
            _classificationParamGroups ?? (_classificationParamGroups = new ClassificationParamGroupCollectionViewModel(Model.ClassificationParamGroups));

        #endregion

        #region Нагрузки и времена опытов

        private FloatCollectionVM _shiftKpLoads;
        /// <summary>
        /// Each load or time list wrapper is created once over the model's Items list, and Load
        /// re-points it at the loaded list.
        /// </summary>
        public FloatCollectionVM ShiftKpLoads => _shiftKpLoads ?? (_shiftKpLoads = new FloatCollectionVM(Model.ShiftKpLoads.Items));

        private FloatCollectionVM _shiftKvLoads;
        public FloatCollectionVM ShiftKvLoads => _shiftKvLoads ?? (_shiftKvLoads = new FloatCollectionVM(Model.ShiftKvLoads.Items));

        private FloatCollectionVM _shiftKzvLoads;
        public FloatCollectionVM ShiftKzvLoads => _shiftKzvLoads ?? (_shiftKzvLoads = new FloatCollectionVM(Model.ShiftKzvLoads.Items));

        private FloatCollectionVM _shiftNpLoads;
        public FloatCollectionVM ShiftNpLoads => _shiftNpLoads ?? (_shiftNpLoads = new FloatCollectionVM(Model.ShiftNpLoads.Items));

        private FloatCollectionVM _shiftNvLoads;
        public FloatCollectionVM ShiftNvLoads => _shiftNvLoads ?? (_shiftNvLoads = new FloatCollectionVM(Model.ShiftNvLoads.Items));

        private FloatCollectionVM _shiftNzvLoads;
        public FloatCollectionVM ShiftNzvLoads => _shiftNzvLoads ?? (_shiftNzvLoads = new FloatCollectionVM(Model.ShiftNzvLoads.Items));

        private FloatCollectionVM _freezingSmTimes;
        public FloatCollectionVM FreezingSmTimes => _freezingSmTimes ?? (_freezingSmTimes = new FloatCollectionVM(Model.FreezingSmTimes.Items));

        private FloatCollectionVM _freezingScTimes;
        public FloatCollectionVM FreezingScTimes => _freezingScTimes ?? (_freezingScTimes = new FloatCollectionVM(Model.FreezingScTimes.Items));

        private FloatCollectionVM _freezingSsTimes;
        public FloatCollectionVM FreezingSsTimes => _freezingSsTimes ?? (_freezingSsTimes = new FloatCollectionVM(Model.FreezingSsTimes.Items));

        private FloatCollectionVM _thawLoads;
        public FloatCollectionVM ThawLoadsVM => _thawLoads ?? (_thawLoads = new FloatCollectionVM(Model.ThawLoads.Items));

        private FloatCollectionVM _compressionFrozenLoads;
        public FloatCollectionVM CompressionFrozenLoads => _compressionFrozenLoads ?? (_compressionFrozenLoads = new FloatCollectionVM(Model.CompressionFrozenLoads.Items));

        private CompressionLoadsVM _compressionLoads;
        /// <summary>
        /// Wraps the whole compression loads object, not an Items list.
        /// </summary>
        public CompressionLoadsVM CompressionLoads => _compressionLoads ?? (_compressionLoads = new CompressionLoadsVM(Model.CompressionLoads));

        #endregion

        #region Химия

        private ChemistrySoilExperimentDefaultsVM _chemistrySoilDefaults;
        public ChemistrySoilExperimentDefaultsVM ChemistrySoilExperimentDefaultsVM =>
            _chemistrySoilDefaults ?? (_chemistrySoilDefaults = new ChemistrySoilExperimentDefaultsVM(Model.ChemistrySoilExperimentDefaults));

        private ChemistryWaterExperimentDefaultsVM _chemistryWaterDefaults;
        public ChemistryWaterExperimentDefaultsVM ChemistryWaterExperimentDefaultsVM =>
            _chemistryWaterDefaults ?? (_chemistryWaterDefaults = new ChemistryWaterExperimentDefaultsVM(Model.ChemistryWaterExperimentDefaults));

        #endregion

        #region Отчеты

        /// <summary>
        /// Lists every value of the enum, for a choice list in the view; it is static because it
        /// does not depend on the loaded options.
        /// </summary>
        public static IEnumerable<ReportFormat> ReportFormatValues => Enum.GetValues(typeof(ReportFormat)).Cast<ReportFormat>();

        public static IEnumerable<ReportMode> ReportModes => Enum.GetValues(typeof(ReportMode)).Cast<ReportMode>();

        public ReportFormat ReportFormat
        {
            get { return Model.ReportFormat; }
            set
            {
                Model.ReportFormat = value;
                RaisePropertyChanged();
            }
        }

        public ReportMode ReportMode
        {
            get { return Model.ReportMode; }
            set
            {
                Model.ReportMode = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Stored as given, with no check that the folder exists.
        /// </summary>
        public string ReportTemplateFolderPath
        {
            get { return Model.ReportTemplateFolderPath; }
            set
            {
                Model.ReportTemplateFolderPath = value;
                RaisePropertyChanged();
            }
        }

        public string ReportsBuildFolderPath
        {
            get { return Model.ReportsBuildFolderPath; }
            set
            {
                Model.ReportsBuildFolderPath = value;
                RaisePropertyChanged();
            }
        }

        #endregion
    }
}
