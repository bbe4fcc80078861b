/*
 * Holds the remaining persisted user settings as a data contract, each member a private serialized
 * field behind a public getter. The serializer builds the object without running constructors or
 * field initializers, which is why every getter fills its field on demand. Members that are never
 * read stay null and, with EmitDefaultValue off, are left out of the written file; once read, even
 * an empty member is written. Callers change the returned objects in place; only the two report
 * dialog states can be replaced through a setter.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Options.Other.Connections;
using Options.Other.ImportAsis;

namespace Options.Other
{
    /// <summary>
    /// Settings kept between sessions apart from the application and UI options: server profiles,
    /// recent files and projects, the value lists offered in the editors and the dialogs' states.
    /// Each member is created on first read, so a file that lacks it loads with an empty one.
    /// </summary>
    [DataContract(Name = "OtherOptions", Namespace = "")]
    public sealed class OtherOptions : BaseOptions
    {
        /// <summary>
        /// This type's own data version, reported to BaseOptions through the override.
        /// </summary>
        protected override uint LocalVersion => 1;

        /// <summary>
        /// Getter-only: list changes go through RecentFileList's methods on the one kept instance.
        /// </summary>
        [DataMember(Name = "RecentFiles", EmitDefaultValue = false)]
        private RecentFileList _recentFiles;
        public RecentFileList RecentFiles => _recentFiles ?? (_recentFiles = new RecentFileList());

        [DataMember(Name = "RecentProjects", EmitDefaultValue = false)]
        private RecentProjectList _recentProjects;
        public RecentProjectList RecentProjects => _recentProjects ?? (_recentProjects = new RecentProjectList());

        /// <summary>
        /// Server profiles together with the last one used; each profile protects its own password
        /// when it is written.
        /// </summary>
        [DataMember(Name = "ConnectProfiles", EmitDefaultValue = false)]
        private ConnectionCollection _connectProfiles;
        public ConnectionCollection ConnectProfiles => _connectProfiles ?? (_connectProfiles = new ConnectionCollection());

        /// <summary>
        /// A plain property: null until set, and not written while it is null.
        /// </summary>
        [DataMember(Name = "LastExportedGdDbFilePath", EmitDefaultValue = false)]
        public string LastExportedGdDbFilePath { get; set; }

        /// <summary>
        /// A set, so an editor value offered twice is kept once. It uses the default string
        /// equality, which is exact and case-sensitive, so "Rig" and "rig" are two entries.
        /// </summary>
        [DataMember(Name = "ShiftDevices", EmitDefaultValue = false)]
        private HashSet<string> _shiftDevices;
        public ISet<string> ShiftDevices => _shiftDevices ?? (_shiftDevices = new HashSet<string>());

        [DataMember(Name = "FreezingDevices", EmitDefaultValue = false)]
        private HashSet<string> _freezingDevices;
        public ISet<string> FreezingDevices => _freezingDevices ?? (_freezingDevices = new HashSet<string>());

        [DataMember(Name = "HoleDrillRigs", EmitDefaultValue = false)]
        private HashSet<string> _holeDrillRigs;
        public ISet<string> HoleDrillRigs => _holeDrillRigs ?? (_holeDrillRigs = new HashSet<string>());

        [DataMember(Name = "PenetrationMethods", EmitDefaultValue = false)]
        private HashSet<string> _penetrationMethods;
        public ISet<string> PenetrationMethods => _penetrationMethods ?? (_penetrationMethods = new HashSet<string>());

        /// <summary>
        /// Diameters compare by exact double equality, so 127 and 127.0 are one entry. Values that
        /// differ only by rounding, such as 0.1 + 0.2 and 0.3, are two.
        /// </summary>
        [DataMember(Name = "HoleDrillDiameters", EmitDefaultValue = false)]
        private HashSet<double> _holeDrillDiameters;
        public ISet<double> HoleDrillDiameters => _holeDrillDiameters ?? (_holeDrillDiameters = new HashSet<double>());

        [DataMember(Name = "HoleCasingPipeDiameters", EmitDefaultValue = false)]
        private HashSet<double> _holeCasingPipeDiameters;
        public ISet<double> HoleCasingPipeDiameters => _holeCasingPipeDiameters ?? (_holeCasingPipeDiameters = new HashSet<double>());

        /// <summary>
        /// Sidedness and the string sets that follow behave like the sets above: one copy per
        /// value, with exact, case-sensitive matching.
        /// </summary>
        [DataMember(Name = "Sidedness", EmitDefaultValue = false)]
        private HashSet<string> _sidedness;
        public ISet<string> Sidedness => _sidedness ?? (_sidedness = new HashSet<string>());

        [DataMember(Name = "Executors", EmitDefaultValue = false)]
        private HashSet<string> _executors;
        public ISet<string> Executors => _executors ?? (_executors = new HashSet<string>());

        [DataMember(Name = "Organizations", EmitDefaultValue = false)]
        private HashSet<string> _organizations;
        public ISet<string> Organizations => _organizations ?? (_organizations = new HashSet<string>());

        [DataMember(Name = "DwgStyles", EmitDefaultValue = false)]
        private HashSet<string> _dwgStyles;
        public ISet<string> DwgStyles => _dwgStyles ?? (_dwgStyles = new HashSet<string>());

        [DataMember(Name = "Smells", EmitDefaultValue = false)]
        private HashSet<string> _smells;
        public ISet<string> Smells => _smells ?? (_smells = new HashSet<string>());

        [DataMember(Name = "Tastes", EmitDefaultValue = false)]
        private HashSet<string> _tastes;
        public ISet<string> Tastes => _tastes ?? (_tastes = new HashSet<string>());

        [DataMember(Name = "Colors", EmitDefaultValue = false)]
        private HashSet<string> _colors;
        public ISet<string> Colors => _colors ?? (_colors = new HashSet<string>());

        [DataMember(Name = "Mudiness", EmitDefaultValue = false)]
        private HashSet<string> _mudiness;
        public ISet<string> Mudiness => _mudiness ?? (_mudiness = new HashSet<string>());

        [DataMember(Name = "Sludges", EmitDefaultValue = false)]
        private HashSet<string> _sludges;
        public ISet<string> Sludges => _sludges ?? (_sludges = new HashSet<string>());

        /// <summary>
        /// Dialog state objects are created fresh on first read, so a dialog opened for the first
        /// time starts from a new instance rather than from null.
        /// </summary>
        [DataMember(Name = "ImportDialogState", EmitDefaultValue = false)]
        private ImportDialogState _importDialogState;
        public ImportDialogState ImportDialogState => _importDialogState ?? (_importDialogState = new ImportDialogState());

        [DataMember(Name = "ImportHolesDialogState", EmitDefaultValue = false)]
        private ImportHoleDialogState _importHolesDialogState;
        /// <summary>
        /// The file element is named by the data member, "ImportHolesDialogState", so the
        /// property's name does not affect saved files.
        /// </summary>
        public ImportHoleDialogState ImportHolesDialogDialogState =>
            _importHolesDialogState ?? (_importHolesDialogState = new ImportHoleDialogState());

        [DataMember(Name = "ChangeGeoLayersIgeDialogState", EmitDefaultValue = false)]
        private ChangeGeoLayersIgeDialogState _changeGeoLayersIgeDialogState;
        public ChangeGeoLayersIgeDialogState ChangeGeoLayersIgeDialogState =>
            _changeGeoLayersIgeDialogState ?? (_changeGeoLayersIgeDialogState = new ChangeGeoLayersIgeDialogState());

        [DataMember(Name = "ImportAsis", EmitDefaultValue = false)]
        private ImportAsisOptions _importAsis;
        public ImportAsisOptions ImportAsis => _importAsis ?? (_importAsis = new ImportAsisOptions());

        /// <summary>
        /// Report dialog state is kept apart for the Rdl and Docx cases, so choices made in one do
        /// not carry over to the other.
        /// </summary>
        [DataMember(Name = "GroupReportDialogStateRdl", EmitDefaultValue = false)]
        private GroupReportDialogState _groupReportDialogStateRdl;
        /// <summary>
        /// The setter accepts a replacement object; assigning null makes the next read create a
        /// fresh empty state, which resets it.
        /// </summary>
        public GroupReportDialogState GroupReportDialogStateRdl
        {
            get { return _groupReportDialogStateRdl ?? (_groupReportDialogStateRdl = new GroupReportDialogState()); }
            set { _groupReportDialogStateRdl = value; }
        }

        [DataMember(Name = "GroupReportDialogStateDocx", EmitDefaultValue = false)]
        private GroupReportDialogState _groupReportDialogStateDocx;
        public GroupReportDialogState GroupReportDialogStateDocx
        {
            get { return _groupReportDialogStateDocx ?? (_groupReportDialogStateDocx = new GroupReportDialogState()); }
            set { _groupReportDialogStateDocx = value; }
        }

        /// <summary>
        /// The regeneration dialog's bounds for each experiment kind; RecalcExperimentData below
        /// holds the per-kind values and the MeasureCount default.
        /// </summary>
        [DataMember(Name = "RecalcLaboratoryDataDialogState", EmitDefaultValue = false)]
        private RecalcLaboratoryDataDialogState _recalcLaboratoryDataDialogState;
        public RecalcLaboratoryDataDialogState RecalcLaboratoryDataDialogState =>
            _recalcLaboratoryDataDialogState ?? (_recalcLaboratoryDataDialogState = new RecalcLaboratoryDataDialogState());
    }
}
