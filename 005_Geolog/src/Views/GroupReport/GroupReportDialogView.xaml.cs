/*
 * Code-behind for the group report dialog: it keeps the view model it is given, closes with a
 * positive result on OK, and turns mouse-wheel input over the report list into line-by-line
 * scrolling.
 */
using System.Windows;
using System.Windows.Input;
using Geolog.ViewModels.GroupReport;
using Geolog.Windows.BaseCode;

namespace Geolog.Views.GroupReport
{
    internal sealed partial class GroupReportDialogView : SaveStateDlg
    {
        public GroupReportDialogView(GroupReportDialogViewModel viewModel)
        {
            // Assigned before InitializeComponent so the property is already set while the XAML
            // content is built.
            ViewModel = viewModel;
            this.InitializeComponent();
        }

        public GroupReportDialogViewModel ViewModel { get; private set; }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void ReportList_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Each wheel event moves exactly one line, whatever the size of Delta; a negative
            // Delta (wheel rolled toward the user) scrolls down.
            if (e.Delta < 0)
            {
                ScrollViewer.LineDown();
                return;
            }
            ScrollViewer.LineUp();
        }
    }
}
