/*
 * Property pane for a project. It shows the server link tab only for local projects and opens the
 * climate dialog modally when this same pane requests it through the messenger.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Geolog.Helpers;
using Geolog.ViewModels.Locator;

namespace Geolog.Views.Projects
{

    /// <summary>
    /// Логика взаимодействия для ProjectPropsView.xaml
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal partial class ProjectPropsView
    {
        public ProjectPropsView()
        {
            InitializeComponent();
            // IsLocalProject is read once from the static command holder at construction, so a
            // later change is not reflected in the tab's visibility.
            ServerLinkTabItem.Visibility = VMLocator.SourceCmdsHolderStatic.IsLocalProject ? 
                System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<Helpers.Messages.ModalDialogMessage<ViewModels.Projects.Climate.ClimateDialogViewModel>>(this,
                msg =>
                {
                    // The message reaches every registered pane; only the pane that sent it opens
                    // the dialog. The callback then gets true only for DialogResult true.
                    if (!(msg.Sender is ProjectPropsView sender) || !Equals(sender, this))
                    {
                        return;
                    }
                    
                    var view = new Climate.FillClimateDialogView(msg.ViewModel) {Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current)};
                    var res = view.ShowDialog();
                    msg.Callback(res == true, msg.ViewModel);
                }); 
        }

        protected override void FocusFirstField()
        {
            MainTabControl.SelectedIndex = 0;
            // Selects the first tab and updates the layout of NumberTextBox before focusing it, so
            // the field is ready to take focus.
            NumberTextBox.UpdateLayout();
            NumberTextBox.Focus();
        }
    }
}
