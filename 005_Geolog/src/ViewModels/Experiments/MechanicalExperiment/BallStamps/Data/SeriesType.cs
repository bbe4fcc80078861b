using Geolog.ViewModels.Experiments;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps.Data
{
    /// <summary>
    /// Byte-sized series type; the descriptions are shown to users.
    /// </summary>
    public enum SeriesType : byte
    {
        [Common.EnumExtensions.EnumDescription("Длительное испытание")]
        Long,

        [Common.EnumExtensions.EnumDescription("8-часовое испытание")]
        Short
    }
}
