namespace Geolog.Helpers
{
    /// <summary>
    /// Вспомогательные методы для работы с библиотекой графиков OxyPlot
    /// </summary>
    public static class OxyPlotHelpers
    {
        /// <summary>
        /// Создает строку для формата подсказки всплывающего шага. Ориентирован в первую очередь на графики
        /// в двух измерениях (х и у), так как явно не указывает название осей
        /// </summary>
        /// <param name="xAxisUnit">Едницы измерения оси x (напр. кПа)</param>
        /// <param name="yAxisUnit">Едницы измерения оси y (м)</param>
        /// <returns>Строка формата подсказки графика</returns>
        public static string Create2DTrackerFormatString(string xAxisUnit, string yAxisUnit)
        {
            // Doubled braces survive interpolation as OxyPlot placeholders {0}–{4}; the space
            // before a unit appears only when the unit is not null. For units "кПа" and "м" the
            // result is "{0}\n{1}: {2:0.###} кПа\n{3}: {4:0.###} м".
            return
                $"{{0}}\n{{1}}: {{2:0.###}}{(xAxisUnit != null ? " " : null)}{xAxisUnit}\n{{3}}: {{4:0.###}}{(yAxisUnit != null ? " " : null)}{yAxisUnit}";
        }

        /// <summary>
        /// Same as the 2D format, but the y value shows up to four decimals instead of three.
        /// </summary>
        public static string Create2DConsolTrackerFormatString(string xAxisUnit, string yAxisUnit)
        {
            return
                $"{{0}}\n{{1}}: {{2:0.###}}{(xAxisUnit != null ? " " : null)}{xAxisUnit}\n{{3}}: {{4:0.####}}{(yAxisUnit != null ? " " : null)}{yAxisUnit}";
        }
    }
}
