/*
 * Chemistry unit holder for water probes that starts in mg/dm³ and offers three units. Choosing
 * the percent-equivalent unit makes chemical parameters read-only through the base class.
 */
using Geolog.ViewModels.Probes;
using Sybedor.Experiments.Chemistry;

namespace Geolog.AdditionalControls.Probes
{
    internal sealed class WaterProbeChemUnitsHolder : BaseProbeChemUnitsHolder
    {
        private const string MgLitrName = "мг/дм³";
        private const string MgEqvLitrName = "мг-экв";

        public WaterProbeChemUnitsHolder(System.Action<ChemistryResult.Units> onUnitSelected)
            : base(onUnitSelected, ChemistryResult.Units.MgDmCubic)
        {
        }

        /// <summary>
        /// The array order is the order of the choices: mg/dm³, mg-eq, then percent-equivalent from
        /// the base label.
        /// </summary>
        protected override System.Tuple<string, ChemistryResult.Units>[] CreateUnitsList()
        {
            return new System.Tuple<string, ChemistryResult.Units>[]
            {
                System.Tuple.Create(MgLitrName, ChemistryResult.Units.MgDmCubic), 
                System.Tuple.Create(MgEqvLitrName, ChemistryResult.Units.MgEqvDmCubic), 
                System.Tuple.Create(EqvPercName, ChemistryResult.Units.EqvPercent)
            };
        }
    }
}
