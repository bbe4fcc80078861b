/*
 * Colorimeter view model for Fe tares; all of its behaviour comes from
 * BaseColorimeterTareViewModel, and the constructor only forwards its arguments.
 */
namespace Geolog.ViewModels.LabDevices.Colorimeter
{
    using BaseCode;
    using Sybedor.LabDevices.Colorimeter;

    /// <summary>
    /// Обертка для колориметра
    /// </summary>
    public sealed class FeColorimeterTareViewModel : BaseColorimeterTareViewModel<FeColorimeterTare>
    {
        public FeColorimeterTareViewModel(FeColorimeterTare colorimeter, ICollectionViewModel collectionVm)
            : base(colorimeter, collectionVm)
        {
        }
    }
}
