/*
 * Holds two types for NO₂ˉ colorimeter tares. The collection view model supplies the tab caption
 * and creates an item view model for each model item, passing itself as the owner. The item view
 * model adds nothing to the base class except assigning DataObject again after construction.
 */
namespace Geolog.ViewModels.LabDevices.Colorimeter
{
    using BaseCode;
    using Sybedor.LabDevices.Colorimeter;

    /// <summary>
    /// Коллекция ViewModel колриметров
    /// </summary>
    public sealed class No2ColorimeterTareCollectionViewModel : BaseCollectionVM<No2ColorimeterTare, No2ColorimeterTareViewModel, No2ColorimeterTareCollection>
    {
        public No2ColorimeterTareCollectionViewModel(No2ColorimeterTareCollection modelColl)
            : base(modelColl)
        {
        }

        #region Other Properties

        protected override string GetTabCaption()
        {
            return "Колориметр NO₂ˉ";
        }

        protected override No2ColorimeterTareViewModel CreateViewModel(No2ColorimeterTare dataItem)
        {
            return new No2ColorimeterTareViewModel(dataItem, this);
        }

        #endregion Other Properties
    }

    public sealed class No2ColorimeterTareViewModel : BaseColorimeterTareViewModel<No2ColorimeterTare>
    {
        public No2ColorimeterTareViewModel(No2ColorimeterTare colorimeter, ICollectionViewModel collectionVm)
            : base(colorimeter, collectionVm)
        {
            // Assigns the same tare the base constructor already received; what this assignment
            // triggers is up to the DataObject setter of BaseItemVM.
            DataObject = colorimeter;
        }
    }
}
