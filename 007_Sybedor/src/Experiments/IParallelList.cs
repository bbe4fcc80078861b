using System.Collections.Generic;

namespace Sybedor.Experiments
{
    /// <summary>
    /// Интерфейс номеров и результатов параллельных опытов по номерам из этих номеров
    /// </summary>
    public interface IParallel
    {
        /// <summary>
        /// Null when a parallel test has no computed result.
        /// </summary>
        double? CalcResult { get; }
    }

    /// <summary>
    /// Интерфейс списка параллельных опытов
    /// </summary>
    public interface IParallelList<TParallel> where TParallel : IParallel
    {
        /// <summary>
        /// Exposes the list itself, so callers may add or remove parallels directly.
        /// </summary>
        List<TParallel> ParallelCollection { get; }
    }
}
