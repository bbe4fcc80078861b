/*
 * Wraps one parallel, covariant in its type, with methods to update the parallel and the general
 * result.
 */
using Sybedor.Experiments;

namespace Geolog.ViewModels.Experiments.BaseParallel
{
    public interface IBaseParallelViewModel<out TParallel> where TParallel : IParallel, new()
    {
        TParallel ItemParallel { get; }

        void UpdateGeneralResult();

        void Update();
    }
}
