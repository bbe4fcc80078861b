/*
 * Shows a test's measures and its zero-air-voids curve as an OxyPlot chart. When the PlotView
 * initializes, a handler starts following its DataContext. Each new MaxDensityWetExperimentVM gets
 * a fresh PlotModel from CreatePlotModel, and the chart is invalidated whenever that view model's
 * NullAirResults collection changes.
 */
namespace Geolog.Views.Experiments
{
    using System;
    using System.Collections.Specialized;
    using System.Windows;
    using Geolog.ViewModels.Experiments.MaxDensityWet;
    using OxyPlot;
    using OxyPlot.Axes;
    using OxyPlot.Series;
    using OxyPlot.Wpf;

    /// <summary>
    /// Interaction logic for MaxDensityWet.xaml
    /// </summary>
    internal sealed partial class MaxDensityWet
    {
        public MaxDensityWet()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The plot draws the test it shows: the measures through MeasureVM.MappingToPlot and the
        /// zero-air-voids points through NullAirResultVM.MappingToPlot. The test rebuilds those
        /// points after every change of a measure, so the plot is redrawn then.
        /// </summary>
        private void Plot_OnInitialized(object sender, EventArgs e)
        {
            var plot = (PlotView)sender;
            // InvalidatePlot(true) makes the series re-read their ItemsSource, so the model is not
            // rebuilt on every change; Model is null while no test is shown.
            NotifyCollectionChangedEventHandler redraw = (s, a) => plot.Model?.InvalidatePlot(true);
            DependencyPropertyChangedEventHandler show = (s, a) =>
            {
                // Unhooks the previous view model, so a replaced test no longer redraws this plot.
                if (a.OldValue is MaxDensityWetExperimentVM oldVm)
                    oldVm.NullAirResults.CollectionChanged -= redraw;
                var vm = a.NewValue as MaxDensityWetExperimentVM;
                // A context that is null or not a MaxDensityWetExperimentVM clears the chart.
                plot.Model = vm == null ? null : CreatePlotModel(vm);
                if (vm != null)
                    vm.NullAirResults.CollectionChanged += redraw;
            };
            plot.DataContextChanged += show;
            // DataContextChanged does not fire for a context that was set before the handler was
            // attached, so the current one is applied by hand with null as the old value.
            show(plot, new DependencyPropertyChangedEventArgs(DataContextProperty, null, plot.DataContext));
        }

        private static PlotModel CreatePlotModel(MaxDensityWetExperimentVM vm)
        {
            var model = new PlotModel { LegendPlacement = LegendPlacement.Outside, LegendPosition = LegendPosition.BottomCenter };
            // Moisture W in percent runs along the bottom axis, and ρd runs up the left.
            model.Axes.Add(new LinearAxis { Title = "W", Unit = "%", Position = AxisPosition.Bottom, MajorGridlineStyle = LineStyle.Dot });
            model.Axes.Add(new LinearAxis { Title = "ρd", Unit = "г/см³", Position = AxisPosition.Left, MajorGridlineStyle = LineStyle.Dot });
            // Both series read straight from the view model's collections, and each Mapping turns
            // an item into a plot point.
            model.Series.Add(new LineSeries
            {
                Title = "Плотность сухого грунта", Color = OxyColors.Blue, MarkerType = MarkerType.Circle, MarkerSize = 4,
                ItemsSource = vm.Measures, Mapping = MeasureVM.MappingToPlot
            });
            model.Series.Add(new LineSeries
            {
                Title = "Нулевое содержание воздуха", Color = OxyColors.Red, LineStyle = LineStyle.Dash,
                ItemsSource = vm.NullAirResults, Mapping = NullAirResultVM.MappingToPlot
            });
            return model;
        }
    }
}
