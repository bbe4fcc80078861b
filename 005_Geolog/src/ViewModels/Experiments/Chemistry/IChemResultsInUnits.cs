/*
 * A chemical result in several units, all nullable; the equivalent-percent value is read-only in
 * this contract, unlike the others.
 */
namespace Geolog.ViewModels.Experiments.Chemistry
{
    internal interface IChemResultsInUnits
    {
        double? MgLitrResult { get; set; }

        double? PercResult { get; set; }

        double? MgEqvLitrResult { get; set; }

        double? EqvPercResult { get; }

        double? Mg100GrResult { get; set; }
    }
}
