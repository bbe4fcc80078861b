/*
 * Fits a straight line through two points read off a measured X–Y curve and stretches it across
 * the box spanned by the data. The constructor stores the data bounds and builds a linear
 * interpolation over the pairs sorted by X. CalcStraightLine then interpolates Y at the two chosen
 * X values, forms the line through them, and stores its clipped ends in the Tang* properties.
 * IsValid2Tangent says whether the latest call produced those ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;

namespace Sybedor.Experiments.Mechanical.TriaxCompression.LineCreator {
    public sealed class StraightLineCreator {
        public StraightLineCreator(List<double> listX, List<double> listY) {
            this.ListPoints = new List<Point2D>();
            // When the lists are shorter than two or differ in length, the points list stays
            // empty, the bounds stay zero and no interpolation is built, so CalcStraightLine
            // reports no line.
            if (listX.Count < 2 || listY.Count < 2 || listX.Count != listY.Count) return;
            for (var i = 0; i < listX.Count; i++)
                this.ListPoints.Add(new Point2D { X = listX[i], Y = listY[i] });


            this.MinCoordX = listX.Min();
            this.MaxCoordX = listX.Max();
            this.MinCoordY = listY.Min();
            this.MaxCoordY = listY.Max();
            // Readings past the peak or on unloading come back to smaller X, so the pairs are
            // put in X order for the interpolation.
            var arrayX = listX.ToArray();
            var arrayY = listY.ToArray();
            // Array.Sort with a second array reorders the Y values together with their X keys;
            // sorting copies leaves the caller's lists in recorded order.
            Array.Sort(arrayX, arrayY);
            this.LinearInterpolation = new LinearInterpolation(arrayX, arrayY);
        }

        private double MinCoordY { get; set; }

        private double MaxCoordY { get; set; }

        private List<Point2D> ListPoints { get; set; }

        public bool IsValid2Tangent { get; set; }

        public double MinCoordX { get; set; }

        public double MaxCoordX { get; set; }

        public double? TangStartX { get; set; }
        public double? TangStartY { get; set; }
        public double? TangEndX { get; set; }
        public double? TangEndY { get; set; }

        private LinearInterpolation LinearInterpolation { get; set; }

        /// <summary>
        /// Вычисляет прямую. 
        /// </summary>
        /// <param name="x2Start">The x2 start.</param>
        /// <param name="x2End">The x2 end.</param>
        public void CalcStraightLine(double? x2Start, double? x2End) {

            if (x2Start == null || x2End == null) {
                IsValid2Tangent = false;
                return;
            }

            var xStart = x2Start.Value;
            var xEnd = x2End.Value;

            if (!(xStart < xEnd && xStart >= this.MinCoordX && xStart <= this.MaxCoordX && xEnd >= this.MinCoordX &&
                xEnd <= this.MaxCoordX)) {
                this.IsValid2Tangent = false;
                return;
            }
            if (this.ListPoints.Count == 0) {
                this.IsValid2Tangent = false;
                return;
            }
            var l1 = this.LinearInterpolation.Calculate(xStart);
            if (double.IsNaN(l1)) {
                this.IsValid2Tangent = false;
                return;
            }
            var l2 = this.LinearInterpolation.Calculate(xEnd);

            if (double.IsNaN(l2)) {
                this.IsValid2Tangent = false;
                return;
            }

            // A flat line is rejected because both ends below are found by dividing by k.
            var k = (l2 - l1) / (xEnd - xStart);
            if (k == 0) {
                this.IsValid2Tangent = false;
                return;
            }
            // Intercept of the line through (xStart, l1); l1 = 2 at xStart = 1 and l2 = 3 at xEnd
            // = 2 give k = 1, b = 1.
            var b = l1 - (l2 - l1) / (xEnd - xStart) * xStart;

            // между MinCoordX и HC_MaxX 
            var x = 0d;
            // The line is evaluated at the left edge; a Y outside the data's Y range is clamped to
            // the nearer bound and X is solved back from it, keeping the point inside the box.
            var y = this.MinCoordX * k + b;
            if (y >= this.MinCoordY && y <= this.MaxCoordY)
                x = (y - b) / k;
            else {
                if (y < this.MinCoordY) {
                    y = this.MinCoordY;
                    x = (y - b) / k;
                }
                if (y > this.MaxCoordY) {
                    y = this.MaxCoordY;
                    x = (y - b) / k;
                }
            }

            this.TangStartX = x;
            this.TangStartY = y;

            // между  коорд. прямой 
            y = this.MaxCoordX * k + b;
            if (y >= this.MinCoordY && y <= this.MaxCoordY)
                x = (y - b) / k;
            else {
                if (y < this.MinCoordY) {
                    y = this.MinCoordY;
                    x = (y - b) / k;
                }
                if (y > this.MaxCoordY) {
                    y = this.MaxCoordY;
                    x = (y - b) / k;
                }
            }

            this.TangEndX = x;
            this.TangEndY = y;
            // Each early return above leaves the Tang* values from any earlier call in place.
            this.IsValid2Tangent = true;
        }
    }
}
