namespace Sybedor.Experiments.Chemistry.Calcs.Colorimeter
{
    using global::Common.Utils;

    /// <summary>
    /// Метод наименьших квадратов от 0-ой точки
    /// </summary>
    public sealed class LeastSquaresMethodFromZeroPoint
    {
        /// <summary>
        /// Добавить точку
        /// </summary>
        /// <param name="x">Концентрация</param>
        /// <param name="y">Оптическая плотность</param>
        public void Add(double x, double y)
        {
            // The largest x is kept so GetLastY can give the fitted y at the top of the data.
            if (x > this._maxX)
            {
                this._maxX = x;
            }

            // Only running sums (of x·x in _xSum and of x·y in _ySum) are kept, so points cannot
            // be removed one by one; use Reset to start over.
            this._xSum += x * x;
            this._ySum += x * y;
        }

        /// <summary>
        /// Получить Y
        /// </summary>
        /// <param name="x">концентрация</param>
        /// <returns>оптическая плотность</returns>
        public double? GetY(double x)
        {
            // With no points, or all x values equal to zero, there is no slope and the result is
            // null.
            if (this._xSum.IsZero())
            {
                return null;
            }

            // The line goes through the origin with slope ΣXY/ΣX². Example: (1, 0.2) and (2, 0.4)
            // give slope 1.0/5 = 0.2.
            return x * (this._ySum / this._xSum);
        }

        /// <summary>
        /// Последнее значение плотности
        /// </summary>
        /// <returns>Последнее значение плотности</returns>
        public double? GetLastY()
        {
            return this.GetY(this._maxX);
        }

        /// <summary>
        /// Получить максимальный x
        /// </summary>
        /// <returns>Максимальный x</returns>
        public double GetMaxX()
        {
            return this._maxX;
        }

        /// <summary>
        /// Сбросить
        /// </summary>
        public void Reset()
        {
            // This clears all three fields so the instance can be reused for a new fit.
            this._maxX = this._xSum = this._ySum = 0.0;
        }

        private double _maxX;
        private double _xSum;
        private double _ySum;
    }
}
