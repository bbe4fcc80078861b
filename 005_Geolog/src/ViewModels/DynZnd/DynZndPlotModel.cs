/*
 * Builds and keeps an OxyPlot chart for the selected DynZnd point. The chart has a depth axis on
 * the left, a cumulative N series against a top axis and a stepped Pdi series against a bottom
 * axis, with layer annotations drawn by GeoLayersPlotModelHolder. CurrentItemVmChanging moves the
 * subscription to the new point's RefreshPlot event and draws at once; RedrawPlot rebuilds the
 * points and axis limits; ClearPlot restores the defaults. The last layers are kept so an Ige
 * colour message can redraw the annotations alone. CleanUp drops the messenger registration and
 * the event handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Common;
using Geolog.ViewModels.Holes.Layers;
using GalaSoft.MvvmLight.Messaging;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.ViewModels.DynZnd {
	internal sealed class DynZndPlotModel : IPlotModelHolder {
		private readonly PlotModel _plotModel;
		private readonly LineSeries _pdLineSeries;
		private readonly LineSeries _nLineSeries;
		private readonly LinearAxis _depthAxis;
		private readonly LinearAxis _nAxis;
		private readonly LinearAxis _pdAxis;
		private GeoLayerCollectionVM _layers;
		private readonly GeoLayersPlotModelHolder _geoLayersPlotModelHolder;

		private const double DefaultMaxDepth = 20.0;
		private const double DefaultMaxN = 100.0;
		private const double DefaultMaxPd = 2.0;
		/// <summary>
		/// Ties the top and bottom axes together: the N maximum divided by this gives the pd
		/// maximum, as the defaults 100 and 2 show, so both series share one grid.
		/// </summary>
		private const double NToPdRatio = 50;

		private static readonly OxyColor PdSeriesColor = OxyColors.Blue;
		private static readonly OxyColor NSeriesColor = OxyColors.Red;


		public DynZndPlotModel() {
			_plotModel = new PlotModel { IsLegendVisible = false };

			// StartPosition 1 and EndPosition 0 invert the axis, so depth 0 sits at the top and
			// depth grows downward.
			_depthAxis = new LinearAxis {
				Title = "Глубина",
				Unit = "м",
				Position = AxisPosition.Left,
				Minimum = 0.0,
				Maximum = DefaultMaxDepth,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				MajorGridlineStyle = LineStyle.Dot,
				StartPosition = 1.0,
				EndPosition = 0.0,
				Key = "depthAxis"
			};

			_nAxis = new LinearAxis {
				Title = "n",
				Unit = "ударов",
				Position = AxisPosition.Top,
				StartPosition = 0.0,
				EndPosition = 1.0,
				Minimum = 0.0,
				Maximum = DefaultMaxN,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				MajorGridlineStyle = LineStyle.Dot,
				Key = "stepAxis",
				TitleColor = NSeriesColor
			};

			_pdAxis = new LinearAxis {
				Title = "pd",
				Unit = "МПа",
				Position = AxisPosition.Bottom,
				StartPosition = 0.0,
				EndPosition = 1.0,
				Minimum = 0.0,
				Maximum = DefaultMaxPd,
				MajorGridlineStyle = LineStyle.Dot,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				Key = "bottomAxis",
				TitleColor = PdSeriesColor
			};

			// The series find their axes by Key, so these keys must match the ones set on the axes
			// above.
			_pdLineSeries = new LineSeries {
				Color = PdSeriesColor,
				XAxisKey = _pdAxis.Key,
				YAxisKey = _depthAxis.Key,
				TrackerFormatString = OxyPlotHelpers.Create2DTrackerFormatString(_pdAxis.Unit,_depthAxis.Unit)
			};

			_nLineSeries = new LineSeries {
				Color = NSeriesColor,
				XAxisKey = _nAxis.Key,
				YAxisKey = _depthAxis.Key,
				TrackerFormatString = OxyPlotHelpers.Create2DTrackerFormatString(_nAxis.Unit, _depthAxis.Unit)
			};

			_plotModel.Axes.Add(_depthAxis);
			_plotModel.Axes.Add(_nAxis);
			_plotModel.Axes.Add(_pdAxis);

			_plotModel.Series.Add(_pdLineSeries);
			_plotModel.Series.Add(_nLineSeries);

			// Layer annotations are placed against the pd and depth axes.
			_geoLayersPlotModelHolder = new GeoLayersPlotModelHolder(_pdAxis, _depthAxis);
			// Stays registered until CleanUp calls Unregister.
			Messenger.Default.Register<IgeColorChangedMessage>(this, IgeColorChanged);
		}

		private void IgeColorChanged(IgeColorChangedMessage obj) {
			// Uses the layers stored by the last RedrawPlot, so colours refresh without the series
			// being rebuilt.
			RedrawLayers();
			_plotModel.InvalidatePlot(true);
		}

		private void RedrawLayers() {
			_geoLayersPlotModelHolder.RedrawLayers(_plotModel.Annotations, _layers);
		}

		private void RedrawPlot(IReadOnlyList<DynZndImpactMeasureVM> measures, GeoLayerCollectionVM layers) {
			_nLineSeries.Points.Clear();
			_pdLineSeries.Points.Clear();

			int nTotalStrokes = 0;
			double maxPd = 0.0;
			// The depth limit starts at the deepest layer, or 20 with no layers, and is raised
			// below if a measure lies deeper.
			var maxDepth = layers != null && layers.LayersCollectionModel.Any() ? layers.LayersCollectionModel.Max(l => l.Depth) : DefaultMaxDepth;


			if (measures.Any()) {
				for (var i = 0; i < measures.Count; i++) {
					DynZndImpactMeasureVM item = measures[i];

					// N is accumulated, so N values 3, 5 and 4 at successive depths plot at 3, 8
					// and 12.
					nTotalStrokes += item.N;
					_nLineSeries.Points.Add(new DataPoint(nTotalStrokes, item.Depth));

					// When Pdi differs from the previous row, an extra point at the new Pdi and
					// the previous depth turns the line into steps. Rows (depth 1, Pdi 0.5) and
					// (depth 2, Pdi 0.8) yield (0.5,1), (0.8,1) and (0.8,2).
					if (i > 0) {
						DynZndImpactMeasureVM prevItem = measures[i - 1];
						if (!MathUtils.Equals(prevItem.Pdi, item.Pdi)) {
							_pdLineSeries.Points.Add(new DataPoint(item.Pdi, prevItem.Depth));
						}
					}
					_pdLineSeries.Points.Add(new DataPoint(item.Pdi, item.Depth));					
				}


				

				double pdMax =  measures.Max(item => item.Pdi);
				// The N axis must be wide enough that its maximum divided by 50 covers the largest
				// Pdi. A total of 12 with Pdi 0.8 gives 0.24 < 0.8, so the total becomes ceil(40)
				// = 40 and the pd axis ends at 0.8.
				if ((nTotalStrokes/NToPdRatio) < pdMax) {
					nTotalStrokes = (int)Math.Ceiling(pdMax*NToPdRatio);
				}
					

				maxPd = nTotalStrokes / NToPdRatio;

				var depth = measures.Max(it => it.Depth);
				if (depth > maxDepth) {
					maxDepth = depth;
				}
			}
			
			// Zero totals and zero limits fall back to the defaults, which covers an empty measure
			// list.
			_nAxis.Maximum = (nTotalStrokes == 0) ? DefaultMaxN : nTotalStrokes;
			_pdAxis.Maximum = MathUtils.IsZero(maxPd) ? DefaultMaxPd : maxPd;
			_depthAxis.Maximum = MathUtils.IsZero(maxDepth) ? DefaultMaxDepth : maxDepth;

			// Kept so that IgeColorChanged can redraw the annotations later.
			_layers = layers;
			RedrawLayers();

			_plotModel.InvalidatePlot(true);
		}

		private void ClearPlot() {
			// Resets the series, annotations, stored layers and all three axis limits to their
			// starting state.
			_layers = null;
			_nLineSeries.Points.Clear();
			_pdLineSeries.Points.Clear();
			_plotModel.Annotations.Clear();
			_depthAxis.Maximum = DefaultMaxDepth;
			_nAxis.Maximum = DefaultMaxN;
			_pdAxis.Maximum = DefaultMaxPd;

			_plotModel.InvalidatePlot(true);
		}

		public PlotModel Model {
			get { return _plotModel; }
		}

		public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm) {
			// The old point's handler is removed first so only the current point can trigger
			// redraws; a null new item clears the chart.
			if (oldItemVm != null) {
				((DynZndPointVM)oldItemVm).RefreshPlot -= RedrawPlot;
			}

			if (newItemVm == null) {
				ClearPlot();
				return;
			}

			var dynZondVm = (DynZndPointVM)newItemVm;
			dynZondVm.RefreshPlot += RedrawPlot;
			RedrawPlot(dynZondVm.ImpactMeasureColVM, dynZondVm.GeoLayers);
		}

		public void CleanUp(IItemViewModel itemVm) {
			// Unregisters this instance from all messages and, when the item is a point, detaches
			// its RefreshPlot handler.
			Messenger.Default.Unregister(this);

			var dynZond = itemVm as DynZndPointVM;
			if (dynZond != null) {
				dynZond.RefreshPlot -= RedrawPlot;
			}
		}
	}
}
