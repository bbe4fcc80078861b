/*
 * Holds two types for NO₃ˉ colorimeter tares. The collection view model supplies the tab caption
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
    public sealed class No3ColorimeterTareCollectionViewModel : BaseCollectionVM<No3ColorimeterTare, No3ColorimeterTareViewModel, No3ColorimeterTareCollection>
    {
        public No3ColorimeterTareCollectionViewModel(No3ColorimeterTareCollection modelColl)
            : base(modelColl)
        {
        }

        #region Other Properties

        protected override string GetTabCaption()
        {
            return "Колориметр NO₃ˉ";
        }

        protected override No3ColorimeterTareViewModel CreateViewModel(No3ColorimeterTare dataItem)
        {
            return new No3ColorimeterTareViewModel(dataItem, this);
        }

        #endregion Other Properties
    }

    public sealed class No3ColorimeterTareViewModel : BaseColorimeterTareViewModel<No3ColorimeterTare>
    {
        public No3ColorimeterTareViewModel(No3ColorimeterTare colorimeter, ICollectionViewModel collectionVm)
            : base(colorimeter, collectionVm)
        {
            // Assigns the same tare the base constructor already received; what this assignment
            // triggers is up to the DataObject setter of BaseItemVM.
            DataObject = colorimeter;
        }
    }
}
