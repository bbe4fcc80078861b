namespace Sybedor.Experiments.Mechanical.Shift
{
    /// <summary>
    /// Members are implicitly numbered from 0, so insert new ones only at the end.
    /// </summary>
    public enum ConstantPressForT
    {
        T0025 = 0,
        T005,
        T0075,
        T01,
        T0125,
        T015,
        T02,
        T03,
        T05,
    }
}
