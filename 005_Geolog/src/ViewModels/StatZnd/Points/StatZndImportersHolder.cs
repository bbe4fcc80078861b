/*
 * Runs the static sounding import command. It asks for files through messenger messages and
 * chooses an importer from the first file's extension. It then collects the extra input that
 * importer needs and adds the imported points to the point collection inside one transaction. The
 * dialog helpers read captured locals right after Messenger.Send, so they depend on the dialog
 * handlers running their callbacks before Send returns. Each failure or cancelled step ends the
 * import with a message, and nothing is added.
 */
using System;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Exceptions;
using Sybedor.StatZnd.Importers;
using Sybedor.StatZnd.Points;
using System.Collections.Generic;
using Geolog.ViewModels.Helpers;

namespace Geolog.ViewModels.StatZnd.Points
{
    /// <summary>
    /// Класс для обработки импорта испытаний статического зондирования.
    /// </summary>
    public sealed class StatZndImportersHolder
    {
        private readonly StatZndPointCollectionVM _pointCollectionVM;

        /// <summary>
        /// Возвращает имена файлов для импорта испытаний статического зондирования.
        /// </summary>
        /// <returns>Имена файлов для импорта.</returns>
        private static IEnumerable<string> GetImportDataFileNames(out string ext)
        {
            string[] fileNames = null;
            var mess = new OpenFileDialogMessage
            {
                Title = Resources.StatZndmportDataFile_SelectImportDataFiles,
                Filter = Resources.StatZndImporterFileNameFilter,
                Multiselect = true,
                FileNames = result =>
                {
                    fileNames = result;
                }
            };
            Messenger.Default.Send(mess);
            ext = "";
            if (fileNames != null)
            {
                ext = Path.GetExtension(fileNames.First());
                return fileNames;
            }
            return null;
        }

        /// <summary>
        /// Null when the handler did not supply a number, which DoImport treats as a cancelled
        /// import.
        /// </summary>
        private static int? GetStatZndPointNumber()
        {
            int? number = null;
            Messenger.Default.Send(new StatZndPointNameMessage(result => { number = result; }));

            return number;
        }

        /// <summary>
        /// Null unless the dialog was confirmed. Item1 is the cone area and Item2 the muff area,
        /// the order TestK2Importer takes them in.
        /// </summary>
        private static Tuple<double, double> GetStatZndKitData()
        {
            SelectStatZndKitDataVM data = null;
            var vm = new SelectStatZndKitDataVM();
            Messenger.Default.Send(new ModalDialogMessage<SelectStatZndKitDataVM>(vm,
                (confirmed, d) =>
                {
                    if (!confirmed) return;
                    data = d;
                }, null));
            if (data == null)
            {
                return null;
            }

            return Tuple.Create(data.ConeSquare, data.MuffSquare);
        }

        /// <summary>
        /// CSV needs a point number, GXL needs cone and muff areas, and TXT needs no extra input.
        /// Any other extension leaves the importer null and ends with an unsupported-type error.
        /// </summary>
        private void DoImport()
        {
            var fileNames = GetImportDataFileNames(out var fileExtension);

            if (fileNames == null)
            {
                return;
            }

            IStatZndImporter importer = null;

            switch (fileExtension.ToLower())
            {
                case ".csv":
                    var pointNumber = GetStatZndPointNumber();
                    if (!pointNumber.HasValue)
                    {
                        MsgSender.Error(Resources.StatZndImport_NoNumberStaticProbe);
                        return;
                    }

                    importer = new Pica17Importer(pointNumber.Value);
                    break;
                case ".gxl":
                    var kitData = GetStatZndKitData();
                    if (kitData == null)
                    {      
                        MsgSender.Error(Resources.StatZndImport_NoAreaConeOrMuff);
                        return;
                    }

                    importer = new TestK2Importer(kitData.Item1, kitData.Item2);
                    break;
                case ".txt":
                    importer = new CPTUImporter();
                    // Only the first file is read, because of the break at the end of the first
                    // pass. If its text contains "Sounding ID", GMEnviImporter replaces
                    // CPTUImporter for all chosen files.
                    foreach (var path in fileNames)
                    {
                        using (var reader = new StreamReader(path))
                        {
                            var text = reader.ReadToEnd();
                            if (text.Contains("Sounding ID"))
                            {
                                importer = new GMEnviImporter();
                            }
                        }

                        break;
                    }
                    break;
            }

            if (importer == null)
            {
                MsgSender.Error(Resources.ThisTypeOfFileIsNotSupported);
                return;
            }

            StatZndPoint[] addedSingles;

            try
            {
                addedSingles = importer.Import(fileNames);
            }
            catch (StatZndImportException ex)
            {
                MsgSender.ExceptionListMsgBox(ex, Resources.StatZndImport_WhenImportDataErrorOccurred);
                return;
            }

            if (addedSingles == null || !addedSingles.Any())
            {
                MsgSender.Warning(Resources.StatZndImport_NoDataForImport);
                return;
            }

            // Adding the models, loading their view models and checking for errors all happen
            // inside one transaction.
            using (GeoApiTransactManager.Instance.BeginTransaction())
            {
                foreach (var item in addedSingles)
                {
                    _pointCollectionVM.ModelCollection.Add(item);
                }

                // Returns the view models created for the newly added models, which OnObjectsAdded
                // then receives.
                var addedVMs = _pointCollectionVM.LoadChangesFromModel(true);
                _pointCollectionVM.CheckAllObjectsForErrors();

                MsgSender.Info(Resources.ImportDataSucceed);

                _pointCollectionVM.OnObjectsAdded(addedVMs);
            }
        }

        /// <summary>
        /// Сервис импорта точек статического зондирования.
        /// </summary>
        /// <param name="pointCollectionVM">Коллекция точек статического зондирования, в которую выполняется импорт.</param>
        public StatZndImportersHolder(StatZndPointCollectionVM pointCollectionVM)
        {
            _pointCollectionVM = pointCollectionVM;
            ImportCmd = new RelayCommand(DoImport);
        }

        /// <summary>
        /// Команда импорта точек статического зондирования.
        /// </summary>
        public RelayCommand ImportCmd { get; set; }
    }
}
