/*
 * Property panel for a StatZnd point. It hosts a plot through OxyPlotModelHolder and forwards
 * view-model changes and cleanup to the holder. It also manages tab selection and focus, and moves
 * SecondScrollViewer's vertical scrollbar into VertSharedScrollBar once the viewer is visible.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.StatZnd;
using Geolog.ViewModels.StatZnd.Points;

namespace Geolog.Views.StatZnd
{
    internal partial class StatZndPropsView : BaseItemPropsView
    {
        private readonly OxyPlotModelHolder _plotModelHolder;

        public StatZndPropsView()
        {
            InitializeComponent();
            // Created after InitializeComponent because PlotControl exists only after the XAML is
            // loaded.
            _plotModelHolder = new OxyPlotModelHolder(PlotControl, this, new StatZndPlotModel());
        }

        protected override void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            _plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
        }

        protected override void IItemViewerViewModel_OnCurrentChanging(IItemViewModel oldVm, IItemViewModel newVm)
        {
            // Если выбранных объектов не один, то очищаем грид в данных о полевых работах. Чтобы сэкономить время
            if (ItemViewerViewModel != null && !ItemViewerViewModel.HasSingleSelection)
            {
                MainTabControl.SelectedIndex = 0;
            }
        }

        protected override void FocusFirstField()
        {
            MainTabControl.SelectedIndex = 0; //На первую вкладку - там фокус.
            HoleNameTextBox.UpdateLayout();   //Иначе она не видима для Focus()...
            HoleNameTextBox.Focus();
        }

        protected override void CleanupInternal()
        {
            _plotModelHolder.CleanUp();
        }
        
        private void SecondScrollViewer_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire while the viewer is hidden. The handler stays attached until a
            // visible Loaded, then detaches so the scrollbar moves only once.
            if (!SecondScrollViewer.IsVisible) return;
             SecondScrollViewer.Loaded -= SecondScrollViewer_OnLoaded;
            // The template's scrollbar is taken from its parent before becoming content elsewhere,
            // since an element can have only one parent.
            UIElement vsb = (UIElement)SecondScrollViewer.Template.FindName("PART_VerticalScrollBar", SecondScrollViewer);
            WpfTreeHelpers.RemoveChild(vsb);
            VertSharedScrollBar.Content = vsb;
        }
    }
}
