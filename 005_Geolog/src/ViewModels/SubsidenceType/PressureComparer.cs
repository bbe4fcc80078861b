/*
 * Orders pressure view models by Pressure, treating any two values closer than the margin as
 * equal.
 */
using System.Collections.Generic;

namespace Geolog.ViewModels.SubsidenceType
{
    internal sealed class PressureComparer : IComparer<SelectablePressureViewModel>
    {
        private const double SelectPressureEpsilon = 0.0125;

        public int Compare(SelectablePressureViewModel x, SelectablePressureViewModel y)
        {
            // Example: 0.1 against 0.11 differ by 0.01, inside 0.0125 either way, so neither
            // branch fires and the result is 0.
            if (x.Pressure > y.Pressure + SelectPressureEpsilon)
                return 1;
            else if (x.Pressure < y.Pressure - SelectPressureEpsilon)
                return -1;
            else return 0;
        }
    }
}
