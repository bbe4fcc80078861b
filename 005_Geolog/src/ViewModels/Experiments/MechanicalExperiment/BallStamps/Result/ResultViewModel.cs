/*
 * Holds one row of the ball-stamp result table; its plain auto-properties raise no change
 * notifications.
 */
using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps.Result
{
    /// <summary>
    /// Результат серии
    /// </summary>
    public sealed class ResultViewModel : ViewModelBase
    {
        public int SeriesNum { get; set; }
        public double? K { get; set; }
        public double? Ceq8 { get; set; }
        public double? CeqInfinity { get; set; }
    }
}
