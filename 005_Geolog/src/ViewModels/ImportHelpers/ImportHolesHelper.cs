/*
 * Imports holes from an XML holes report without using the ImportCommandHelper flow. ImportObjects
 * shows the holes options dialog and reads the file into the model with a duplicate-name validator
 * and an error resolver. It then refreshes the hole, IGE, water horizon, soil probe and water
 * probe collections in one update transaction. After loading, IGE legend ids are renumbered,
 * errors are checked and probe statistics are updated. No GeoApiTransactManager transaction wraps
 * this work, and there are no hooks.
 */
using Common.Data.Import;
using Dal;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using GeoDal;
using Sybedor;
using Sybedor.Import;
using System;
using System.Linq;
using XmlInteroperation;
using XmlInteroperation.Exceptions;

namespace Geolog.ViewModels.ImportHelpers
{
    internal class ImportHolesHelper
    {
        private readonly string _filePath;
        private readonly GeoModelHolder _currentSource;

        public ImportHolesHelper(GeoModelHolder currentSource, string filePath)
        {
            _currentSource = currentSource;
            _filePath = filePath;
        }

        private ICollectionViewModel[] GetCollections()
        {
            var projectData = VMLocator.ModelStatic.ProjectData;
            return new ICollectionViewModel[]
            {
                projectData.HoleCollectionVM,
                projectData.IgeCollectionVM,
                projectData.WaterHorizonCollectionVM,
                projectData.SoilProbeCollectionVM,
                projectData.WaterProbeCollectionVM
            };
        }

        public void ImportObjects()
        {
            // A null path ends the import before any dialog is shown.
            if (_filePath == null)
            {
                return;
            }

            bool isOk = false;
            var msg = new ImportHolesWndMessage(
                new ImportHolesDataVM(_filePath),
                result =>
                {
                    isOk = result;
                });

            // Send is synchronous, so isOk holds the dialog result on the next line; a cancelled
            // dialog leaves it false.
            Messenger.Default.Send(msg);

            if (!isOk)
            {
                return;
            }

            var validator = new CollectionNamesValidator(_currentSource.Model.ProjectData)
            {
                MatchesFindedMessage = MatchesFindedMessage
            };

            using (new BusyStateHelper(true))
            {
                ImportObjectsAction(validator, msg.ImportDataVm);
            }

            using (new BusyStateHelper(true))
            {
                var projData = VMLocator.ModelStatic.ProjectData;
                using (DataUpdateManager.Instance.BeginTransaction())
                {
                    var collections = GetCollections();

                    // All collections are loaded before the error-check loop, so each check sees
                    // the other collections already updated.
                    foreach (ICollectionViewModel col in collections)
                    {
                        var objects = col.LoadChangesFromModel(true);

                        //вот где они добавятся в коллекцию
                        col.OnObjectsAdded(objects);
                    }

                    foreach (var col in collections)
                    {
                        // Legend ids are reassigned in view-model order starting at 1, replacing
                        // earlier values, e.g. three IGEs get 1, 2 and 3. This happens before that
                        // collection's error check.
                        if (col is IgeCollectionVM)
                        {
                            var ecol = (IgeCollectionVM) col;
                            int legendId = 0;
                            foreach (var item in ecol.ViewModelCollection)
                            {
                                item.LegendId = ++legendId;
                            }
                        }

                        col.CheckAllObjectsForErrors();
                    }

                    //если зондирования - перестроить общую коллекцию
                    if (collections.Any(col => col is SoilProbeCollectionVM || col is WaterProbeCollectionVM))
                    {
                        projData.AllProbesCollectionVM.RebuildCollection();
                    }

                    // Statistics are updated only after the probes are loaded and the legend ids
                    // set.
                    DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatisticsForModifiedProbes();
                    projData.SoilProbeCollectionVM.ShiftParamsChanged();
                    projData.SoilProbeCollectionVM.ShiftDalniisChanged();
                }
            }
        }

        private void ImportObjectsAction(CollectionNamesValidator validator, ImportHolesDataVM msgImportDataVm)
        {
            try
            {
                // The dialog view model itself is passed as the option source, since it implements
                // IHoleImportData.
                ModelXmlInteroperation.ReadHolesReportXml(
                    _currentSource.Model,
                    msgImportDataVm.FilePath,
                    msgImportDataVm,
                    validator,
                    new XmlImportErrorsResolver());
            }
            catch (XmlValidationException ex)
            {
                // The validation error is shown and the method returns normally, so ImportObjects
                // still refreshes the collections with whatever the model now holds.
                using (new BusyStateHelper(false))
                {
                    MsgSender.Error(ex.Message, Resources.ImportErrors);
                }
            }
        }

        /// <summary>
        /// Same duplicate prompt as in ImportCommandHelper: a null list is omitted, and the answer
        /// set by the callback is returned, or false if no callback runs.
        /// </summary>
        private static bool MatchesFindedMessage(string sourceDuplicates, string destinationDuplicates)
        {
            using (new BusyStateHelper(false))
            {
                bool success = false;
                Messenger.Default.Send(
                    new ImportLabDataConflictsMessage(
                        string.Format(
                            Resources.ImportDuplicatesFinded_Error,
                            string.Format(
                                "{0}{1}{2}",
                                Environment.NewLine,
                                sourceDuplicates == null
                                    ? null
                                    : string.Format("источнике: {0}{1}{0}{0}", Environment.NewLine, sourceDuplicates),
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
    }
}
