/*
 * Runs the application's import and export commands: Geolog/Laboratory v4 data, shared reference
 * data, lab experiment and hole files, XML summary reports, GeoDraw export, and saving XSD
 * schemas. The constructor wraps each private operation in an MvvmLight command. Most commands
 * follow the same flow: send a file-dialog message through the default Messenger, read the chosen
 * path from the callback, quit on an empty path, then do the work. The work reads the current
 * project source from ProjectManager and the view models from VMLocator. It then reloads the
 * affected collection view models so the UI reflects the changed model.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Dal;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GeologVersion4Convertor;
using GeoDal;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.ImportHelpers;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm;
using Sybedor;
using XmlInteroperation;
using XmlInteroperation.Exceptions;

namespace Geolog.ViewModels.Helpers
{
    /// <summary>
    /// Содержит команды, выполняющие операции импорта-экспорта
    /// </summary>
    public sealed class ImportExportCommandsHolder
    {
        /// <summary>
        /// Not cached: every access reads VMLocator.ModelStatic again, so it always reflects the
        /// current locator value.
        /// </summary>
        private static GeoModelVM ModelVM
        {
            get { return VMLocator.ModelStatic; }
        }

        /// <summary>
        /// Import commands that reach the database are ExceptionHandleRelayCommand; the rest are
        /// plain RelayCommand, where the trailing false is MvvmLight's keepTargetAlive flag.
        /// Commands built without a CanExecute delegate, the XSD schema savers, are always enabled
        /// in MvvmLight.
        /// </summary>
        public ImportExportCommandsHolder()
        {
            LoadSharedDataCmd = new ExceptionHandleRelayCommand(ImportSharedData, CanLoadSharedData);
            GeologOldCmd = new RelayCommand(() => { }, CanWorkWithOldGeologFiles, false);
            ExportDataToXmlCmd = new RelayCommand(ExportDataToXml, CanImportExportOldFormatData, false);
            SaveGeneralReportXmlSchemeCmd = new RelayCommand(SaveGeneralReportXmlScheme, false);
            SaveGeneralWaterReportXmlSchemeCmd = new RelayCommand(SaveGeneralWaterReportXmlScheme, false);
            SaveHoleCatalogReportXmlSchemeCmd = new RelayCommand(SaveHoleCatalogReportXmlScheme, false);
            ImportDataFromGeolog4Cmd = new RelayCommand(ImportDataFromGeolog4, CanImportExportOldFormatData, false);
            ExportDataToGeoDrawCmd = new RelayCommand(ExportDataToGeoDraw, CanImportExportOldFormatData, false);
            ImportDataFromLaboratory4Cmd = new ExceptionHandleRelayCommand(ImportTaresDataFromLaboratory4, CanImportExportOldFormatData);
            ImportExperimentsDataCmd = new ExceptionHandleRelayCommand(ImportExperimentsData, CanImportExportOldFormatData);
            ImportHolesCmd = new ExceptionHandleRelayCommand(ImportHoles, CanImportHoles);
            SaveConsolidationXmlSchemeCmd = new RelayCommand(SaveConsolidationXmlScheme, false);
            SaveFreezingXmlSchemeCmd = new RelayCommand(SaveFreezingXmlScheme, false);
            SaveCompressionFrozenXmlSchemeCmd = new RelayCommand(SaveCompressionFrozenXmlScheme, false);
            SaveTriaxCompressionXmlSchemeCmd = new RelayCommand(SaveTriaxCompressionXmlScheme, false);
        }

        public RelayCommand ExportDataToXmlCmd { get; private set; }
        public RelayCommand SaveGeneralReportXmlSchemeCmd { get; private set; }
        public RelayCommand SaveGeneralWaterReportXmlSchemeCmd { get; private set; }
        public RelayCommand SaveHoleCatalogReportXmlSchemeCmd { get; private set; }
        public RelayCommand SaveConsolidationXmlSchemeCmd { get; private set; }
        public RelayCommand SaveFreezingXmlSchemeCmd { get; private set; }
        public RelayCommand SaveCompressionFrozenXmlSchemeCmd { get; private set; }
        public RelayCommand SaveTriaxCompressionXmlSchemeCmd { get; private set; }
        public RelayCommand ImportDataFromGeolog4Cmd { get; private set; }
        public RelayCommand ExportDataToGeoDrawCmd { get; private set; }
        public ExceptionHandleRelayCommand ImportDataFromLaboratory4Cmd { get; private set; }
        public ExceptionHandleRelayCommand ImportExperimentsDataCmd { get; private set; }
        public ExceptionHandleRelayCommand ImportHolesCmd { get; private set; }

        public ExceptionHandleRelayCommand LoadSharedDataCmd { get; private set; }
        public RelayCommand GeologOldCmd { get; private set; }

        /// <summary>
        /// A null CurrentSource means no source is loaded, so the command is disabled rather than
        /// throwing on IsOpened.
        /// </summary>
        private bool CanLoadSharedData()
        {
            if (CurrentSource == null) return false;

            return CurrentSource.IsOpened;
        }

        /// <summary>
        /// The user confirms first because the shared data will be overwritten; declining or
        /// cancelling the dialog leaves everything untouched.
        /// </summary>
        private void ImportSharedData()
        {
            if (!MsgSender.Question(Resources.DataBaseMenuVM_SharedDataWillBeErased_Question))
                return;

            string filePath = null;
            var msg = new OpenFileDialogMessage
                      {
                          Title = Resources.OpenImportFile,
                          Filter = Resources.GeologFileFilter,
                          Callback = result => filePath = result
                      };

            // The path is known only if a registered recipient handles the message synchronously
            // and invokes Callback before Send returns; otherwise filePath stays null and the next
            // check exits.
            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            // The shared collections are reloaded inside both scopes, right after the import, so
            // the view models re-read the model before the success message is shown outside them.
            using (new BusyStateHelper(true))
            using (new ConnectPolicy(ProjectManager.Instance))
            {
                CurrentSource.ImportSharedData(filePath);

                foreach (var collectionVM in ModelVM.SharedCollections)
                    collectionVM.LoadChangesFromModel(true);
            }
            MsgSender.Info(Resources.ImportDataSucceed);
        }

        /// <summary>
        /// Stricter than CanLoadSharedData: the source must exist and be opened, and a project must
        /// also be open.
        /// </summary>
        private bool CanWorkWithOldGeologFiles()
        {
            if (CurrentSource == null) return false;

            return CurrentSource.IsOpened && ModelVM.IsProjectOpened;
        }

        private bool CanImportExportOldFormatData()
        {
            return ModelVM.IsProjectOpened;
        }

        /// <summary>
        /// Writes the current model's summary report to an XML file. Only
        /// XmlInteroperationException is caught and shown; any other exception escapes the plain
        /// RelayCommand.
        /// </summary>
        private void ExportDataToXml()
        {
            string filePath = null;
            var msg = new SaveFileDialogMessage
                      {
                          Title = Resources.ExportDataToXmlFile,
                          Filter = Resources.XmlFileFilter,
                          Callback = result => filePath = result
                      };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            try
            {
                using (new BusyStateHelper(true))
                {
                    ModelXmlInteroperation.WriteSummaryReportXml(CurrentSource.Model, filePath);
                }

                // Reached only when the write returned normally, so a caught exception never
                // produces the success message.
                MsgSender.Info(Resources.GeologV4Convertor_ExportSucceed);
            }
            catch (XmlInteroperationException e)
            {
                MsgSender.UnhandleExceptionMsgBox(e);
            }
        }

        /// <summary>
        /// This and the other schema savers follow one pattern: ask for an .xsd path, then write a
        /// fixed schema. They are static and never touch the project, which is why their commands
        /// have no CanExecute condition.
        /// </summary>
        private static void SaveGeneralReportXmlScheme()
        {
            string filePath = null;
            var msg = new SaveFileDialogMessage
                      {
                          Title = Resources.SaveGeneralReportXmlScheme,
                          Filter = Resources.XsdFileFilter,
                          Callback = result => filePath = result
                      };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            ModelXmlInteroperation.SaveSummaryReportXmlSchema(filePath);
        }

        private static void SaveGeneralWaterReportXmlScheme()
        {
            string filePath = null;
            var msg = new SaveFileDialogMessage
            {
                Title = Resources.SaveGeneralWaterReportXmlScheme,
                Filter = Resources.XsdFileFilter,
                Callback = result => filePath = result
            };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            ModelXmlInteroperation.SaveSummaryWaterReportXmlSchema(filePath);
        }

        private static void SaveHoleCatalogReportXmlScheme()
        {
            string filePath = null;
            var msg = new SaveFileDialogMessage
            {
                Title = Resources.SaveHoleCatalogReportXmlScheme,
                Filter = Resources.XsdFileFilter,
                Callback = result => filePath = result
            };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            ModelXmlInteroperation.SaveHoleCatalogReportXmlSchema(filePath);
        }

        private static void SaveConsolidationXmlScheme()
        {
            string filePath = null;
            var msg = new SaveFileDialogMessage
                      {
                          Title = Resources.SaveConsolidationXmlScheme,
                          Filter = Resources.XsdFileFilter,
                          Callback = result => filePath = result
                      };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            ModelXmlInteroperation.SaveConsolidationXmlSchema(filePath);
        }

        private static void SaveFreezingXmlScheme()
        {
            string filePath = null;
            var msg = new SaveFileDialogMessage
                      {
                          Title = Resources.SaveFreezingXmlScheme,
                          Filter = Resources.XsdFileFilter,
                          Callback = result => filePath = result
                      };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            ModelXmlInteroperation.SaveFreezingXmlSchema(filePath);
        }

        private static void SaveCompressionFrozenXmlScheme()
        {
            string filePath = null;
            var msg = new SaveFileDialogMessage
            {
                Title = Resources.SaveCompressionFrozenXmlScheme,
                Filter = Resources.XsdFileFilter,
                Callback = result => filePath = result
            };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            ModelXmlInteroperation.SaveCompressionFrozenXmlSchema(filePath);
        }

        private static void SaveTriaxCompressionXmlScheme()
        {
            string filePath = null;
            var msg = new SaveFileDialogMessage
            {
                Title = Resources.SaveTriaxCompressionXmlScheme,
                Filter = Resources.XsdFileFilter,
                Callback = result => filePath = result
            };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            ModelXmlInteroperation.SaveTriaxCompressionXmlSchema(filePath);
        }

        /// <summary>
        /// The save dialog is seeded from the last exported path. For example, a stored
        /// "C:\Data\site.gdb" gives InitialDirectory "C:\Data" and FileName "site". OverwritePrompt
        /// is off, so picking an existing file raises no overwrite question.
        /// </summary>
        private void ExportDataToGeoDraw()
        {
            string filePath = null;
            var otherOptions = VMLocator.GlobalStatic.Options.Other;
            var msg = new SaveFileDialogMessage
                      {
                          Title = Resources.ExportDataToGeolog4,
                          Filter = Resources.GeoDrawExportFileFilter,
                          InitialDirectory = Path.GetDirectoryName(otherOptions.LastExportedGdDbFilePath),
                          FileName = Path.GetFileNameWithoutExtension(otherOptions.LastExportedGdDbFilePath),
                          OverwritePrompt = false,
                          Callback = result => filePath = result
                      };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            // The path is stored before the export runs, so a failed export still becomes the next
            // default.
            otherOptions.LastExportedGdDbFilePath = filePath;
            
            using (new BusyStateHelper(true))
            using (var exporter = new ToGeoDrawDataExporter(CurrentSource.Model, ExportToGdHelper.CreateProjectConnectionInfo(), ExportToGdHelper.CreateProgramDescription()))
            {
                // A true result from the helper means a convertor exception was caught and
                // handled. The method then returns inside the using blocks, which still disposes
                // the exporter and busy state, and the success message is skipped.
                if (ExportToGdHelper.CatchGeologV4ConvertorException(() => 
                    exporter.SaveData(AppDomain.CurrentDomain.BaseDirectory, filePath)))
                    return;
            }
            MsgSender.Info(Resources.GeologV4Convertor_ExportSucceed);
        }

        /// <summary>
        /// Shared by the Geolog 4 and Laboratory 4 imports. createAdapter builds the loader for the
        /// model from the .geo flag. vmsForImport lists the collection view models to refresh
        /// afterwards. The refresh runs even if the loader hit a convertor exception; only the
        /// final message depends on it.
        /// </summary>
        private void ImportOldFormatData(string dlgTitle, string dlgFilter, 
            Func<GeoLabModel, bool, OldDbFormatDataAdapter> createAdapter, ICollectionViewModel[] vmsForImport)
        {
            string filePath = null;
            var msg = new OpenFileDialogMessage
                      {
                          Title = dlgTitle,
                          Filter = dlgFilter,
                          Callback = result => filePath = result
                      };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            bool catchGeologV4ConvertorException;
            using (new BusyStateHelper(true))
            {
                // The comparison is exact and case-sensitive: "a.geo" counts as a geo file, but
                // "A.GEO" does not and takes the non-geo path.
                bool isGeoFile = Path.GetExtension(filePath) == ".geo";
                // The adapter is disposed as soon as LoadData finishes, before any view model
                // reads the model.
                using (var importer = createAdapter(CurrentSource.Model, isGeoFile))
                {
                    catchGeologV4ConvertorException = ExportToGdHelper.CatchGeologV4ConvertorException(() => importer.LoadData(filePath));
                }

                if (!isGeoFile)
                    //для геологических 4-х файлов список приборов загружается при заполнении таблицы приборов все-таки
                    ImportDataFromOldFormatHelper.FillShiftDevicesList();

                // Every collection reloads before any collection is checked for errors, so the
                // checks run after every listed collection has its new data. IGE statistics, the
                // data refresh and the shift notifications run last, inside the same transaction.
                using (DataUpdateManager.Instance.BeginTransaction())
                {
                    foreach (ICollectionViewModel collectionVM in vmsForImport)
                   	    collectionVM.LoadChangesFromModel(true);

                    foreach (ICollectionViewModel collectionVM in vmsForImport)
                        collectionVM.CheckAllObjectsForErrors();

                    DataUpdateManager.Instance.IgePropsManager.UpdateAllIgeStatistics();
                    DataUpdateManager.Instance.RaiseDataRefreshed();
                    ModelVM.ProjectData.SoilProbeCollectionVM.ShiftParamsChanged();
                    ModelVM.ProjectData.SoilProbeCollectionVM.ShiftDalniisChanged();
                }
            }
            // Uses the helper's result captured earlier: true means an exception was already
            // reported, so no success message follows.
            if (!catchGeologV4ConvertorException) MsgSender.Info(Resources.ImportDataSucceed);
        }

        /// <summary>
        /// Импортирует данные из 4-й версии Лаборатории
        /// </summary>
        private void ImportDataFromGeolog4()
        {
            var sdvmc = ModelVM.SharedData;
            var pdvmc = ModelVM.ProjectData;
            var vmsForImport = new ICollectionViewModel[]
                               {
                                   sdvmc.DynZndDeviceCollectionVM,
                                   pdvmc.HoleCollectionVM, 
                                   pdvmc.IgeCollectionVM, 
                                   pdvmc.WaterHorizonCollectionVM, 
                                   pdvmc.SoilProbeCollectionVM,
                                   pdvmc.WaterProbeCollectionVM,
                                   pdvmc.StatZndPointCollectionVM,
                                   pdvmc.StampCollectionVM,
                                   pdvmc.DynZndPointCollectionVM
                               };

            // One dialog accepts both formats: a ".geo" file goes to GeologV4DataAdapter, any
            // other extension to LaboratoryV4ExperimentsAdapter.
            OldDbFormatDataAdapter createAdapter(GeoLabModel model, bool isGeoFile)
            {
                if (isGeoFile)
                    return new GeologV4DataAdapter(model);
                return new LaboratoryV4ExperimentsAdapter(model);
            }
            
            ImportOldFormatData(Resources.ImportDataFromGeolog4, 
                Resources.Geolog4FileFilter, createAdapter, vmsForImport);
        }

        /// <summary>
        /// The adapter ignores the .geo flag and always loads tares, and only shared equipment
        /// collections are refreshed. ImportOldFormatData still uses the flag to decide whether to
        /// fill the shift devices list.
        /// </summary>
        private void ImportTaresDataFromLaboratory4()
        {
            var sdvmc = ModelVM.SharedData;
            var vmsForImport = new ICollectionViewModel[]
                               {
                                   sdvmc.BuksaCollectionViewModel,
                                   sdvmc.RingCollectionViewModel, 
                                   sdvmc.DynamometerCollectionViewModel, 
                                   sdvmc.AreometerCollectionVM, 
                                   sdvmc.PycnometerCollectionViewModel,
                                   sdvmc.FeColorimeterCollectionViewModel
                               };
            
            ImportOldFormatData(Resources.ImportDataFromLaboratory4, 
                Resources.Laboratory4FileFilter,
                (model, isGeoFile) => new LaboratoryV4TaresDataAdapter(model), vmsForImport);
        }

        /// <summary>
        /// Read from ProjectManager on every access and may be null. Only the shared-data and
        /// old-Geolog checks test it for null; the other paths use it as is.
        /// </summary>
        private GeoModelHolder CurrentSource
        {
            get { return ProjectManager.Instance.CurrentSource; }
        }

        /// <summary>
        /// The handler is chosen by exact, case-sensitive extension: ".geol" uses
        /// ImportLabDataCommandHelper and ".xml" uses ImportFromXmlCommandHelper. Any other
        /// extension leaves helper null, so nothing happens and no message is shown.
        /// </summary>
        private void ImportExperimentsData()
        {
            string filePath = null;
            var msg = new OpenFileDialogMessage
            {
                Title = Resources.ImportLabData_DialogTitle,
                Filter = Resources.ImportLabData_FileFilter,
                Callback = result => filePath = result
            };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            ImportCommandHelper helper = null;
            switch(Path.GetExtension(filePath))
            {
                case ".geol":
                    helper = new ImportLabDataCommandHelper(CurrentSource);
                    break;
                case ".xml":
                    helper = new ImportFromXmlCommandHelper(CurrentSource);
                    break;
            }
            if (helper != null)
                helper.ImportObjects(filePath);
        }

        /// <summary>
        /// Only an exact ".xml" extension is handled; any other file is ignored without a message.
        /// Unlike the experiments import, the file path goes to the helper's constructor, not to
        /// ImportObjects.
        /// </summary>
        private void ImportHoles()
        {
            string filePath = null;
            var msg = new OpenFileDialogMessage
            {
                Title = Resources.ImportHoles_DialogTitle,
                Filter = Resources.ImportHoles_FileFilter,
                Callback = result => filePath = result
            };

            Messenger.Default.Send(msg);

            if (string.IsNullOrEmpty(filePath)) return;

            ImportHolesHelper helper = null;
            switch (Path.GetExtension(filePath))
            {
                case ".xml":
                    helper = new ImportHolesHelper(CurrentSource, filePath);
                    break;
            }
            if (helper != null)
                helper.ImportObjects();
        }

        /// <summary>
        /// Same condition as CanImportExportOldFormatData: an open project is enough, whatever the
        /// state of CurrentSource.
        /// </summary>
        bool CanImportHoles()
        {
            return ModelVM.IsProjectOpened;
        }
    }
}
