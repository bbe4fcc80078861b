/*
 * Exposes import settings for binding. The outer view-model creates a child view-model for each of
 * its two experiment settings (compression and shift) the first time that setting is read, and
 * returns the same child on every later read. Each child passes its two directory paths straight
 * to the wrapped option object. A child setter writes to the model and raises a change
 * notification only when the new path differs from the stored one. The outer class is not a
 * ViewModelBase and raises no notifications itself.
 */
using Common.Data;
using Geolog.Helpers.WeakEvents;
using GalaSoft.MvvmLight;
using Options.Other.ImportAsis;

namespace Geolog.ViewModels.OptionsVm.Other.ImportAsis
{
    /// <summary>
    /// Import asis options view-model
    /// </summary>
    public sealed class ImportAsisOptionsVM
    {
        private readonly ImportAsisOptions _model;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model">Model for binding</param>
        public ImportAsisOptionsVM(ImportAsisOptions model)
        {
            _model = model;
        }

        /// <summary>
        /// Built on the first read of CompressionExpirement and kept. If the model later gets a
        /// different CompressionExpirement object, this child keeps pointing at the old one.
        /// </summary>
        private ImportAsisOptionVM _compressionExpirement;
        /// <summary>
        /// Compression expirement options
        /// </summary>
        public ImportAsisOptionVM CompressionExpirement =>
            _compressionExpirement ?? (_compressionExpirement = new ImportAsisOptionVM(_model.CompressionExpirement));

        private ImportAsisOptionVM _shiftExpirement;
        /// <summary>
        /// Shift expirement options
        /// </summary>
        public ImportAsisOptionVM ShiftExpirement =>
            _shiftExpirement ?? (_shiftExpirement = new ImportAsisOptionVM(_model.ShiftExpirement));
    }


    /// <summary>
    /// Import asis options view-model
    /// </summary>
    public sealed class ImportAsisOptionVM : ViewModelBase
    {
        private readonly ImportAsisOption _model;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model">Model for binding</param>
        public ImportAsisOptionVM(ImportAsisOption model)
        {
            _model = model;
        }

        public string ProjectWithDatabaseDir
        {
            get => _model.ProjectWithDatabaseDir;
            set
            {
                // Assigning an equal string returns early, so assigning the same path again
                // neither writes nor notifies.
                if (_model.ProjectWithDatabaseDir == value)
                    return;
                _model.ProjectWithDatabaseDir = value;
                RaisePropertyChanged(() => ProjectWithDatabaseDir);
            }
        }

        public string XmlFilesDir
        {
            get => _model.XmlFilesDir;
            set
            {
                if (_model.XmlFilesDir == value)
                    return;
                _model.XmlFilesDir = value;
                RaisePropertyChanged(() => XmlFilesDir);
            }
        }
    }
}
