/*
 * Holds two types for NH₄⁺ colorimeter tares. The collection view model supplies the tab caption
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
    public sealed class Nh4ColorimeterTareCollectionViewModel : BaseCollectionVM<Nh4ColorimeterTare, Nh4ColorimeterTareViewModel, Nh4ColorimeterTareCollection>
    {
        public Nh4ColorimeterTareCollectionViewModel(Nh4ColorimeterTareCollection modelColl)
            : base(modelColl)
        {
        }

        #region Other Properties

        protected override string GetTabCaption()
        {
            return "Колориметр NH₄⁺";
        }

        protected override Nh4ColorimeterTareViewModel CreateViewModel(Nh4ColorimeterTare dataItem)
        {
            return new Nh4ColorimeterTareViewModel(dataItem, this);
        }

        #endregion Other Properties
    }

    public sealed class Nh4ColorimeterTareViewModel : BaseColorimeterTareViewModel<Nh4ColorimeterTare>
    {
        public Nh4ColorimeterTareViewModel(Nh4ColorimeterTare colorimeter, ICollectionViewModel collectionVm)
            : base(colorimeter, collectionVm)
        {
            // Assigns the same tare the base constructor already received; what this assignment
            // triggers is up to the DataObject setter of BaseItemVM.
            DataObject = colorimeter;
        }
    }
}
