/*
 * Wraps an OtherOptions model that an OptionsSerializer reads from and writes to OtherOptions.xml
 * in the options directory, and exposes the model's lists and dialog states to the UI. Initialize
 * sets the file path, and Load and Save then go through the serializer. List-like properties build
 * a set view model over the matching model collection on first access and keep that instance.
 * Dialog-state properties read from the model directly, so changes made through them are part of
 * the model that Save writes.
 */
using System.IO;
using Common.Data.Import;
using Geolog.ViewModels.OptionsVm.Other;
using Geolog.ViewModels.OptionsVm.Other.ImportAsis;
using Geolog.ViewModels.OptionsVm.Other.RecentFiles;
using Geolog.ViewModels.OptionsVm.Other.RecentProjects;
using Options;
using Options.Other;
using Options.Other.Connections;

namespace Geolog.ViewModels.OptionsVm
{
    public sealed class OtherOptionsVM
    {
        /// <summary>
        /// Owns the model: Data is whatever the serializer currently holds, and Load can replace
        /// it.
        /// </summary>
        private readonly OptionsSerializer<OtherOptions> _optionsSerializer = new OptionsSerializer<OtherOptions>();

        /// <summary>
        /// Reads the serializer's Data on every access and does not cache it, so plain pass-through
        /// properties always reach the current model.
        /// </summary>
        private OtherOptions Model
        {
            get { return _optionsSerializer.Data; }
        }

        public void Initialize(string optionsDirectory)
        {
            // The file name is fixed, so only the directory passed in decides where the file
            // lives.
            _optionsSerializer.SetFilePath(Path.Combine(optionsDirectory, "OtherOptions.xml"));
        }

        public void Load()
        {
            _optionsSerializer.Load();
        }

        public void Save()
        {
            _optionsSerializer.Save();
        }

        private RecentFileListViewModel _recentFilesVM;
        public RecentFileListViewModel RecentFiles
        {
            // The ?? pattern creates the wrapper on first read and returns the same object
            // afterward, so every binding shares one instance. A wrapper is built from whatever
            // Model held at that first read and is not rebuilt after a later Load.
            get { return _recentFilesVM ?? (_recentFilesVM = new RecentFileListViewModel(Model.RecentFiles)); }
        }

        private RecentProjectsVM _recentProjects;
        public RecentProjectsVM RecentProjects
        {
            get { return _recentProjects ?? (_recentProjects = new RecentProjectsVM(Model.RecentProjects)); }
        }

        /// <summary>
        /// Returned without a wrapper, so callers edit the model's collection directly.
        /// </summary>
        public ConnectionCollection ConnectProfiles
        {
            get { return Model.ConnectProfiles; }
        }

        public string LastExportedGdDbFilePath
        {
            get { return Model.LastExportedGdDbFilePath; }
            // The setter changes only the in-memory model. It reaches disk on the next Save.
            set { Model.LastExportedGdDbFilePath = value; }
        }

        private StringSetVM _shiftDevices;
        public StringSetVM ShiftDevices
        {
            get
            {
                return _shiftDevices ?? (_shiftDevices = new StringSetVM(Model.ShiftDevices));
            }
        }

        private StringSetVM _freezingDevices;
        public StringSetVM FreezingDevices
        {
            get
            {
                return _freezingDevices ?? (_freezingDevices = new StringSetVM(Model.FreezingDevices));
            }
        }

        private StringSetVM _holeDrillRigs;
        public StringSetVM HoleDrillRigs
        {
            get { return _holeDrillRigs ?? (_holeDrillRigs = new StringSetVM(Model.HoleDrillRigs)); }
        }

        private StringSetVM _penetrationMethods;
        public StringSetVM PenetrationMethods
        {
            get { return _penetrationMethods ?? (_penetrationMethods = new StringSetVM(Model.PenetrationMethods)); }
        }

        private DoubleSetVM _holeDrillDiameters;
        public DoubleSetVM HoleDrillDiameters
        {
            // Numeric lists such as the diameters use DoubleSetVM instead of StringSetVM, with the
            // same lazy caching.
            get { return _holeDrillDiameters ?? (_holeDrillDiameters = new DoubleSetVM(Model.HoleDrillDiameters)); }
        }

