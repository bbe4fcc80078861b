/*
 * Byte-backed series kind for ball stamp tests. Each member carries a Russian display description
 * through EnumDescription: a long test or an 8-hour test.
 */
using Geolog.ViewModels.Experiments;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps.Data
{
    public enum SeriesType : byte
    {
        [global::Common.EnumExtensions.EnumDescription("Длительное испытание")]
        Long,

        [global::Common.EnumExtensions.EnumDescription("8-часовое испытание")]
        Short
    }
}
