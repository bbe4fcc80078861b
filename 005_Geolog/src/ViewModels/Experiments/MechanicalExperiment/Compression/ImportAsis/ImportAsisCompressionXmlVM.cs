/*
 * Backs the XML import dialog for compression data, where the user picks one file per curve and
 * each loaded record is passed to the shared results object. Picking a curve 2 file is enabled
 * only once curve 1 is set. Each file is read with the V32 reader, falling back to the V33 reader
 * when that returns null.
 */
using System.Windows.Input;
using Geolog.ViewModels.Common.ImportAsis;
using Sybedor.Experiments.Mechanical.Compression;
using Microsoft.WindowsAPICodePack.Dialogs;
using ImportASIS.Common;
using ImportASIS.Compression;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Compression.ImportAsis
{
    public sealed class ImportAsisCompressionXmlVM : BaseImportAsisXmlVM<CompressionData, ImportAsisCompressionResults>
    {
        private readonly CompressionAsisV32Reader _asisV32Reader = new CompressionAsisV32Reader();
        private readonly CompressionAsisV33Reader _asisV33Reader = new CompressionAsisV33Reader();

        private string _curve1FilePath;
        private string _curve2FilePath;
        public ImportAsisCompressionXmlVM()
        {
            SelectCurve1FilePathCmd = CreateCommand( SelectCurve1FilePath );
            // The second command's can-execute check reads Results.IsCurve1Exist, so curve 1 has
            // to be chosen first.
            SelectCurve2FilePathCmd = CreateCommand( SelectCurve2FilePath, () => Results.IsCurve1Exist );
        }

        #region props

        public ICommand SelectCurve1FilePathCmd { get; private set; }
        public ICommand SelectCurve2FilePathCmd { get; private set; }

        public string Curve1FilePath
        {
            get => _curve1FilePath;
            private set
            {
                // Change notification is raised only when the path actually changes.
                if(_curve1FilePath == value)
                    return;

                _curve1FilePath = value;
                RaisePropertyChanged( () => Curve1FilePath );
            }
        }

        public string Curve2FilePath
        {
            get => _curve2FilePath;
            private set
            {
                if (_curve2FilePath == value)
                    return;

                _curve2FilePath = value;
                RaisePropertyChanged( () => Curve2FilePath );
            }
        }

        #endregion

        #region Methods

        private void SelectCurve1FilePath( string filePath, CompressionData data )
        {
            Curve1FilePath = filePath;
            Results.SetCurve1( data );
        }

        private void SelectCurve2FilePath( string filePath, CompressionData data )
        {
            Curve2FilePath = filePath;
            // Unlike curve 1, choosing curve 2 does not update the OK button state, because
            // SetCurve2 reports nothing.
            Results.SetCurve2(data);
        }

        protected override CompressionData LoadFile( string filePath )
            => _asisV32Reader.Read( filePath ) ?? _asisV33Reader.Read( filePath );
        #endregion
    }
}
