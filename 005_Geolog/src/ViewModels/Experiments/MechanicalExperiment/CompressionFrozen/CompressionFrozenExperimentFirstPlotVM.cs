/*
 * Draws one plot of Shrinkage against T for the selected soil probe, as a line plus circle markers
 * over the same points. CurrentItemVmChanging moves the CompressionFrozenExperimentChanged
 * subscription from the old probe to the new one. It stores the new probe's CompressionFrozen view
 * model in NewItemVm and rebuilds at once, and each later change rebuilds again. ReconstructPlot
 * reads NewItemVm, so it relies on CurrentItemVmChanging having run first. CleanUp only detaches
 * the handler.
 */
using System.Windows.Threading;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.Probes;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Annotations;
using Geolog.ViewModels.Experiments.MechanicalExperiment.CompressionFrozen;
using LinearAxis = OxyPlot.Axes.LinearAxis;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.CompressionFrozen
{
    internal sealed class CompressionFrozenExperimentFirstPlotVM : IPlotModelHolder
    {
        readonly LineSeries _itLineSeries;
        /// <summary>
        /// Marker-only twin of the line series: StrokeThickness 0 hides the line, and with no axis
        /// keys set OxyPlot places it on the model's default axes.
        /// </summary>
        readonly LineSeries _itPointsSeries;
        readonly LinearAxis _tAxis;
        readonly LinearAxis _lAxis;
        readonly PlotModel _plotModel;

        CompressionFrozenExperimentVM NewItemVm { get; set; }

        /// <summary>
        /// Rebuilds from scratch on every call, so points from an earlier probe or edit never
        /// linger. With no DataObject behind the selected view model, or with a null table, the
        /// plot is shown empty.
        /// </summary>
        void ReconstructPlot(CompressionFrozenExperimentTableVM table)
        {
            _itLineSeries.Points.Clear();
            _itPointsSeries.Points.Clear();

            if (NewItemVm.DataObject == null)
            {
                Model.InvalidatePlot(true);
                return;
            }
            if (table != null)
            {
                foreach(var item in table.DataCollection)
                {
                    // Rows lacking either T or Shrinkage are skipped. The rest are added in
                    // DataCollection order, which is also the order in which the line joins them.
                    if (item.T != null)
                        if (item.Shrinkage != null)
                        {
                            _itLineSeries.Points.Add(new DataPoint(item.T.Value, item.Shrinkage.Value));
                            _itPointsSeries.Points.Add(new DataPoint(item.T.Value, item.Shrinkage.Value));
                        }
                }
            }
            // Passing true makes OxyPlot re-read the series' point lists instead of only
            // repainting.
            Model.InvalidatePlot(true);
        }

        public CompressionFrozenExperimentFirstPlotVM()
        {
            _tAxis = new LinearAxis 
            { 
                Title = "Время", 
                Unit = "час", 
                Position = AxisPosition.Bottom, 
                IsZoomEnabled = false, 
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                Key = "wAxis",
            };
            _lAxis = new LinearAxis 
            { 
                Title = "Относительная деформация", 
                Unit = "д.е.",
                Position = AxisPosition.Left, 
                IsZoomEnabled = false, 
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                Key = "vAxis",
            };

            _plotModel = new PlotModel { IsLegendVisible = false };
            string trackerFormat_wg = OxyPlotHelpers.Create2DTrackerFormatString(_tAxis.Unit, _lAxis.Unit);

            _itLineSeries = new LineSeries
            {
                Title = "Кривая ползучести",
                Color = OxyColors.LawnGreen,
                XAxisKey = _tAxis.Key,
                YAxisKey = _lAxis.Key,
                TrackerFormatString = trackerFormat_wg
            };
            _itPointsSeries = new LineSeries { StrokeThickness = 0, MarkerSize = 4, MarkerStroke = OxyColors.LawnGreen, MarkerType = MarkerType.Circle, TrackerFormatString = trackerFormat_wg };

            _plotModel.Axes.Add(_tAxis);
            _plotModel.Axes.Add(_lAxis);
            _plotModel.Series.Add(_itLineSeries);
            _plotModel.Series.Add(_itPointsSeries);
        }

        public PlotModel Model { get { return _plotModel; } }

        #region Implementation of IPlotModelHolder

        /// <summary>
        /// The casts throw if either item is not a SoilProbeVM. Unsubscribing the old probe first
        /// stops its later changes from redrawing this plot. A null newItemVm returns before
        /// NewItemVm or the series are touched, so the last drawn points stay.
        /// </summary>
        public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
        {
            if (oldItemVm != null)
            {
                ((SoilProbeVM)oldItemVm).CompressionFrozen.CompressionFrozenExperimentChanged -= ReconstructPlot;
            }

            if (newItemVm == null) return;

            NewItemVm = ((SoilProbeVM)newItemVm).CompressionFrozen;
            NewItemVm.CompressionFrozenExperimentChanged += ReconstructPlot;

            ReconstructPlot(NewItemVm.CompressionFrozenExperimentTable);
        }

		/// <summary>
		/// Uses as rather than a cast, so anything other than a SoilProbeVM is ignored here.
		/// </summary>
		public void CleanUp(IItemViewModel itemVm)
		{
			SoilProbeVM probeVm = itemVm as SoilProbeVM;

			if (probeVm != null)
			{
				probeVm.CompressionFrozen.CompressionFrozenExperimentChanged -= ReconstructPlot;
			}
		}

        #endregion
    }
}
