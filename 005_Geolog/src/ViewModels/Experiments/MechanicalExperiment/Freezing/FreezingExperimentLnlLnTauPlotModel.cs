/*
 * Draws lnl against lnτ for the freezing experiment of the selected soil probe. Each table row
 * that is marked copied and has both LnTau and Lnl becomes an orange marker. Rows up to and
 * including the first cut point feed one fitted line (green), and rows from the cut point onward
 * feed a second (red), so the cut point lies on both. When the selected probe changes,
 * CurrentItemVmChanging moves the FreezingExperimentChanged subscription from the old experiment
 * to the new one and redraws at once. CleanUp removes that subscription, and ExperimentVM is the
 * experiment whose data RedrawLine reads.
 */
using System;
using System.Collections.Generic;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Probes;
using Common.Utils;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Point = Common.Utils.Point2D;
namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Freezing
{
	internal sealed class FreezingExperimentLnlLnTauPlotModel : IPlotModelHolder
	{
		private readonly PlotModel _plotModel;
		/// <summary>
		/// The two line series hold fitted values only, and the marker series holds the raw points;
		/// RedrawLine refills all three.
		/// </summary>
		private readonly LineSeries _startPointsSeries, _lnlLntauLineSeries, _lnlLntau2LineSeries;
		private readonly LinearAxis _tauAxis, _lAxis;
		/// <summary>
		/// Maps a probe view model to its experiment; it is used for both subscribing and
		/// unsubscribing, so it must give the same experiment object for a probe or the handler
		/// stays attached.
		/// </summary>
		private readonly Func<SoilProbeVM, IFreezingExperimentVM> _expSelector;

		public FreezingExperimentLnlLnTauPlotModel(Func<SoilProbeVM, IFreezingExperimentVM> expSelector)
		{
			_plotModel = new PlotModel {IsLegendVisible = false};

			_tauAxis = new LinearAxis
				{
					Title = "Нагрузка lnτ",
					Position = AxisPosition.Bottom,
					IsZoomEnabled = false,
					IsPanEnabled = false,
					MajorGridlineStyle = LineStyle.Dot,
					Key = TAxisKey
				};
			_lAxis = new LinearAxis
				{
					Title = "Деформация lnl",
					Position = AxisPosition.Left,
					IsZoomEnabled = false,
					IsPanEnabled = false,
					MajorGridlineStyle = LineStyle.Dot,
					Key = LAxisKey
				};

			_expSelector = expSelector;

			// No units are passed because both axes show logarithmic values.
			var trackerFormatString = OxyPlotHelpers.Create2DTrackerFormatString(null, null);

			_lnlLntauLineSeries = new LineSeries
				{
					Title = "Зависимость между напряжением и деформацией",
					Color = OxyColors.LawnGreen,
					XAxisKey = _tauAxis.Key,
					YAxisKey = _lAxis.Key,
					TrackerFormatString = trackerFormatString,
				};
			_lnlLntau2LineSeries = new LineSeries
				{
					Title = "Зависимость между напряжением и деформацией",
					Color = OxyColors.Red,
					XAxisKey = _tauAxis.Key,
					YAxisKey = _lAxis.Key,
					TrackerFormatString = trackerFormatString,
				};

			// A zero stroke thickness means only the circle markers are drawn, not a connecting
			// line.
			_startPointsSeries = new LineSeries
				{
					StrokeThickness = 0,
					MarkerSize = 4,
					MarkerStroke = OxyColors.Orange,
					MarkerType = MarkerType.Circle,
					TrackerFormatString = trackerFormatString,
				};

			_plotModel.Axes.Add(_tauAxis);
			_plotModel.Axes.Add(_lAxis);
			_plotModel.Series.Add(_lnlLntauLineSeries);
			_plotModel.Series.Add(_lnlLntau2LineSeries);
			_plotModel.Series.Add(_startPointsSeries);
		}

		private IFreezingExperimentVM ExperimentVM { get; set; }

		#region Обработчики событий

		private const string TAxisKey = "tauAxis", LAxisKey = "lAxis";

		/// <summary>
		/// The argument is not used; the data always comes from ExperimentVM. Clearing first leaves
		/// an empty plot when there is no experiment or table.
		/// </summary>
		private void RedrawLine(FreezingExperimentTableVM vm)
		{
			_startPointsSeries.Points.Clear();
			_lnlLntauLineSeries.Points.Clear();
			_lnlLntau2LineSeries.Points.Clear();

			if (ExperimentVM == null)
				return;

			if (ExperimentVM.FreezingExperimentTable != null)
			{
				var src1 = new List<Point>();
				var src2 = new List<Point>();
				// Becomes true on the first row flagged as a cut point. For copied rows A, B(cut),
				// C, D this gives src1 = A, B and src2 = B, C, D.
				var cutPoint = false;

				foreach (var item in ExperimentVM.FreezingExperimentTable.DataCollection)
				{
					// Rows that are not copied or lack either value are skipped entirely, so a
					// cut-point flag on such a row has no effect.
					if (item.IsCopied)
						if (item.LnTau != null)
							if (item.Lnl != null)
							{
								_startPointsSeries.Points.Add(new DataPoint((double)item.LnTau, (double)item.Lnl));

								if (cutPoint == false)
								{
									if (item.IsCutPoint)
										cutPoint = true;

									src1.Add(new Point
										{
											X = (double)item.LnTau,
											Y = (double)item.Lnl
										});
								}

								if (cutPoint)
									src2.Add(new Point
									{
										X = (double)item.LnTau,
										Y = (double)item.Lnl
									});
							}
				}

				// Fitted values are computed only at the source X values, so each line is a
				// polyline through the sample positions. When SquareRegression gives null, that
				// line stays empty.
				var trend = (src1).SquareRegression();
				if (trend != null)
					foreach (var point in src1)
					{
						_lnlLntauLineSeries.Points.Add(new DataPoint(point.X, trend.Predict(point.X)));
					}

				trend = (src2).SquareRegression();
				if (trend != null)
					foreach (var point in src2)
					{
						_lnlLntau2LineSeries.Points.Add(new DataPoint(point.X, trend.Predict(point.X)));
					}
			}
			// Passing true makes OxyPlot re-read the changed point lists.
			Model.InvalidatePlot(true);
		}

		#endregion
		#region Члены IPlotModelHolder

		public PlotModel Model
		{
			get { return _plotModel; }
		}

		/// <summary>
		/// The casts throw if an item is not a SoilProbeVM. When newItemVm is null, ExperimentVM
		/// keeps its previous value and nothing is redrawn.
		/// </summary>
		public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
		{
			if (oldItemVm != null)
				_expSelector((SoilProbeVM)oldItemVm).FreezingExperimentChanged -= RedrawLine;
			if (newItemVm == null)
				return;

			ExperimentVM = _expSelector((SoilProbeVM)newItemVm);

			// Subscribing before the first redraw means later table changes are also reflected.
			ExperimentVM.FreezingExperimentChanged += RedrawLine;
			RedrawLine(ExperimentVM.FreezingExperimentTable);
		}

		/// <summary>
		/// Unlike CurrentItemVmChanging, this checks the type and reports a mismatch with
		/// TypeMismatchException.
		/// </summary>
		public void CleanUp(IItemViewModel itemVm)
		{
			if (itemVm == null)
				return;

			var vm = itemVm as SoilProbeVM;
			if (vm == null)
				throw new TypeMismatchException(
					"Экземпляр переданного объекта не является моделью вида пробы грунта");
			_expSelector(vm).FreezingExperimentChanged -= RedrawLine;
		}
		#endregion
	}
}
