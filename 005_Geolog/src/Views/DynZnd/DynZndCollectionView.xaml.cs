/*
 * Lists DynZndPointCollectionVM items and supplies a new DynZndPointPropsView as the details
 * viewer for them.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.DynZnd;

namespace Geolog.Views.DynZnd
{
    internal sealed partial class DynZndCollectionView : BaseCollectionView<DynZndPointCollectionVM>
    {
        public DynZndCollectionView() => InitializeComponent();

        protected override IItemViewer CreatePropsView() => new DynZndPointPropsView();
    }
}
