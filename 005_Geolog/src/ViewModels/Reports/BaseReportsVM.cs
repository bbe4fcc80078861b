/*
 * Gives report view models read-on-demand access to the current project. Static properties reach
 * the loaded GeoLabModel and the project data view models through VMLocator and ProjectManager on
 * every read, so nothing is cached and each read follows the project that is current at that
 * moment. The list properties turn either a whole collection or only its selection into model
 * objects, depending on GenerateReportFromAllCol. The ...Selected checks combine those lists with
 * IsProjectOpened to decide whether a report can run. The two folder commands built in the
 * constructor create the template or output folder if it is absent and then open it in Explorer.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Common;
using Common.Data;
using Common.EnumExtensions;
using Dal;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Projects;
using Sybedor;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.Impeller;
using Sybedor.Models;
using Sybedor.Probes;
using Sybedor.Projects;
using Sybedor.Stamp;
using Sybedor.StatZnd.Calculations.CarryingCapacity;
using Sybedor.SubsidenceType;

namespace Geolog.ViewModels.Reports
{
    /// <summary>
    /// Derived classes set GenerateReportFromAllCol before reading the list properties; each read
    /// uses the value of the flag at that moment.
    /// </summary>
    public abstract class BaseReportsVM
    {
        /// <summary>
        /// Commands are created once per instance, but their handlers read the folder paths from
        /// the options only when they run, so later option changes take effect.
        /// </summary>
        protected BaseReportsVM()
        {
            OpenReportTemplateFolderCmd = new RelayCommand(OpenReportTemplateFolder);
            OpenReportBuildFolderCmd = new RelayCommand(OpenReportBuildFolder);
        }

        protected static ProjectDataVMContainer ProjectDataVM
        {
            get { return VMLocator.ModelStatic.ProjectData; }
        }

        /// <summary>
        /// This is an explicit cast, so if the current source is not a
        /// ModelHolder&lt;GeoLabModel&gt;, reading any property built on Model throws
        /// InvalidCastException.
        /// </summary>
        private static GeoLabModel Model
        {
            get { return ((ModelHolder<GeoLabModel>)ProjectManager.Instance.CurrentSource).Model; }
        }

        protected static SharedData SharedData
        {
            get { return Model.SharedData; }
        }

        protected static ProjectData ProjectData
        {
            get { return Model.ProjectData; }
        }

        protected static Project Project
        {
            get { return Model.Project; }
        }

        protected static GlobalVMContainer GlobalStatic
        {
            get { return VMLocator.GlobalStatic; }
        }

        /// <summary>
        /// This is an instance property, unlike the static ones above, but it still reads the
        /// locator each time and so follows project switches.
        /// </summary>
        protected ProjectVM CurrentProject
        {
            get { return VMLocator.ModelStatic.CurrentProjectVM; }
        }

        protected string ProjectName
        {
            get { return CurrentProject.Name; }
        }

        protected string ProjectDescription
        {
            get { return CurrentProject.ProjectDescription; }
        }

        /// <summary>
        /// The enum value is rendered through GetDescription; DocxReportsVM passes this text into
        /// the soil chemistry passport.
        /// </summary>
        protected string AreaHumidity
        {
            get { return CurrentProject.AreaHumidity.GetDescription(); }
        }

        /// <summary>
        /// Each Current* property reads the single selected item of its collection view model;
        /// CurrentStatZndPoint returns the view model itself rather than its DataObject.
        /// </summary>
        protected Ige CurrentIge
        {
            get { return ProjectDataVM.IgeCollectionVM.SelectionData.SingleSelected.DataObject; }
        }

        protected Hole CurrentHole
        {
            get { return ProjectDataVM.HoleCollectionVM.SelectionData.SingleSelected.DataObject; }
        }

        protected SoilProbe CurrentProbe
        {
            get { return ProjectDataVM.SoilProbeCollectionVM.SelectionData.SingleSelected.DataObject; }
        }

        protected StatZnd.Points.StatZndPointVM CurrentStatZndPoint
        {
            get { return ProjectDataVM.StatZndPointCollectionVM.SelectionData.SingleSelected; }
        }

        protected StampExperiment CurrentStamp
        {
            get { return ProjectDataVM.StampCollectionVM.SelectionData.SingleSelected.DataObject; }
        }

        protected ImpellerExperiment CurrentImpeller
        {
            get { return ProjectDataVM.ImpellerCollectionVM.SelectionData.SingleSelected.DataObject; }
        }

        protected CarryingCapacityCalcVariant CurrentCarryingCapacityCalcVar
        {
            get { return ProjectDataVM.CarryingCapacityCollectionVM.SelectionData.SingleSelected.DataObject; }
        }

        protected SubsidenceTypeCalcParam CurrentSubsidence
        {
            get { return ProjectDataVM.SubsidenceTypeCalculationsVM.SelectionData.SingleSelected.DataObject; }
        }

        /// <summary>
        /// Each read builds a new list. With GenerateReportFromAllCol set it takes every item in
        /// collection order, otherwise only the selected items; the other list properties below
        /// follow the same pattern.
        /// </summary>
        protected List<SoilProbe> SoilProbeList
        {
            get
            {
                return GenerateReportFromAllCol
                    ? ProjectDataVM.SoilProbeCollectionVM.ViewModelCollection.Select(probe => probe.DataObject).ToList()
                    : ProjectDataVM.SoilProbeCollectionVM.SelectionData.Selected.Select(probe => probe.DataObject).ToList();
            }
        }

        protected List<WaterProbe> WaterProbeList
        {
            get
            {
                return GenerateReportFromAllCol
                    ? ProjectDataVM.WaterProbeCollectionVM.ViewModelCollection.Select(probe => probe.DataObject).ToList()
                    : ProjectDataVM.WaterProbeCollectionVM.SelectionData.Selected.Select(probe => probe.DataObject).ToList();
            }
        }

        protected List<Hole> HoleList
        {
            get
            {
                return GenerateReportFromAllCol
                    ? ProjectDataVM.HoleCollectionVM.ViewModelCollection.Select(hole => hole.DataObject).ToList()
                    : ProjectDataVM.HoleCollectionVM.SelectionData.Selected.Select(hole => hole.DataObject).ToList();
            }
        }

        /// <summary>
        /// Unlike the other lists, layers are sorted by LegendId in both branches, so layers with
        /// LegendIds 5 and 2 come out as 2, 5.
        /// </summary>
        protected List<Ige> IgeList
        {
            get
            {
                return GenerateReportFromAllCol
                    ? ProjectDataVM.IgeCollectionVM.ViewModelCollection.Select(ige => ige.DataObject).OrderBy(ige => ige.LegendId).ToList()
                    : ProjectDataVM.IgeCollectionVM.SelectionData.Selected.Select(ige => ige.DataObject).OrderBy(ige => ige.LegendId).ToList();
            }
        }

        protected List<CarryingCapacityCalcVariant> CarryingCapacityCalcVarList
        {
            get
            {
                return GenerateReportFromAllCol
                    ? ProjectDataVM.CarryingCapacityCollectionVM.ViewModelCollection.Select(calc => calc.DataObject).ToList()
                    : ProjectDataVM.CarryingCapacityCollectionVM.SelectionData.Selected.Select(calc => calc.DataObject).ToList();
            }
        }

        /// <summary>
        /// Holds the point view models themselves, not their DataObject.
        /// </summary>
        protected List<StatZnd.Points.StatZndPointVM> StatZndPointList
        {
            get
            {
                return GenerateReportFromAllCol
                    ? ProjectDataVM.StatZndPointCollectionVM.ViewModelCollection.ToList()
                    : ProjectDataVM.StatZndPointCollectionVM.SelectionData.Selected.ToList();
            }
        }

        protected List<StampExperiment> StampList
        {
            get
            {
                return GenerateReportFromAllCol
                    ? ProjectDataVM.StampCollectionVM.ViewModelCollection.Select(stamp => stamp.DataObject).ToList()
                    : ProjectDataVM.StampCollectionVM.SelectionData.Selected.Select(stamp => stamp.DataObject).ToList();
            }
        }

        protected List<ImpellerExperiment> ImpellerList
        {
            get
            {
                return GenerateReportFromAllCol
                    ? ProjectDataVM.ImpellerCollectionVM.ViewModelCollection.Select(stamp => stamp.DataObject).ToList()
                    : ProjectDataVM.ImpellerCollectionVM.SelectionData.Selected.Select(stamp => stamp.DataObject).ToList();
            }
        }

        protected List<SubsidenceTypeCalcParam> SubsidenceTypeList
        {
            get
            {
                return GenerateReportFromAllCol
                    ? ProjectDataVM.SubsidenceTypeCalculationsVM.ViewModelCollection.Select(stamp => stamp.DataObject).ToList()
                    : ProjectDataVM.SubsidenceTypeCalculationsVM.SelectionData.Selected.Select(stamp => stamp.DataObject).ToList();
            }
        }

        /// <summary>
        /// Returns the display precision configured for the parameter, or 3 when
        /// GetPrecisionOrDefault finds no setting; DocxReportsVM hands this method to
        /// NumbersRoundingExtension.
        /// </summary>
        protected static int GetSoilProbePrecision(SoilProbeParams key)
        {
            return GlobalStatic.Options.UI.SoilParamDisplayOptions.GetPrecisionOrDefault(key, 3);
        }

        /// <summary>
        /// Returns the sort order the user last chose in the soil probe grid; CreateIgesReport
        /// turns it into a probe comparer.
        /// </summary>
        protected ProbeSortingTypes GetProbeSortingType()
        {
            return ProjectDataVM.SoilProbeCollectionVM.SpecGridSorter.LastUserProbeSortingType;
        }

        protected bool IsProjectOpened()
        {
            return VMLocator.ModelStatic.IsProjectOpened;
        }

        /// <summary>
        /// Builds the full list only to test for at least one item, so with
        /// GenerateReportFromAllCol set this is true whenever the project has any soil probe,
        /// selected or not.
        /// </summary>
        protected bool SoilProbesSelected()
        {
            return IsProjectOpened() && SoilProbeList.Any();
        }

        protected bool WaterProbesSelected()
        {
            return IsProjectOpened() && WaterProbeList.Any();
        }

        /// <summary>
        /// True only when the stamp exists and has at least one wet measurement; the checks run
        /// left to right, so Any is never called on a null collection.
        /// </summary>
        protected static bool CanCreateStampWetReport(StampExperiment stamp)
        {
            return stamp != null && stamp.WetStampMeasurements != null && stamp.WetStampMeasurements.Any();
        }

        protected bool IgeSelected()
        {
            return IsProjectOpened() && IgeList.Any();
        }

        protected bool HolesSelected()
        {
            return IsProjectOpened() && HoleList.Any();
        }

        /// <summary>
        /// Reads the carrying-capacity selection directly instead of CarryingCapacityCalcVarList,
        /// so GenerateReportFromAllCol does not affect this check.
        /// </summary>
        protected bool StatZndCarryingCapacityVarsSelected()
        {
            return IsProjectOpened() && ProjectDataVM.CarryingCapacityCollectionVM.SelectionData.Selected.Any();
        }

        protected bool StatZndPointsSelected()
        {
            return IsProjectOpened() && StatZndPointList.Any();
        }

        /// <summary>
        /// Static and writable: the setter stores the path in the global application options, so
        /// every report view model sees the change.
        /// </summary>
        protected static string ReportsBuildFolder
        {
            get { return GlobalStatic.Options.App.ReportsBuildFolderPath; }
            set { GlobalStatic.Options.App.ReportsBuildFolderPath = value; }
        }

        protected string ReportTemplateFolder
        {
            get { return GlobalStatic.Options.App.ReportTemplateFolderPath; }
        }

        /// <summary>
        /// Starts Explorer with the path as its whole argument string and does not wait for the
        /// process to end.
        /// </summary>
        protected static void OpenFolder(string path)
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = @"explorer.exe",
                Arguments = path
            });
        }

        /// <summary>
        /// Creates the directory, including any missing parent directories, only when it is absent.
        /// </summary>
        protected static void CheckDirExists(string directory)
        {
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        /// <summary>
        /// Same steps as CheckDirExists.
        /// </summary>
        protected static void CheckTwmDirExists(string directory)
        {
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        public ICommand OpenReportTemplateFolderCmd { get; private set; }
        public ICommand OpenReportBuildFolderCmd { get; private set; }

        /// <summary>
        /// Creates the folder first so that Explorer is always given an existing path.
        /// </summary>
        private void OpenReportTemplateFolder()
        {
            var directory = ReportTemplateFolder;
            CheckDirExists(directory);
            OpenFolder(directory);
        }

        private void OpenReportBuildFolder()
        {
            var directory = ReportsBuildFolder;
            CheckDirExists(directory);
            OpenFolder(directory);
        }

        /// <summary>
        /// A plain auto-property with no change notification; when it is set, lists and checks
        /// cover whole collections instead of the selection.
        /// </summary>
        public bool GenerateReportFromAllCol { get; set; }
    }
}
