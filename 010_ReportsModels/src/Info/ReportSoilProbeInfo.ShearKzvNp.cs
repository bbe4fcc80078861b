/*
 * Exposes the shear test results of a soil probe as flat, nullable, read-only properties that can
 * be read one at a time. Each property reads _soilProbe on every access and picks one of the
 * result sets ShiftKv, ShiftKzv, ShiftNp or ShiftNv. It then returns either a strength member (C,
 * C times 1000, TanFi, Fi) or a GetTValue result for a ConstantPressForT level paired with a
 * ShiftType. The digit suffix 1, 2 or 3 on the GetTValue properties maps to ShiftType.Depth,
 * Balance and Probes throughout. Nothing is cached, so each read reflects the result set at that
 * moment, and a null result set gives null through the ?. operator.
 */
using System.Runtime.CompilerServices;
using Common.Data;
using Sybedor.Experiments;
using Sybedor.Probes;
using JetBrains.Annotations;
using Reports.Models.Info;
using Reports.Models.IgeReport;

namespace Reports.Models.Info
{
    /// <summary>
    /// Data container for shift test report
    /// </summary>
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        #region Свойства
        
        /// <summary>
        /// Reads the Probes variant at level T01 from ShiftKv; if ShiftKv is null, GetTValue is
        /// never called and the property yields null. Among the ShiftKv properties here, T01 is
        /// offered only for Probes, while T0125 onward is offered for all three variants.
        /// </summary>
        public double? ShiftT01Kv3 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T01, ShiftType.Probes);
        
        /// <summary>
        /// From here on, ShiftKv is read in triples: suffix 1 uses ShiftType.Depth, 2 uses Balance
        /// and 3 uses Probes, and the ConstantPressForT member matches the T part of the name
        /// (T0125 here).
        /// </summary>
        public double? ShiftT0125Kv1 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0125, ShiftType.Depth);
        
        /// <summary>
        /// Same press level as the line above; only the ShiftType argument, here Balance, differs
        /// between the members of a triple.
        /// </summary>
        public double? ShiftT0125Kv2 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0125, ShiftType.Balance);
        
        /// <summary>
        /// Probes variant at T0125; each access calls GetTValue again, so repeated reads redo the
        /// lookup rather than reuse an earlier result.
        /// </summary>
        public double? ShiftT0125Kv3 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0125, ShiftType.Probes);
        
        public double? ShiftT015Kv1 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T015, ShiftType.Depth);
        
        public double? ShiftT015Kv2 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T015, ShiftType.Balance);
        
        public double? ShiftT015Kv3 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T015, ShiftType.Probes);

        /// <summary>
        /// Depth variant at T02, under the same null rule: a null ShiftKv gives null without
        /// calling GetTValue.
        /// </summary>
        public double? ShiftT02Kv1 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T02, ShiftType.Depth);
        
        public double? ShiftT02Kv2 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T02, ShiftType.Balance);
        
        public double? ShiftT02Kv3 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T02, ShiftType.Probes);

        public double? ShiftT03Kv1 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T03, ShiftType.Depth);
        
        public double? ShiftT03Kv2 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T03, ShiftType.Balance);
        
        public double? ShiftT03Kv3 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T03, ShiftType.Probes);

        /// <summary>
        /// T05 is the last ShiftKv level, and the ShiftKv triples run T0125, T015, T02, T03, T05 in
        /// ascending order of the number in the name.
        /// </summary>
        public double? ShiftT05Kv1 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T05, ShiftType.Depth);
        
        public double? ShiftT05Kv2 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T05, ShiftType.Balance);
        
        public double? ShiftT05Kv3 => _soilProbe.ShiftKv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T05, ShiftType.Probes);

        /// <summary>
        /// The C1 value of ShiftKzv. The ?. operator short-circuits the whole member chain, so when
        /// ShiftKzv is null the result is null and .Value is not evaluated.
        /// </summary>
        public double? ShiftCKzv1 => _soilProbe.ShiftKzv?.C1.Value;
        
        /// <summary>
        /// The same value as ShiftCKzv1 multiplied by 1000; a null operand makes the lifted
        /// multiplication yield null, and 0.025 is returned as 25, with no rounding applied.
        /// </summary>
        public double? ShiftCKzv1Kpa => _soilProbe.ShiftKzv?.C1.Value * 1000;
        
        /// <summary>
        /// TanFi1 is returned as it is, without .Value, unlike C1 and Fi1; it is not computed from
        /// ShiftFiKzv1, so the two values come independently from ShiftKzv.
        /// </summary>
        public double? ShiftTanFiKzv1 => _soilProbe.ShiftKzv?.TanFi1;
        
        /// <summary>
        /// Fi1.Value of the first variant, read directly rather than derived from TanFi1.
        /// </summary>
        public double? ShiftFiKzv1 => _soilProbe.ShiftKzv?.Fi1.Value;
        
        /// <summary>
        /// The 1, 2 and 3 suffixes on the C, TanFi and Fi properties select the matching numbered
        /// members of ShiftKzv (C2 here) rather than a ShiftType argument.
        /// </summary>
        public double? ShiftCKzv2 => _soilProbe.ShiftKzv?.C2.Value;
        
        public double? ShiftCKzv2Kpa => _soilProbe.ShiftKzv?.C2.Value * 1000;
        
        public double? ShiftTanFiKzv2 => _soilProbe.ShiftKzv?.TanFi2;
        
        public double? ShiftFiKzv2 => _soilProbe.ShiftKzv?.Fi2.Value;
        
        /// <summary>
        /// Third variant, C3; the same four-property pattern of C, C times 1000, TanFi and Fi
        /// repeats for each of the three variants.
        /// </summary>
        public double? ShiftCKzv3 => _soilProbe.ShiftKzv?.C3.Value;
        
        public double? ShiftCKzv3Kpa => _soilProbe.ShiftKzv?.C3.Value * 1000;
        
        public double? ShiftTanFiKzv3 => _soilProbe.ShiftKzv?.TanFi3;
        
        public double? ShiftFiKzv3 => _soilProbe.ShiftKzv?.Fi3.Value;
        
        /// <summary>
        /// ShiftKzv adds the three lower levels T0025, T005 and T0075, which the ShiftKv properties
        /// here do not offer; each level again forms a Depth, Balance, Probes triple.
        /// </summary>
        public double? ShiftT0025Kzv1 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0025, ShiftType.Depth);
        
        /// <summary>
        /// Balance variant at T0025; returns null when ShiftKzv is null, and otherwise whatever
        /// GetTValue produces for this level and type pair.
        /// </summary>
        public double? ShiftT0025Kzv2 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0025, ShiftType.Balance);
        
        public double? ShiftT0025Kzv3 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0025, ShiftType.Probes);

        public double? ShiftT005Kzv1 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T005, ShiftType.Depth);
        
        public double? ShiftT005Kzv2 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T005, ShiftType.Balance);
        
        public double? ShiftT005Kzv3 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T005, ShiftType.Probes);

        public double? ShiftT0075Kzv1 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0075, ShiftType.Depth);
        
        public double? ShiftT0075Kzv2 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0075, ShiftType.Balance);
        
        public double? ShiftT0075Kzv3 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0075, ShiftType.Probes);

        /// <summary>
        /// T01 is the level also used by ShiftT01Kv3, but here all three ShiftType variants are
        /// exposed at T01, not only Probes.
        /// </summary>
        public double? ShiftT01Kzv1 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T01, ShiftType.Depth);
        
        public double? ShiftT01Kzv2 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T01, ShiftType.Balance);
        
        public double? ShiftT01Kzv3 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T01, ShiftType.Probes);

        public double? ShiftT0125Kzv1 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0125, ShiftType.Depth);
        
        public double? ShiftT0125Kzv2 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0125, ShiftType.Balance);
        
        public double? ShiftT0125Kzv3 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0125, ShiftType.Probes);

        public double? ShiftT015Kzv1 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T015, ShiftType.Depth);
        
        public double? ShiftT015Kzv2 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T015, ShiftType.Balance);
        
        public double? ShiftT015Kzv3 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T015, ShiftType.Probes);

        public double? ShiftT02Kzv1 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T02, ShiftType.Depth);
        
        public double? ShiftT02Kzv2 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T02, ShiftType.Balance);
        
        public double? ShiftT02Kzv3 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T02, ShiftType.Probes);

        public double? ShiftT03Kzv1 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T03, ShiftType.Depth);
        
        public double? ShiftT03Kzv2 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T03, ShiftType.Balance);
        
        public double? ShiftT03Kzv3 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T03, ShiftType.Probes);

        /// <summary>
        /// T05 closes the ShiftKzv levels: nine levels times three variants give 27 GetTValue
        /// properties for this result set.
        /// </summary>
        public double? ShiftT05Kzv1 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T05, ShiftType.Depth);
        
        public double? ShiftT05Kzv2 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T05, ShiftType.Balance);
        
        public double? ShiftT05Kzv3 => _soilProbe.ShiftKzv?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T05, ShiftType.Probes);
        
        /// <summary>
        /// ShiftNp repeats the ShiftKzv layout member for member, reading from the ShiftNp result
        /// set instead; a null ShiftNp makes every property in this group null, whatever the state
        /// of ShiftKzv.
        /// </summary>
        public double? ShiftCNp1 => _soilProbe.ShiftNp?.C1.Value;
        
        /// <summary>
        /// C1 of ShiftNp times 1000, so 0.04 becomes 40; null stays null.
        /// </summary>
        public double? ShiftCNp1Kpa => _soilProbe.ShiftNp?.C1.Value * 1000;
        
        /// <summary>
        /// TanFi1 is taken directly from ShiftNp, with no conversion from ShiftFiNp1.
        /// </summary>
        public double? ShiftTanFiNp1 => _soilProbe.ShiftNp?.TanFi1;
        
        public double? ShiftFiNp1 => _soilProbe.ShiftNp?.Fi1.Value;
        
        public double? ShiftCNp2 => _soilProbe.ShiftNp?.C2.Value;
        
        public double? ShiftCNp2Kpa => _soilProbe.ShiftNp?.C2.Value * 1000;
        
        public double? ShiftTanFiNp2 => _soilProbe.ShiftNp?.TanFi2;
        
        public double? ShiftFiNp2 => _soilProbe.ShiftNp?.Fi2.Value;
        
        public double? ShiftCNp3 => _soilProbe.ShiftNp?.C3.Value;
        
        public double? ShiftCNp3Kpa => _soilProbe.ShiftNp?.C3.Value * 1000;
        
        public double? ShiftTanFiNp3 => _soilProbe.ShiftNp?.TanFi3;
        
        public double? ShiftFiNp3 => _soilProbe.ShiftNp?.Fi3.Value;
        
        /// <summary>
        /// Lowest ShiftNp level, Depth variant; the Np levels and the ShiftType pairing match the
        /// Kzv properties one for one, so a Kzv name with Np in place of Kzv reads the same slot
        /// from ShiftNp.
        /// </summary>
        public double? ShiftT0025Np1 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0025, ShiftType.Depth);
        
        public double? ShiftT0025Np2 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0025, ShiftType.Balance);
        
        public double? ShiftT0025Np3 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0025, ShiftType.Probes);

        public double? ShiftT005Np1 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T005, ShiftType.Depth);
        
        public double? ShiftT005Np2 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T005, ShiftType.Balance);
        
        public double? ShiftT005Np3 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T005, ShiftType.Probes);

        public double? ShiftT0075Np1 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0075, ShiftType.Depth);
        
        public double? ShiftT0075Np2 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0075, ShiftType.Balance);
        
        public double? ShiftT0075Np3 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0075, ShiftType.Probes);

        public double? ShiftT01Np1 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T01, ShiftType.Depth);
        
        public double? ShiftT01Np2 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T01, ShiftType.Balance);
        
        public double? ShiftT01Np3 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T01, ShiftType.Probes);

        public double? ShiftT0125Np1 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0125, ShiftType.Depth);
        
        public double? ShiftT0125Np2 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0125, ShiftType.Balance);
        
        public double? ShiftT0125Np3 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T0125, ShiftType.Probes);

        public double? ShiftT015Np1 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T015, ShiftType.Depth);
        
        public double? ShiftT015Np2 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T015, ShiftType.Balance);
        
        public double? ShiftT015Np3 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T015, ShiftType.Probes);

        public double? ShiftT02Np1 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T02, ShiftType.Depth);
        
        public double? ShiftT02Np2 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T02, ShiftType.Balance);
        
        public double? ShiftT02Np3 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T02, ShiftType.Probes);

        public double? ShiftT03Np1 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T03, ShiftType.Depth);
        
        public double? ShiftT03Np2 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T03, ShiftType.Balance);
        
        public double? ShiftT03Np3 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T03, ShiftType.Probes);

        /// <summary>
        /// T05 with Depth for ShiftNp; as in the other groups, the press level is the first
        /// argument and the ShiftType the second.
        /// </summary>
        public double? ShiftT05Np1 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T05, ShiftType.Depth);
        
        public double? ShiftT05Np2 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T05, ShiftType.Balance);
        
        public double? ShiftT05Np3 => _soilProbe.ShiftNp?.GetTValue(
            Sybedor.Experiments.Mechanical.Shift.ConstantPressForT.T05, ShiftType.Probes);

        /// <summary>
        /// Among these properties, ShiftNv supplies only C1, its value times 1000 and TanFi1; no Fi
        /// or GetTValue property here reads from it.
        /// </summary>
        public double? ShiftCNv1 => _soilProbe.ShiftNv?.C1.Value;
        
        /// <summary>
        /// C1 of ShiftNv times 1000, so 0.015 becomes 15; a null ShiftNv gives null.
        /// </summary>
        public double? ShiftCNv1Kpa => _soilProbe.ShiftNv?.C1.Value * 1000;
        
        /// <summary>
        /// TanFi1 of ShiftNv is returned directly and, like the other TanFi properties, does not go
        /// through .Value.
        /// </summary>
        public double? ShiftTanFiNv1 => _soilProbe.ShiftNv?.TanFi1;
        
        #endregion
    }
}
