using System;

namespace Common.Utils
{
    /// <summary>
    /// Interpolation over a table z[row, column] whose columns are the ascending x axis and whose
    /// rows are the ascending y axis.
    /// </summary>
    public sealed class BilinearInterpolation
    {
        /// <summary>
        /// Which table edges still give a value: a closed axis accepts points on its ends, an open
        /// one does not, and Extrapolate continues the edge cells beyond the table.
        /// </summary>
        [Flags]
        public enum BoundType
        {
            LeftOpenedRightOpened = 0,
            LeftClosedRightClosed = 1,
            TopClosedBottomClosed = 2,
            Extrapolate = 4
        }

        private readonly double[] _x;
        private readonly double[] _y;
        private readonly double[,] _z;
        private readonly BoundType _bounds;

        public BilinearInterpolation(double[] x, double[] y, double[,] z)
            : this(x, y, z, BoundType.LeftClosedRightClosed | BoundType.TopClosedBottomClosed)
        {
        }

        public BilinearInterpolation(double[] x, double[] y, double[,] z, BoundType bounds)
        {
            if (x == null || y == null || z == null)
                throw new ArgumentNullException(x == null ? nameof(x) : y == null ? nameof(y) : nameof(z));
            if (x.Length < 2 || y.Length < 2)
                throw new ArgumentException("Each axis needs at least two values");
            if (z.GetLength(0) != y.Length || z.GetLength(1) != x.Length)
                throw new ArgumentException("The table must have one row per y value and one column per x value");
            _x = x;
            _y = y;
            _z = z;
            _bounds = bounds;
        }

        /// <summary>
        /// The interpolated value, or null outside the allowed bounds or where the cells used are
        /// not numbers.
        /// </summary>
        public double? GetValue(double x, double y)
        {
            var i = FindInterval(_x, x, _bounds.HasFlag(BoundType.LeftClosedRightClosed));
            var j = FindInterval(_y, y, _bounds.HasFlag(BoundType.TopClosedBottomClosed));
            if (i < 0 || j < 0)
                return null;

            var tx = (x - _x[i]) / (_x[i + 1] - _x[i]);
            var ty = (y - _y[j]) / (_y[j + 1] - _y[j]);
            var z00 = _z[j, i];
            var z01 = _z[j, i + 1];
            var z10 = _z[j + 1, i];
            var z11 = _z[j + 1, i + 1];

            // Along an edge the weight of the far cells is zero: they are left out, so a missing
            // neighbour does not spoil a value lying on the table's grid line.
            var result = Weighted(z00, (1 - tx) * (1 - ty)) + Weighted(z01, tx * (1 - ty))
                         + Weighted(z10, (1 - tx) * ty) + Weighted(z11, tx * ty);
            return double.IsNaN(result) ? (double?)null : result;
        }

        private static double Weighted(double value, double weight)
        {
            return weight == 0 ? 0 : value * weight;
        }

        /// <summary>
        /// Index of the left end of the axis interval holding the value; -1 when it is outside
        /// and extrapolation is off.
        /// </summary>
        private int FindInterval(double[] axis, double value, bool closed)
        {
            var last = axis.Length - 1;
            var inside = closed
                ? value >= axis[0] && value <= axis[last]
                : value > axis[0] && value < axis[last];
            if (!inside)
            {
                if (!_bounds.HasFlag(BoundType.Extrapolate))
                    return -1;
                return value < axis[0] ? 0 : last - 1;
            }
            for (var k = 0; k < last; k++)
            {
                if (value <= axis[k + 1])
                    return k;
            }
            return last - 1;
        }
    }
}
