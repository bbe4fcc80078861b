/*
 * Supplies the soil-probe chemistry units to the base holder. Each entry pairs a display caption
 * with a ChemistryResult.Units value. The constructor passes the selection callback and
 * MgOn100Gram as the initial unit to the base.
 */
using System;
using Sybedor.Experiments.Chemistry;

namespace Geolog.AdditionalControls.Probes
{
    internal sealed class SoilProbeChemUnitsHolder : BaseProbeChemUnitsHolder
    {
        private const string Mg100GrName = "мг/100г";
        private const string MgKgName = "мг/кг";
        private const string PercName = "%";
        private const string MgEqv100GrName = "мг-экв";

        public SoilProbeChemUnitsHolder(Action<ChemistryResult.Units> onUnitSelected) 
            : base(onUnitSelected, ChemistryResult.Units.MgOn100Gram)
        { }

        /// <summary>
        /// Builds five caption and unit pairs, returned in this order.
        /// </summary>
        protected override Tuple<string, ChemistryResult.Units>[] CreateUnitsList() => new[]
        {
            Tuple.Create(Mg100GrName, ChemistryResult.Units.MgOn100Gram),
            Tuple.Create(MgKgName, ChemistryResult.Units.MgOnKg),
            Tuple.Create(PercName, ChemistryResult.Units.Perc),
            Tuple.Create(MgEqv100GrName, ChemistryResult.Units.MgEqv100Gram),
            Tuple.Create(EqvPercName, ChemistryResult.Units.EqvPerc)
        };
    }
}
