/*
 * Starts an ASIS compression import for one CompressionExperimentVM, either from a database folder
 * or from XML files. Each entry point creates the matching dialog view model with the shared
 * compression import options. It sends that view model as a modal dialog message through the MVVM
 * Light messenger. When the dialog is confirmed, the callback writes the chosen date, the
 * second-curve flag and the prepared load table into the experiment.
 */
using System;
using System.Linq;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels.Common.ImportAsis;
using Geolog.ViewModels.Experiments.MechanicalExperiment;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm.Other.ImportAsis;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.Experiments.Mechanical.Compression;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Compression.ImportAsis
{
    /// <summary>
    /// ViewModel для работы с импортом экспериментов на компрессию.
    /// </summary>
    public sealed class ImportAsisCompressionVM : ImportAsisVM
    {
        private static ImportAsisOptionVM Options => VMLocator.GlobalStatic.Options.Other.ImportAsis.CompressionExpirement;

        private readonly CompressionExperimentVM _experiment;

        public ImportAsisCompressionVM( CompressionExperimentVM experiment )
        {
            _experiment = experiment;
        }

        private void ImportAsisCompressionWndCallback( bool confirmed, BaseImportAsisVM<ImportAsisCompressionResults> dialogVm )
        {
            if (!confirmed || dialogVm == null)
                return;

            var res = dialogVm.Results;

            if (res == null)
                return;

            // A missing experiment is created first, and IsManual is set to false before the
            // imported values are written.
            if (!_experiment.IsExist)
                _experiment.AddExperiment();

            _experiment.IsManual = false;

            _experiment.Date = res.Date;
            _experiment.IsSecondCurveExist = res.IsCurve2Exist;

            // The rows are built lazily and enumerated by RewriteCompressionExperimentTable, which
            // receives the whole imported table; for example, a load of 12.34567 is stored as
            // 12.346.
            var compressionExpData = res.TestCompressions.Select( item =>
                new CompressionExperimentTableItem
                {
                    Load = Math.Round(item.Load, 3), //Нагрузка записывается в Геолог с тремя знаками после запятой, чтобы не усложнять реализацию.
                    IsLoad = item.IsLoad,
                    N1 = item.N1,
                    N1W = item.N1W
                } );

            _experiment.CompressionExperimentTable.RewriteCompressionExperimentTable( compressionExpData );
        }

        private bool CanImport()
        {
            // True only when an experiment already exists and the user answers no to rewriting its
            // table; the user is not asked when there is no experiment yet.
            return _experiment.IsExist && !MsgSender.Question(Resources.RewriteTableOfExperimentaData_Question);
        }

        private void ImporExecute<T>( object invocator )
            where T : BaseImportAsisVM<ImportAsisCompressionResults>, new()
        {
            // A true result cancels the import before any dialog is shown.
            if (CanImport())
                return;

            var dialogVm = new T { Options = Options };
            var showDialogMessage = new ModalDialogMessage<T>( dialogVm, ImportAsisCompressionWndCallback, invocator );
            Messenger.Default.Send( showDialogMessage );
        }

        protected override void ImportDbCmd_Execute( object invocator )
        {
            ImporExecute<ImportAsisCompressionDbVM>( invocator );
        }

        protected override void ImportXmlCmd_Execute( object invocator )
        {
            ImporExecute<ImportAsisCompressionXmlVM>( invocator );
        }
    }
}
