using System.Windows;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.GroupReport;
using Geolog.Views.GroupReport;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.WaterHorizons;

namespace Geolog.Views.WaterHorizons
{
    /// <summary>
    /// Перечень водоносных горизонтов
    /// </summary>
    internal sealed partial class WaterHorizonCollectionView : BaseCollectionView<WaterHorizonCollectionVM>
	{
		#region constructors

		public WaterHorizonCollectionView()
		{
			this.InitializeComponent();

            Messenger.Default.Register<ModalDialogMessage<GroupReportDialogViewModel>>(this, msg =>
            {
                ViewType viewType = (ViewType)msg.Sender;

                if (viewType != ViewType.WaterHorizonsView)
                    return;

                msg.ViewModel.Type = viewType;
                msg.ViewModel.SetReportList();

                var viewDialog = new GroupReportDialogView(msg.ViewModel)
                {
                    Owner = Application.Current.GetActiveWindow()
                };

                var dialogResult = viewDialog.ShowDialog();
                msg.Callback.Invoke(dialogResult.GetValueOrDefault(), msg.ViewModel);
            });

        }

		#endregion

        #region overrides

        protected override IItemViewer CreatePropsView()
        {
            return new WaterHorizonPropsView();
        }

		#endregion
    }
}
