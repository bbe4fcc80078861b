/*
 * Collection view for StatZndKitCollectionVM that uses a StatZndKitPropsView as its item
 * properties panel, supplied through the CreatePropsView override of BaseCollectionView.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.FieldDevices.StatZndKit;

namespace Geolog.Views.FieldDevices.StatZndKit
{
    /// <summary>
    /// Interaction logic for StatZndKitTareCollectionView.xaml
    /// </summary>
    internal sealed partial class StatZndKitTareCollectionView : BaseCollectionView<StatZndKitCollectionVM>
    {
        public StatZndKitTareCollectionView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a new panel instance on each call.
        /// </summary>
        protected override IItemViewer CreatePropsView()
        {
            return new StatZndKitPropsView();
        }
    }
}
