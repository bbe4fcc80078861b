/*
 * Runs the import flow shared by the import commands. ImportObjects resolves a file path and shows
 * the import options dialog through the messenger. If the user confirms, it opens a data-layer
 * transaction, copies the dialog options into ImportData and runs the subclass's
 * ImportObjectsAction with a duplicate-name validator. It then reloads the subclass's view-model
 * collections inside an update transaction. Subclasses supply the collections, the import itself,
 * the default path, the buffer flag, and hooks that run after the refresh and after the
 * transaction. Duplicate names are put to the user through MatchesFindedMessage.
 */
using System;
using System.Linq;
using Common;
using Common.Data.Import;
using Geolog.ViewModels.Helpers;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using GeoDal;
using Sybedor.Import;

namespace Geolog.ViewModels.ImportHelpers
{
    internal abstract class ImportCommandHelper
    {
        protected readonly GeoModelHolder ModelHolder;

        /// <summary>
        /// Assigned inside ImportObjects before ImportObjectsAction and the hooks run; null before
        /// the first import.
        /// </summary>
        protected Sybedor.Import.ImportInputData ImportData { get; private set; }

        protected abstract ICollectionViewModel[] GetCollections();

        protected abstract void ImportObjectsAction(CollectionNamesValidator validator);

        /// <summary>
        /// Asks whether to continue despite duplicates and returns the answer set by the message
        /// callback, or false if no callback runs. The prompt is sent under BusyStateHelper(false),
        /// while the import work runs under BusyStateHelper(true).
        /// </summary>
        private static bool MatchesFindedMessage(string sourceDuplicates, string destinationDuplicates)
        {
            using (new BusyStateHelper(false))
            {
                bool success = false;
                // MVVM Light's Send calls recipients synchronously, so success already holds the
                // answer when it is returned. A null duplicate list leaves its section out of the
                // message.
                Messenger.Default.Send(
                    new ImportLabDataConflictsMessage(
                        string.Format(
                            Geolog.Properties.Resources.ImportDuplicatesFinded_Error,
                            string.Format(
                                "{0}{1}{2}",
                                Environment.NewLine,
                                sourceDuplicates == null
                                    ? null
                                    : string.Format(
                                        "источнике: {0}{1}{0}{0}",
                                        Environment.NewLine,
                                        sourceDuplicates),
                                destinationDuplicates == null
                                    ? null
                                    : string.Format(
                                        "получателе: {0}{1}{0}{0}",
                                        Environment.NewLine,
                                        destinationDuplicates))),
                        result => success = result));
                return success;
            }
        }

        /// <summary>
        /// Импорт данных (только выработок).
        /// </summary>
        /// <param name="importDataVm"></param>
        private void ImportActionForWindow(CommonImportDataVm importDataVm)
        {
            // Starts from the path alone; CopyData then fills in the remaining options from the
            // dialog view model.
            ImportData = new ImportInputData
            {
                FilePath = importDataVm.FilePath
            };

            CommonImportDataHelper.CopyData(
                ImportData,
                importDataVm);

            var validator = new CollectionNamesValidator(ModelHolder.Model.ProjectData)
            {
                MatchesFindedMessage = MatchesFindedMessage
            };

            using (new BusyStateHelper(true))
            {
                ImportObjectsAction(validator);
            }
        }

        protected virtual string GetFilePath()
        {
            return null;
        }

        protected virtual bool IsBuffer()
        {
            return false;
        }

        protected virtual void OnUpdateAfterImport()
        {
        }

        protected virtual void OnImportFinished()
        {
        }

        protected ImportCommandHelper(GeoModelHolder modelHolder)
        {
            ModelHolder = modelHolder;
        }

        public void ImportObjects(string filePath = null)
        {
            // An explicit path takes precedence over the subclass default; if both are null,
            // nothing is imported.
            filePath = filePath ?? GetFilePath();

            if (filePath == null)
            {
                return;
            }

            bool isOk = false;
            var msg = new ImportExperimentsWndMessage(
                new CommonImportDataVm(filePath, IsBuffer()),
                result =>
                {
                    isOk = result;
                });

            // isOk is set by the dialog callback during Send; a cancelled dialog, or no handler at
            // all, leaves it false and the import stops.
            Messenger.Default.Send(msg);

            if (!isOk)
            {
                return;
            }

            // The import and the collection refresh share one GeoApiTransactManager transaction;
            // OnImportFinished runs only after it is disposed.
            using (GeoApiTransactManager.Instance.BeginTransaction())
            {
                ImportActionForWindow(msg.ImportDataVm);

                using (new BusyStateHelper(true))
                {
                    var projData = VMLocator.ModelStatic.ProjectData;
                    using (DataUpdateManager.Instance.BeginTransaction())
                    {
                        var collections = GetCollections();

                        // Every collection loads the model's changed objects into its view models
                        // before any error check runs, so the checks in the next loop see all
                        // collections already updated.
                        foreach (ICollectionViewModel col in collections)
                        {
                            var objects = col.LoadChangesFromModel(true);

                            col.OnObjectsAdded(objects);
                        }

                        foreach (var col in collections)
                        {
                            col.CheckAllObjectsForErrors();
                        }

                        // The combined probe list is rebuilt only when soil or water probes are
                        // among the refreshed collections.
                        if (collections.Any(col => col is SoilProbeCollectionVM || col is WaterProbeCollectionVM))
                        {
                            projData.AllProbesCollectionVM.RebuildCollection();
                        }

                        DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatisticsForModifiedProbes();
                        OnUpdateAfterImport();
                        // Shift notifications come last, after the IGE statistics and the subclass
                        // hook.
                        projData.SoilProbeCollectionVM.ShiftParamsChanged();
                        projData.SoilProbeCollectionVM.ShiftDalniisChanged();
                    }
                }
            }

            OnImportFinished();
        }
    }
}
