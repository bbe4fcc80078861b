/*
 * Combines the peat and non-peat ТБФ estimates into one value, also carrying coefficients A and B.
 */
namespace Sybedor.Calculates.Frozen
{
    public class Tbf
    {
        /// <summary>
        /// Общее значение ТБФ
        /// </summary>
        public double? Value
        {
            get
            {
                // With both parts set, returns the smaller, e.g. 2.1 and 1.8 give 1.8; otherwise
                // whichever exists, or null.
                if (NotTorfValue != null)
                {
                    if (TorfValue != null)
                    {
                        return NotTorfValue.Value < TorfValue.Value ? NotTorfValue.Value : TorfValue.Value;
                    }
                }
                if (NotTorfValue != null) return NotTorfValue;
                return TorfValue;
            }
        }
        public double? TorfValue { get; set; }
        public double? NotTorfValue { get; set; }
        public double? A { get; set; }
        public double? B { get; set; }
    }
}
