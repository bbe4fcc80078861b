/*
 * Lists CB lab-device items through BaseCollectionView and supplies a CbPropsView as the editor
 * for one item.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.ViewModels;
using Geolog.ViewModels.LabDevices;
using Geolog.ViewModels.LabDevices.Cb;

namespace Geolog.Views.LabDevices.Cb
{
    internal sealed partial class CbCollectionView : BaseCollectionView<CbCollectionVM>
    {
        private CbCollectionView ThisControl;

        public CbCollectionView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the base collection view to create the per-item properties editor.
        /// </summary>
        protected override IItemViewer CreatePropsView()
        {
            return new CbPropsView();
        }
    }
}
