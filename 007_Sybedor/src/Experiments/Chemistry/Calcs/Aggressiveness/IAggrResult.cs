/*
 * Concrete grades from W4 upward, a scale of aggression degrees and a contract that turns a grade
 * into a text result.
 */
namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
    public enum ConcreteGrade
    {
        W4 = 0,
        W6,
        W8,
        W10ToW12,
        W10ToW14,
        W16ToW20,
        W14More,

        // Other names the callers use for the same grades.
        W10_W12 = W10ToW12,
        W10_14 = W10ToW14,
        W14 = W10ToW14,
        W16_20 = W16ToW20,
        W16_W20 = W16ToW20,
        /// <summary>
        /// Aliases only copy values, so similar names can differ. W10 and HigherThan50 equal
        /// W10ToW12 (3), while _10 and UpTo80 equal W10ToW14 (4). Enum.ToString on a shared value
        /// may return any of its names.
        /// </summary>
        W10 = W10ToW12,
        W1014 = W10ToW14,
        W16 = W16ToW20,
        W14_More = W14More,
        _4 = W4,
        _6 = W6,
        _8 = W8,
        _10 = W10ToW14,
        _14 = W14More,
        _16 = W16ToW20,
        UpTo20 = W4,
        UpTo30 = W6,
        UpTo40 = W8,
        UpTo80 = W10ToW14,
        HigherThan50 = W10ToW12,
        HigherThan100 = W16ToW20,
    }

    public enum AggrResult
    {
        None = 0,
        Low,
        Medium,
        High,
    }

    public interface ICalcByConcreteGrade
    {
        string CalcByConcreteGrade(ConcreteGrade grade);
    }
}
