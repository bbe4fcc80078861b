/*
 * Wraps one compression record found in an imported folder so the user can tick it as curve 1,
 * curve 2 or both. Each flag acts like a radio button across the owning
 * ImportAsisCompressionDbVM's ProjectValues: ticking it on one item unticks it on the others. The
 * resulting choice is forwarded to the shared results object.
 */
using System;
using System.Linq;
using GalaSoft.MvvmLight;
using ImportASIS.Compression;
using ImportASIS.Database;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Compression.ImportAsis
{
    /// <summary>
    /// ViewModel для выбора экспериментов на компрессии для импорта из папки.
    /// </summary>
    public sealed class AsisProjectCompressionValueVM : Common.ImportAsis.AsisProjectValueVM
    {
        private readonly AsisProjectValue<CompressionData> _model;
        private readonly CompressionData _compressionData;
        private readonly ImportAsisCompressionDbVM _asisCompressionDbVM;

        public AsisProjectCompressionValueVM( AsisProjectValue<CompressionData> model, ImportAsisCompressionDbVM asisCompressionDbVM ) : base( model.SampleDatabaseInfo )
        {
            _model = model;
            _compressionData = model.FileData;
            _asisCompressionDbVM = asisCompressionDbVM;
        }

        public string TaskName => _compressionData.TaskName;
        public DateTime DateTimeStart => _compressionData.DateTimeStart;
        public DateTime DateTimeEnd => _compressionData.DateTimeEnd;

        private bool _isCurve1;
        public bool IsCurve1
        {
            get => _isCurve1;
            set
            {
                // Returning on an unchanged value keeps already-unticked items from passing null
                // to the results again.
                if (_isCurve1 == value)
                    return;

                _isCurve1 = value;
                RaisePropertyChanged( () => IsCurve1 );

                // Order matters: each other item being unticked calls SetCurve1 with null, so this
                // item's own SetCurve1 call with its data must come afterwards to keep the choice.
                if (value)
                    foreach (var vm in _asisCompressionDbVM.ProjectValues.Where( vm => vm != this ))
                        vm.IsCurve1 = false;

                _asisCompressionDbVM.Results.SetCurve1( value ? _compressionData : null );
            }
        }

        private bool _isCurve2;
        public bool IsCurve2
        {
            get => _isCurve2;
            set
            {
                if (_isCurve2 == value)
                    return;

                _isCurve2 = value;
                RaisePropertyChanged( () => IsCurve2 );

                if (value)
                    foreach (var vm in _asisCompressionDbVM.ProjectValues.Where( vm => vm != this ))
                        vm.IsCurve2 = false;

                _asisCompressionDbVM.Results.SetCurve2( value ? _compressionData : null );
            }
        }

        public override object Model => _model;

        /// <summary>
        /// Clearing both flags also passes null for any curve this item had set.
        /// </summary>
        public override void UncheckAll()
        {
            IsCurve1 = false;
            IsCurve2 = false;
        }
    }
}
