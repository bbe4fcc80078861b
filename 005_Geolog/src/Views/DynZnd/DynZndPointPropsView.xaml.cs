/*
 * Shows one DynZnd point in detail, with a plot managed by an OxyPlotModelHolder and a properties
 * dialog opened on request. The constructor registers for modal-dialog messages and builds the
 * plot holder, and view model switches are forwarded to that holder. CleanupInternal releases the
 * holder and then clears the bindings of the whole logical tree. A shared vertical scroll bar is
 * moved out of one scroll viewer's template the first time that viewer loads while visible.
 */
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.DynZnd;
using GalaSoft.MvvmLight.Messaging;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Geolog.Views.DynZnd
{
    partial class DynZndPointPropsView : BaseItemPropsView
    {
        private readonly OxyPlotModelHolder _plotModelHolder;

        public DynZndPointPropsView()
        {
            InitializeComponent();
            RegisterMessages();

            _plotModelHolder = new OxyPlotModelHolder(PlotControl, this, new DynZndPlotModel());
        }

        protected override void FocusFirstField()
        {
            MainTabControl.SelectedIndex = 0;
            NameTBox.UpdateLayout();
            NameTBox.Focus();
        }

        protected override void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            _plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
        }

        protected override void IItemViewerViewModel_OnCurrentChanging(IItemViewModel oldVm, IItemViewModel newVm)
        {
            // When the viewer model reports no single selection, the first tab is selected.
            if (ItemViewerViewModel != null && !ItemViewerViewModel.HasSingleSelection) MainTabControl.SelectedIndex = 0;
        }

        protected override void CleanupInternal()
        {
            _plotModelHolder.CleanUp();

            // Children are collected before Content is cleared, since detaching the content cuts
            // them from the logical tree and they could no longer be found.
            var children = this.FindLogicalUiChildren<DependencyObject>().ToArray();
            Content = null;
            foreach (var child in children)
            {
                BindingOperations.ClearAllBindings(child);
            }
            BindingOperations.ClearAllBindings(this);
        }

        private void RegisterMessages()
        {
            Messenger.Default.Register<ModalDialogMessage<DynZndPropertiesVM>>(this,
                (m) => 
                {
                    var view = m.Sender as DynZndPointPropsView;
                    // Messenger.Default delivers to every registered view, so each instance
                    // ignores messages whose sender is not itself.
                    if (view == null || view != this) return;

                    var savWnd = new DynZndPointPropertiesWnd
                    {
                        DataContext = m.ViewModel,
                        Owner = ApplicationExtensions.GetActiveWindow(Application.Current)
                    };

                    savWnd.ShowDialog();

                    // A dialog closed without setting DialogResult leaves it null, and that is
                    // reported as false.
                    m.Callback.Invoke(savWnd.DialogResult ?? false, m.ViewModel);
                }
            );
        }

        private void SecondScrollViewer_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire while the viewer's tab is hidden, so the scroll bar is moved only on
            // the first load that happens while the viewer is visible.
            if (!SecondScrollViewer.IsVisible) return;
            SecondScrollViewer.Loaded -= SecondScrollViewer_OnLoaded; // unsubscribe
            var scrollBar = (UIElement)SecondScrollViewer.Template.FindName("PART_VerticalScrollBar", SecondScrollViewer);
            // Remove scroll bar from visual tree of previous tab item
            scrollBar.RemoveChild();
            // Add to the content control so that scroll bar is in visual tree
            VertSharedScrollBar.Content = scrollBar;
        }
    }
}
