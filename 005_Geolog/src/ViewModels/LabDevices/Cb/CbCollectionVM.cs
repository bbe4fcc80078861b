namespace Geolog.ViewModels.LabDevices.Cb
{
    using global::Cb;
    using BaseCode;
    using GalaSoft.MvvmLight.CommandWpf;
    using System.Windows.Input;

    /// <summary>
    /// Обертка коллекции конусов
    /// </summary>
    public sealed class CbCollectionVM : BaseCollectionVM<CbTare, CbVM, CbTareCollection>
    {
        /// <summary>
        /// CbCollectionVM
        /// </summary>
        /// <param name="modelColl"></param>
        public CbCollectionVM(CbTareCollection modelColl) : base(modelColl)
        {
            // Applies the standard preset to every selected cone, not only the current one.
            GenerateStandardSetOfValues = new RelayCommand(GenerateStandardSetOfVals, false);
        }

        /// <summary>
        /// Получения заголовка окна
        /// </summary>
        /// <returns></returns>
        protected override string GetTabCaption()
        {
            return "Конусы";
        }

        /// <summary>
        /// создать модель обертки для конуса
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        protected override CbVM CreateViewModel(CbTare dataItem)
        {
            return new CbVM(dataItem, this);
        }

        public ICommand GenerateStandardSetOfValues { get; private set; }
        /// <summary>
        /// Вычисляем и выставляем стандартный набор значений
        /// </summary>
        private void GenerateStandardSetOfVals()
        {
            foreach (var item in GetSelectedItems())
            {
                ((CbVM)item).GenerateStandardSetOfValues();
            }
        }
    }
}
