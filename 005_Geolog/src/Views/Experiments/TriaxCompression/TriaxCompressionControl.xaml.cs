/*
 * Code-behind that wires five OxyPlot views to their plot models and repeats the tab-selection and
 * combo-box key handling of ShiftControl. Each plot's Initialized handler builds a model for that
 * PlotView from two quantity labels. It then passes the model's OnDataContextChanged to ShowPlot,
 * which subscribes it and calls it at once when a data context already exists.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression;
using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures;
using OxyPlot.Wpf;

namespace Geolog.Views.Experiments.TriaxCompression
{
    /// <summary>
    /// Логика взаимодействия для TriaxCompressionControl.xaml
    /// </summary>
    internal sealed partial class TriaxCompressionControl : UserControl
    {
        public TriaxCompressionControl()
        {
            InitializeComponent();
        }

        private void ExpSigma1Sigma3Plot_OnInitialized(object sender, EventArgs e)
        {
            var plot = (PlotView)sender;
            // Only the model's handler leaves this method. The handlers below follow the same
            // pattern with other model types and labels.
            ShowPlot(plot, new TriaxCompressExpResultPlotModel1(plot, "σ1-σ3", "ε1").OnDataContextChanged);
        }

        private void ExpMohrCirclesPlot_OnInitialized(object sender, EventArgs e)
        {
            var plot = (PlotView)sender;
            ShowPlot(plot, new TriaxCompressExpResultPlotModel2(plot, "σ", "τ").OnDataContextChanged);
        }

        private void MeasureSigma1Plot_OnInitialized(object sender, EventArgs e)
        {
            var plot = (PlotView)sender;
            ShowPlot(plot, new TriaxCompressMeasurePlot1Model(plot, "σ1", "ε1").OnDataContextChanged);
        }

        private void MeasureEvPlot_OnInitialized(object sender, EventArgs e)
        {
            var plot = (PlotView)sender;
            ShowPlot(plot, new TriaxCompressMeasurePlot2Model(plot, "εv", "ε1").OnDataContextChanged);
        }

        private void MeasureSigma1Sigma3Plot_OnInitialized(object sender, EventArgs e)
        {
            var plot = (PlotView)sender;
            ShowPlot(plot, new TriaxCompressMeasurePlot3Model(plot, "σ1-σ3", "ε1").OnDataContextChanged);
        }

        /// <summary>
        /// The plot model draws the test or measure the plot shows, now and whenever the plot is
        /// shown for another one.
        /// </summary>
        private static void ShowPlot(PlotView plot, DependencyPropertyChangedEventHandler onDataContextChanged)
        {
            plot.DataContextChanged += onDataContextChanged;
            // DataContextChanged is not raised for a value set before the subscription, so the
            // handler is invoked by hand with null as the old value and the current context as the
            // new one. A null context draws nothing until one arrives.
            if (plot.DataContext != null)
                onDataContextChanged(plot, new DependencyPropertyChangedEventArgs(DataContextProperty, null, plot.DataContext));
        }

        private void TabControl_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Only the TabControl's own event counts here. With nothing selected, the first
            // visible tab is chosen, or none if every tab is hidden.
            if (e.Source is TabControl && this.TabControl.SelectedItem == null)
            {
                this.TabControl.SelectedItem = this.TabControl.Items.Cast<TabItem>().FirstOrDefault(item => item.Visibility == Visibility.Visible);
            }
        }

        private void UIElement_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A tab that becomes visible takes the selection only while no tab is selected.
            if (sender is TabItem item && item.Visibility == Visibility.Visible && this.TabControl.SelectedItem == null)
            {
                this.TabControl.SelectedItem = item;
            }
        }

        private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!(sender is ComboBox comboBox))
                return;
            if (comboBox.IsDropDownOpen)
                return;
            var pressedKey = e.Key;
            var lst = new[]
            {
                Key.PageUp,
                Key.PageDown,
                Key.End,
                Key.Home,
                Key.Left,
                Key.Up,
                Key.Right,
                Key.Down
            };
            // Page, Home, End and arrow keys are consumed so a closed ComboBox keeps its current
            // value.
            if (lst.Contains(pressedKey))
                e.Handled = true;
        }
    }
}
