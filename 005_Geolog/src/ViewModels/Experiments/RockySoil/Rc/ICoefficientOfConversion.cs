/*
 * Exposes a settable, nullable conversion coefficient.
 */
namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public interface ICoefficientOfConversion
    {
        double? CoefficientOfConversion { get; set; }
    }
}
