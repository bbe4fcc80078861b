namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
    using global::Common.Utils;

    /// <summary>
    /// SP агрессивность по столбцу 4
    /// </summary>
    public class AggrBySp<T> : BaseAggr<T>
    {
        /// <summary>
        /// слабоагрессивная
        /// </summary>
        protected const string Low = "Слабоагрессивная";

        /// <summary>
        /// cреднеагрессивная
        /// </summary>
        protected const string Medium = "Среднеагрессивная";

        /// <summary>
        /// сильноагрессивная
        /// </summary>
        protected const string High = "Сильноагрессивная";

        /// <summary>
        /// неагрессивная
        /// </summary>
        protected const string None = "Неагрессивная";

        /// <summary>
        /// Результат по пределам (слабо, средне, сильно)
        /// </summary>
        /// <param name="inputValue">Входное значение</param>
        /// <param name="first">Слабо</param>
        /// <param name="second">Средне</param>
        /// <param name="third">Сильно</param>
        /// <param name="includeFirstLimit">Следует ли включить первое значение предала в зону слабового агрессивного вещества</param>
        /// <returns>Результат</returns>
        protected string CalcResultByLimits(
            double? inputValue,
            double first,
            double second,
            double third,
            bool includeFirstLimit = false)
        {
            // A missing input gives the "not determined" text, not None.
            if (inputValue == null)
            {
                return "Не определено";
            }

            // At or below first, the result is None (or only below first when includeFirstLimit is
            // set). Up to second it is Low, up to third Medium, above that High. Example with 1,
            // 2, 3: the value 2.5 gives Medium.
            return (includeFirstLimit ? inputValue.Value.GreaterEqual(first) : inputValue.Value > first)
                       ? inputValue.Value.LessEqual(second) ?
                            Low :
                             inputValue.Value.LessEqual(third) ?
                                Medium :
                                 High
                       : None;
        }

        /// <summary>
        /// Получить значение в г/л
        /// </summary>
        /// <param name="input">Входное значение</param>
        /// <returns>Значение в г/л</returns>
        protected static double? GetGrLitrResult(double? input)
        {
            // The input is divided by 1000, so 250 becomes 0.25; null stays null.
            return input / 1000.0;
        }

        /// <summary>
        /// Параметры диапазона
        /// </summary>
        protected enum ParamRanges
        {
            /// <summary>
            /// Первый В4
            /// </summary>
            FirstB4 = 0,

            /// <summary>
            /// Второй В4
            /// </summary>
            SecondB4 = 1,

            /// <summary>
            /// Третий В4
            /// </summary>
            ThirdB4 = 2,

            /// <summary>
            /// Первый В5
            /// </summary>
            FirstB5 = 3,

            /// <summary>
            /// Второй В5
            /// </summary>
            SecondB5 = 4
        }
    }
}
