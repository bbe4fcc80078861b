/*
 * A parallels collection view model that also carries a settable manual result and a manual flag.
 */
using GalaSoft.MvvmLight.Command;
using Geolog.ViewModels.Experiments.BaseParallel;
using Geolog.ViewModels.Helpers;

namespace Geolog.ViewModels.Experiments
{
    public interface IExperimentWithParallelsVM : IParallelCollectionVM
    {
        double? ManualResult { get; set; }

        bool IsManual { get; }
    }
}
