/*
 * Rc result view model with a conversion coefficient; it joins cube and cylinder parallel
 * experiments, and a settable flag turns the cylinder part on or off.
 */
using Geolog.ViewModels.BaseCode;

namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public interface IRcExperimentVM : IExpBaseResVmProps, ICoefficientOfConversion
    {
        bool IsManual { get; }
        
        bool CylinderIsEnabled { get; set; }

        IExperimentWithParallelsVM RcCubeExp { get; }

        IExperimentWithParallelsVM RcCylinderExp { get; }
    }
}
