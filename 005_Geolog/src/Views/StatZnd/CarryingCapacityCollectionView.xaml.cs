using Geolog.AdditionalControls;
using Geolog.ViewModels.StatZnd.CarryingCapacity;

namespace Geolog.Views.StatZnd
{
    /// <summary>
    /// The list of the pile carrying capacity calculation variants of the project.
    /// </summary>
    internal sealed partial class CarryingCapacityCollectionView : BaseCollectionView<CarryingCapacityCalcVariantCollectionVM>
    {
        public CarryingCapacityCollectionView()
        {
            InitializeComponent();
        }

        protected override IItemViewer CreatePropsView()
        {
            return new CarryingCapacityView();
        }
    }
}
