namespace Sybedor.Experiments
{
    /// <summary>
    /// Вводится ли данный результат руками или же браться будет из расчета
    /// </summary>
    public interface IManualInput
    {
        /// <summary>
        /// When true the value is typed by the user instead of being calculated.
        /// </summary>
        bool ManualInput { get; set; }
    }
}
