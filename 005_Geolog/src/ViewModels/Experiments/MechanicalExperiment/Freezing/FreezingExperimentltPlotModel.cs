/*
 * Draws the creep curve of the selected soil probe's freezing experiment, with absolute
 * deformation l in millimetres against time T in hours. Each row that has both values is added to
 * two series with the same points: one draws a connecting line and the other draws markers. Both
 * axes start at 0 and cannot be zoomed or panned. The probe-switching logic is the same as in the
 * lnl–lnτ plot: CurrentItemVmChanging moves the FreezingExperimentChanged subscription to the new
 * experiment and redraws immediately, and CleanUp detaches it.
 */
using System;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Probes;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Freezing
{
	internal sealed class FreezingExperimentltPlotModel : IPlotModelHolder
	{
		private readonly PlotModel _plotModel;
		private readonly LineSeries _itLineSeries, _itPointsSeries;
		/// <summary>
		/// AbsoluteMinimum and Minimum of 0 keep both axes from showing negative time or
		/// deformation.
		/// </summary>
		private readonly LinearAxis _tAxis, _lAxis;
		private readonly Func<SoilProbeVM, IFreezingExperimentVM> _expSelector;

		public FreezingExperimentltPlotModel(Func<SoilProbeVM, IFreezingExperimentVM> expSelector)
		{
			_plotModel = new PlotModel { IsLegendVisible = false };

			_tAxis = new LinearAxis
			{
				Title = "Время",
				Unit = "час",
				Position = AxisPosition.Bottom,
				AbsoluteMinimum = 0,
				Minimum = 0,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				MajorGridlineStyle = LineStyle.Dot,
				Key = TAxisKey
			};
			_lAxis = new LinearAxis
			{
				Title = "Абсолютная деформация",
				Unit = "мм",
				Position = AxisPosition.Left,
				AbsoluteMinimum = 0,
				Minimum = 0,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				MajorGridlineStyle = LineStyle.Dot,
				Key = LAxisKey
			};

			_expSelector = expSelector;

			// Unlike the logarithmic plot, the tracker here shows the hour and millimetre units.
			var trackerFormatString = OxyPlotHelpers.Create2DTrackerFormatString(_tAxis.Unit, _lAxis.Unit);

			_itLineSeries = new LineSeries
			{
				Title = "Кривая ползучести",
				Color = OxyColors.LawnGreen,
				XAxisKey = _tAxis.Key,
				YAxisKey = _lAxis.Key,
				TrackerFormatString = trackerFormatString,
			};
			_itPointsSeries = new LineSeries
			{
				StrokeThickness = 0,
				MarkerSize = 4,
				MarkerStroke = OxyColors.LawnGreen,
				MarkerType = MarkerType.Circle,
				TrackerFormatString = trackerFormatString,
			};

			_plotModel.Axes.Add(_tAxis);
			_plotModel.Axes.Add(_lAxis);
			_plotModel.Series.Add(_itLineSeries);
			_plotModel.Series.Add(_itPointsSeries);
		}

		private IFreezingExperimentVM ExperimentVM { get; set; }

		#region Обработчики событий

		/// <summary>
		/// The keys only need to differ from each other within this model, so that the series bind
		/// to the correct axes.
		/// </summary>
		private const string TAxisKey = "wAxis", LAxisKey = "vAxis";

		private void RedrawLine(FreezingExperimentTableVM vm)
		{
			_itLineSeries.Points.Clear();
			_itPointsSeries.Points.Clear();

			if (ExperimentVM == null)
				return;

			// Points are added in table order, so the line joins rows in that order even when T
			// does not increase. Rows missing T or l are skipped.
			if(ExperimentVM.FreezingExperimentTable!=null)
				foreach (var item in ExperimentVM.FreezingExperimentTable.DataCollection)
				{
					if(item.T != null)
						if (item.l != null)
						{
							_itLineSeries.Points.Add(new DataPoint((double)item.T, (double)item.l));
							_itPointsSeries.Points.Add(new DataPoint((double)item.T, (double)item.l));
						}
				}
			Model.InvalidatePlot(true);
		}

		#endregion
		#region Члены IPlotModelHolder

		public PlotModel Model
		{
			get { return _plotModel; }
		}

		/// <summary>
		/// Casts to SoilProbeVM without a check; a null newItemVm leaves the previous experiment in
		/// ExperimentVM.
		/// </summary>
		public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
		{
			if (oldItemVm != null)
				_expSelector((SoilProbeVM)oldItemVm).FreezingExperimentChanged -= RedrawLine;
			if (newItemVm == null)
				return;

			ExperimentVM = _expSelector((SoilProbeVM)newItemVm);

			ExperimentVM.FreezingExperimentChanged += RedrawLine;
			RedrawLine(ExperimentVM.FreezingExperimentTable);
		}

		/// <summary>
		/// Throws TypeMismatchException for a non-probe item; a null item is ignored.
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