        private DoubleSetVM _holeCasingPipeDiameters;
        public DoubleSetVM HoleCasingPipeDiameters
        {
            get { return _holeCasingPipeDiameters ?? (_holeCasingPipeDiameters = new DoubleSetVM(Model.HoleCasingPipeDiameters)); }
        }

        private StringSetVM _sidedness;
        public StringSetVM Sidedness
        {
            get { return _sidedness ?? (_sidedness = new StringSetVM(Model.Sidedness)); }
        }

        private StringSetVM _executors;
        public StringSetVM Executors
        {
            get { return _executors ?? (_executors = new StringSetVM(Model.Executors)); }
        }

        private StringSetVM _organizations;
        public StringSetVM Organizations
        {
            get { return _organizations ?? (_organizations = new StringSetVM(Model.Organizations)); }
        }

        private StringSetVM _dwgStyles;

      

        public StringSetVM DwgStyles
        {
            get { return _dwgStyles ?? (_dwgStyles = new StringSetVM(Model.DwgStyles)); }
        }

        /// <summary>
        /// Get-only: callers change the returned state object in place instead of replacing it.
        /// </summary>
        public ICommonImportData ImportDialogState { get { return Model.ImportDialogState; } }

        public IHoleImportData ImportHolesDialogState { get { return Model.ImportHolesDialogDialogState; } }

        public ChangeGeoLayersIgeDialogState ChangeGeoLayersIgeDialogState { get { return Model.ChangeGeoLayersIgeDialogState; } }

        private ImportAsisOptionsVM _importAsis;
        public ImportAsisOptionsVM ImportAsis {
            get { return _importAsis ?? (_importAsis = new ImportAsisOptionsVM(Model.ImportAsis)); }
        }

        /// <summary>
        /// Unlike the get-only dialog states, the two group-report states can be replaced as whole
        /// objects in the model.
        /// </summary>
        public GroupReportDialogState GroupReportDialogStateRdl
        {
            get { return Model.GroupReportDialogStateRdl; }
            set { Model.GroupReportDialogStateRdl = value; }
        }

        public GroupReportDialogState GroupReportDialogStateDocx
        {
            get { return Model.GroupReportDialogStateDocx; }
            set { Model.GroupReportDialogStateDocx = value; }
        }

        public RecalcLaboratoryDataDialogState RecalcLaboratoryDataDialogState { get { return Model.RecalcLaboratoryDataDialogState; } }

        #region Справочник 2. Пробы воды. Запах/вкус/цвет/мутность/осадок

        /// <summary>
        /// The backing field names end in WaterChemistry and differ from the public names (Smells,
        /// Tastes and so on). Each wraps the model list with the same public name.
        /// </summary>
        private StringSetVM _smellWaterChemistry;
        public StringSetVM Smells
        {
            get { return _smellWaterChemistry ?? (_smellWaterChemistry = new StringSetVM(Model.Smells)); }
        }

        private StringSetVM _tasteWaterChemistry;
        public StringSetVM Tastes
        {
            get { return _tasteWaterChemistry ?? (_tasteWaterChemistry = new StringSetVM(Model.Tastes)); }
        }

        private StringSetVM _colorWaterChemistry;
        public StringSetVM Colors
        {
            get { return _colorWaterChemistry ?? (_colorWaterChemistry = new StringSetVM(Model.Colors)); }
        }

        private StringSetVM _muddinessWaterChemistry;
        public StringSetVM Mudiness
        {
            get { return _muddinessWaterChemistry ?? (_muddinessWaterChemistry = new StringSetVM(Model.Mudiness)); }
        }

        private StringSetVM _sludgeWaterChemistry;
        public StringSetVM Sludges
        {
            get { return _sludgeWaterChemistry ?? (_sludgeWaterChemistry = new StringSetVM(Model.Sludges)); }
        }

        #endregion
    }
}
