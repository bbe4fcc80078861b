/*
 * A collection view of subsidence type calculation parameters, with a CalcParamPropsView as its
 * properties view. It also listens on the default messenger for group report dialog requests. It
 * acts only on requests whose sender is the drawdown type view value. For those it prepares the
 * dialog view model and shows the group report dialog modally, then reports the outcome through
 * the message callback.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.GroupReport;
using Geolog.ViewModels.SubsidenceType;
using Geolog.Views.GroupReport;

namespace Geolog.Views.SubsidenceType
{
    /// <summary>
    ///     Interaction logic for CalcParamCollectionView.xaml
    /// </summary>
    internal partial class CalcParamCollectionView : BaseCollectionView<SubsidenceTypeCalcParamCollectionVM>
    {
        public CalcParamCollectionView()
        {
            InitializeComponent();
            Messenger.Default.Register<ModalDialogMessage<GroupReportDialogViewModel>>(this, (msg) =>
            {
                // The sender is cast straight to ViewType, so these messages must carry a ViewType
                // value as their sender and not a view instance.
                var type = (ViewType)msg.Sender;
                if (type != ViewType.DrawdownTypeView)
                {
                    return;
                }
                // Type is assigned before SetReportList is called, so the report list is filled
                // with the type already set.
                msg.ViewModel.Type = type;
                msg.ViewModel.SetReportList();
                var dlg = new GroupReportDialogView(msg.ViewModel) { Owner = Application.Current.GetActiveWindow() };
                var ret = dlg.ShowDialog();
                msg.Callback(ret != null && (bool)ret, msg.ViewModel);
            });


        }

        protected override IItemViewer CreatePropsView() => new CalcParamPropsView();
    }
}
