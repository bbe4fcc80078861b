/*
 * Declares statistics parameter contracts: one exposing a NormParam, and one adding a Color on top
 * of it.
 */
using System.Windows.Media;
using Common.Data;

namespace Geolog.ViewModels.Statistics
{
    internal interface IStatisticsParam
    {
        NormParam Param { get; }
    }

    internal interface IStatisticsRowParams: IStatisticsParam
    {
        Color Color { get; }

    }
}
