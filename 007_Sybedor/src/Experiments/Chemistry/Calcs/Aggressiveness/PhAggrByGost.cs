/*
 * Classifies pH as Low, Medium or High aggressiveness against four ascending bounds that each
 * subclass supplies, and returns None when no pH is available.
 */
namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
    using System;
    using System.Xml.Serialization;
    using global::Common.Utils;

    /// <inheritdoc />
    public abstract class PhAggrByGost : AggrByGost<IAggrInputParams>
    {
        /// <inheritdoc />
        public override AggrResult GetResult()
        {
            var res = AggrResult.None;

            var ph = this.Inputs.GetPh();
            if (ph == null)
            {
                return res;
            }

            var pH = ph.Value;
            var ranges = this.GetRanges();
            if (ranges.Length != 4)
            {
                throw new ArgumentException("Ranges length maust be 4!");
            }

            // Low inside (r1, r2], Medium in the bands just outside it, (r0, r1] or (r2, r3], and
            // High otherwise; with bounds 4.5, 6, 7.5, 8.5, pH 7 is Low, 8 is Medium and 9 is
            // High.
            if (pH > ranges[1] && pH.LessEqual(ranges[2]))
            {
                res = AggrResult.Low;
            }
            else if ((pH > ranges[0] && pH.LessEqual(ranges[1])) || (pH > ranges[2] && pH.LessEqual(ranges[3])))
            {
                res = AggrResult.Medium;
            }
            else
            {
                res = AggrResult.High;
            }

            return res;
        }

        /// <summary>
        /// Получить диапазоны
        /// </summary>
        /// <returns>Четыре границы диапазонов pH</returns>
        protected abstract double[] GetRanges();
    }
}
