/*
 * Finds the bend point of a measured curve by trying each split of the points into a left and a
 * right run, fitting a least-squares line to each run, and keeping the split whose lines deviate
 * least from their own points. FindCurveInflectionPoint validates the input, FillLinesInfo builds
 * one LinesInfo per split, and each LinesInfo works out its deviation and its line crossing in its
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;

namespace Sybedor.Experiments.Mechanical.Shrink.Calcs
{
	internal static class CurveCalc
	{
		/// <summary>
		/// Adds up, for each point, the gap between the absolute predicted value and Y; a null fit
		/// adds nothing.
		/// </summary>
		private static double CalcCurveDeviationSum(IEnumerable<IPoint2D> points, Trend curve)
		{
			return curve == null
				? 0
				: points.Sum(point => Math.Abs(Math.Abs(curve.Predict(point.X)) - point.Y));
		}

		private static void FillLinesInfo(IPoint2D[] points, IList<LinesInfo> linesInfo)
		{
			var pointCount = points.Count();
			int i = 1, j = 0;

			// The split index runs from 2 to pointCount - 2, so each run keeps at least two
			// points; with 6 points the left runs hold 2, 3 and 4 points, filling exactly the
			// pointCount - 3 slots.
			while (i < pointCount - 2)
			{
				var index = i + 1;
							
				var leftLinePoints = points.Take(index).ToArray();
				var rightLinePoints = points.Skip(index).ToArray();
				
				var firstLine = LinearRegression.SquareRegression(leftLinePoints);
				var secondLine = LinearRegression.SquareRegression(rightLinePoints);
							
				linesInfo[j] = new LinesInfo(firstLine, leftLinePoints, secondLine, rightLinePoints);
				
				i++;
				j++;
			}
		}

		private static bool ValidateCurvePoints(IEnumerable<IPoint2D> points)
		{
			IPoint2D previous = null;

			foreach (var point in points)
			{
				if (point.X < 0 || point.Y < 0)
				{
					return false;
				}

				if (previous == null)
				{
					previous = point;
					continue;
				}

				if (!(MathUtils.GreaterEqual(point.X, previous.X, 1e-07) && MathUtils.GreaterEqual(point.Y, previous.Y, 1e-07)))
				{
					return false;
				}
				previous = point;
			}

			return true;
		}

		public static IPoint2D FindCurveInflectionPoint(IEnumerable<IPoint2D> points)
		{
			if (points == null)
			{
				return null;
			}
			var ptArr = points.ToArray();
			var ptCount = ptArr.Count();
			if (ptCount < 3)
			{
				return null;
			}
			// Three points allow no split with two points per side, so the middle point is
			// returned without validation.
			if (ptCount == 3)
			{
				return ptArr[1];
			}
			if (!ValidateCurvePoints(ptArr))
			{
				return null;
			}
			var linesInfo = new LinesInfo[ptCount - 3];

			FillLinesInfo(ptArr, linesInfo);

			if (!linesInfo.Any(info => info.IntersectionPoint != null))
			{
				return null;
			}
			// Only splits with a crossing compete; the lowest sum is then matched back by
			// tolerance to pick its split.
			var deviationSum = linesInfo.Where(info => info.IntersectionPoint != null)
				.Min(item => item.DeviationSum);

			return linesInfo.First(item => MathUtils.Equals(item.DeviationSum, deviationSum, 1e-07)).IntersectionPoint;
		}

		private class LinesInfo
		{
			private readonly Trend _firstLine;
			
			private readonly IPoint2D[] _firstLinePoints;
			
			private readonly Trend _secondLine;
			
			private readonly IPoint2D[] _secondLinePoints;

			void CalcIntesectionPoint()
			{
				var secondLinePoint = _secondLinePoints.First();
				double x;

				if (_secondLine == null)
				{
					x = secondLinePoint.X;
				}
				else if (_firstLine == null)
				{
					return;
				}
				else
				{
					// This is where the two fitted lines cross: for y = 2x and y = 0.5x + 3, x =
					// (3 - 0) / (2 - 0.5) = 2.
					x = (_secondLine.Intercept - _firstLine.Intercept) / (_firstLine.Slope - _secondLine.Slope);
				}
				
				var firstLinePoint = _firstLinePoints.Last();
				
				// The crossing must fall between the two runs; its Y then comes from the chord
				// joining them, not from either line.
				if (!MathUtils.GreaterEqual(x, firstLinePoint.X, 1e-07) ||
				    !MathUtils.LessEqual(x, secondLinePoint.X, 1e-07))
				{
					return;
				}

				var y = LinearInterpolation.Calculate(x, firstLinePoint.X, firstLinePoint.Y, 
					secondLinePoint.X, secondLinePoint.Y);

				if (y == null)
				{
					return;
				}
				IntersectionPoint = new Point2D {X = x, Y = y.Value};
			}

			public LinesInfo(Trend firstLine, IPoint2D[] firstLinePoints, 
				Trend secondLine, IPoint2D[] secondLinePoints)
			{
				_firstLine = firstLine;
				_firstLinePoints = firstLinePoints;
				_secondLine = secondLine;
				_secondLinePoints = secondLinePoints;
				
				DeviationSum = CalcCurveDeviationSum(_firstLinePoints, _firstLine) 
							 + CalcCurveDeviationSum(_secondLinePoints, _secondLine);
				
				CalcIntesectionPoint();
			}

			public double DeviationSum
			{
				get;
				private set;
			}

			public IPoint2D IntersectionPoint
			{
				get;
				private set;
			}
		}
	}
}
