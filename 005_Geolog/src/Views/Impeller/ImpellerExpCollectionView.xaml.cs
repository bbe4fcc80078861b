/*
 * Lists impeller experiments through BaseCollectionView and supplies an ImpellerExperimentView to
 * edit the selected item. It also answers group-report dialog requests sent through the default
 * messenger. It only handles requests whose sender is the impeller view type. For those, it sets
 * the report list, shows the dialog modally over the active window and passes the outcome to the
 * request's callback.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels;
using Geolog.ViewModels.Impeller;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.GroupReport;
using Geolog.Views.GroupReport;

namespace Geolog.Views.Impeller
{
    internal sealed partial class ImpellerExpCollectionView : BaseCollectionView<ImpellerCollectionVM>
    {
        private ImpellerExpCollectionView ThisControl;

        public ImpellerExpCollectionView()
        {
            InitializeComponent();
            // Registered with this control as recipient. Each request's Sender is read as a
            // ViewType, so requests meant for other views are ignored.
            Messenger.Default.Register<ModalDialogMessage<GroupReportDialogViewModel>>(this, msg =>
            {
                var viewType = (ViewType)msg.Sender;
                if (viewType != ViewType.ImpellerView)
                    return;


                msg.ViewModel.Type = viewType;
                msg.ViewModel.SetReportList();
                // ShowDialog blocks until the dialog closes. A null result is passed to the
                // callback as false, together with the same view model.
                var dlg = new GroupReportDialogView(msg.ViewModel) { Owner = Application.Current.GetActiveWindow() };
                var dlgres = dlg.ShowDialog();
                msg.Callback(dlgres.GetValueOrDefault(), msg.ViewModel);
                return;
            }
            );
        }

        /// <summary>
        /// The base collection view calls this to get the editor for one experiment.
        /// </summary>
        protected override IItemViewer CreatePropsView()
        {
            return new ImpellerExperimentView();
        }
    }
}
