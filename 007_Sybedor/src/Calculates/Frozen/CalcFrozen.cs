/*
 * Wraps one soil probe and builds two calculators over that same probe, exposed as SnipCalc and
 * SpCalc; a private flag reads the project setting named for choosing calculation by SNiP.
 */
using Sybedor.Probes;

namespace Sybedor.Calculates.Frozen
{
    /// <summary>
    /// Расчет свойств талого и мерзлого грунта (СНиП 2.02.04-88, СП 25.13330.2020), для вычисления разных параметров
    /// </summary>
    public class CalcFrozen
    {
        public CalcFrozen(SoilProbe probe)
        {
            Probe = probe;
            SnipCalc = new CalcFrozenSnip(probe);
            SpCalc = new CalcFrozenSp(probe);
        }

        #region Nested Classes

        private SoilProbe Probe { get; set; }

        #endregion Nested Classes

        public CalcFrozenSnip SnipCalc { get; private set; }

        public CalcFrozenSp SpCalc { get; private set; }

        private bool CalcFrozenSoilBySnip
        {
            get
            {
                // If Model is null, the ?. chain yields null and the flag falls back to false.
                return Probe.Model?.Project.Settings.CalcFrozenSoilBySnip ?? false;
            }
        }
    }
}
