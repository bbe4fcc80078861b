/*
 * Collection view for RockyTypesCollectionVM that uses a new RockyTypePropsView as the item
 * properties panel returned from CreatePropsView.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.RockySoilsCatalog;

namespace Geolog.Views.RockySoilsCatalog
{
    /// <summary>
    /// Interaction logic for RockyTypesCollectionView.xaml
    /// </summary>
    internal sealed partial class RockyTypesCollectionView : BaseCollectionView<RockyTypesCollectionVM>
    {
        public RockyTypesCollectionView()
        {
            InitializeComponent();
        }

        protected override IItemViewer CreatePropsView()
        {
            return new RockyTypePropsView();
        }
    }
}
