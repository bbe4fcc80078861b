/*
 * Collection view model for Fe colorimeter tares. It supplies the tab caption and creates one
 * FeColorimeterTareViewModel per model item.
 */
namespace Geolog.ViewModels.LabDevices.Colorimeter
{
    using BaseCode;
    using Sybedor.LabDevices.Colorimeter;

    /// <summary>
    /// Коллекция ViewModel колриметров
    /// </summary>
    public sealed class FeColorimeterTareCollectionViewModel : BaseCollectionVM<FeColorimeterTare, FeColorimeterTareViewModel, FeColorimeterTareCollection>
    {
        public FeColorimeterTareCollectionViewModel(FeColorimeterTareCollection modelColl)
            : base(modelColl)
        {
        }

        protected override string GetTabCaption()
        {
            return "Колориметр Fe";
        }

        protected override FeColorimeterTareViewModel CreateViewModel(FeColorimeterTare dataItem)
        {
            // The collection passes itself as the owner of each item.
            return new FeColorimeterTareViewModel(dataItem, this);
        }
    }
}
