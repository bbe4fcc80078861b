namespace Sybedor.Experiments.Chemistry.Calcs.Aggressiveness
{
    /// <summary>
    /// W4 is the default; the ranges overlap, so W10ToW12 and W10ToW14 are distinct grades, not
    /// duplicates.
    /// </summary>
    public enum ConcreteGrade
    {
        W4 = 0,
        W6,
        W8,
        W10ToW12,
        W10ToW14,
        W16ToW20,
        W14More,
    }

    /// <summary>
    /// None is the default meaning no aggressiveness determined.
    /// </summary>
    public enum AggrResult
    {
        None = 0,
        Low,
        Medium,
        High,
    }

    public interface ICalcByConcreteGrade
    {
        /// <summary>
        /// Returns the aggressiveness text for the given concrete grade.
        /// </summary>
        string CalcByConcreteGrade(ConcreteGrade grade);
    }
}
