namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
    using global::Common.Utils;

    /// <summary>
    /// Агрессивность по госту
    /// </summary>
    public abstract class AggrByGost<T> : BaseAggr<T>
    {
        /// <summary>
        /// These strings are shown to the user as the result text.
        /// </summary>
        private const string Low = "Низкая";
        private const string Medium = "Средняя";
        private const string High = "Высокая";

        /// <summary>
        /// Получить результат
        /// </summary>
        /// <returns>Результат</returns>
        public abstract AggrResult GetResult();

        /// <summary>
        /// Большая из двух агрессивностей
        /// </summary>
        /// <param name="first">Первый</param>
        /// <param name="second">Второй</param>
        /// <returns>Максимальная агрессивность из 2</returns>
        public static AggrResult MaxResult(AggrResult first, AggrResult second)
        {
            // This relies on AggrResult values being declared in increasing severity.
            return first <= second ? second : first;
        }

        /// <summary>
        /// Результат в виде строки
        /// </summary>
        /// <param name="result">Результат</param>
        /// <returns>Строковое представление результата</returns>
        public static string ResultToString(AggrResult result)
        {
            switch (result)
            {
                case AggrResult.Low:
                    return Low;
                case AggrResult.Medium:
                    return Medium;
                case AggrResult.High:
                    return High;
                default:
                    // None and any unknown value map to "not determined".
                    return "Не определено";
            }
        }

        /// <summary>
        /// Получить результат в виде строки
        /// </summary>
        /// <returns>Строка</returns>
        public string GetStrResult()
        {
            return ResultToString(this.GetResult());
        }

        /// <summary>
        /// Считает результат зная нижний и верхний пределы
        /// </summary>
        /// <param name="first">первый предел</param>
        /// <param name="second">второй предел</param>
        /// <param name="inputValue">Значение</param>
        /// <returns>Результат</returns>
        protected AggrResult CalcResultByLimits(double first, double second, double? inputValue)
        {
            // A missing input gives None, not Low.
            if (inputValue == null)
            {
                return AggrResult.None;
            }

            // Both limits are inclusive: value ≤ first is Low, value ≤ second is Medium, and
            // anything above is High.
            return inputValue.Value.LessEqual(first) ?
                                         AggrResult.Low :
                       inputValue.Value.LessEqual(second) ?
                           AggrResult.Medium :
                           AggrResult.High;
        }
    }
}
