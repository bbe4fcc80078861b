namespace Geolog.ViewModels.LabDevices.Compress
{
    using System.Linq.Expressions;
    using BaseCode;
    using DeformationCorrection;
    using Sybedor.LabDevices.Compress;

    /// <summary>
    /// Обертка для компессионного прибора
    /// </summary>
    public sealed class CompressViewModel : BaseItemVM<CompressTare>
    {
        /// <summary>
        /// Поправка прибора на податливость, VM
        /// </summary>
        public DeformationCorrectionCollectionViewModel CorrectionViewModel { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompressViewModel"/> class.
        /// </summary>
        /// <param name="compressTare">модель компрессионного прибора</param>
        /// <param name="collectionVm">VM коллекции компрессионных приборов</param>
        public CompressViewModel(CompressTare compressTare, ICollectionViewModel collectionVm)
            : base(compressTare, collectionVm)
        {
            // A fresh collection VM is built for the model's correction table; the handler is
            // subscribed before loading so later edits mark this device as modified.
            CorrectionViewModel = new DeformationCorrectionCollectionViewModel();
            CorrectionViewModel.ChangeColl += DeformationCorrection_OnChanged;
            // The table list is shared with the model, so edits made through the collection land
            // directly in the device data.
            CorrectionViewModel.DeformationCorrectionItems = DataObject.DeformationCorrectionTable;
            CorrectionViewModel.LoadDeformationCollection();
        }

        /// <summary>
        /// Обработчик изменения поправки на податливость
        /// </summary>
        private void DeformationCorrection_OnChanged()
        {
            Modify(() => CorrectionViewModel);
        }

        /// <summary>
        /// обновление VM
        /// </summary>
        private void Refreshing()
        {
            // Rebuilds the correction collection when the data object is swapped, so the table
            // never keeps rows from the previous device.
            CorrectionViewModel = new DeformationCorrectionCollectionViewModel();
            CorrectionViewModel.ChangeColl += DeformationCorrection_OnChanged;
            CorrectionViewModel.DeformationCorrectionItems = DataObject.DeformationCorrectionTable;
            CorrectionViewModel.LoadDeformationCollection();
            // The property is replaced by a new instance, so bindings must be told explicitly.
            RaisePropertyChanged(() => CorrectionViewModel);
        }

        protected override void OnDataObjectChanged()
        {
            Refreshing();
        }

        protected override string NameFieldTitle => "Номер";
    }
}
