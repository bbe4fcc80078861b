/*
 * Exposes, as read-only nullable doubles, values that a report reads from a two-level lookup on
 * _ige.Normatives. The first index picks a soil probe parameter row such as C2, Fi2 or TanFi2, and
 * the second picks a statistic from that row: a calculated value, a safety coefficient, a
 * normative value, a count or a maximum. Every getter uses the same null-conditional chain, so a
 * null _ige skips both indexers and the property yields null instead of throwing. Properties
 * ending in Kpa read the same entry as their unsuffixed twin and multiply it by Measure.MPAToKPA,
 * so both units come from one stored number. Nothing is cached or written here; each read goes
 * back to whatever Normatives holds at that moment.
 */
using Common;
using Common.Data;
using Sybedor.Iges;
using JetBrains.Annotations;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// The 090 level pairs a Calced090Shift value with a SafetyK090Shift coefficient for the
        /// same parameter row. They are two separate lookups, so a report that prints both gets
        /// whatever each key holds when it is read, with no cross-check between them.
        /// </summary>
        public double? Calced090ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.Calced090Shift]; } }

        /// <summary>
        /// Only the NormParam key differs from the getter above; the parameter row must stay the
        /// same, or a value would be printed next to another parameter's coefficient.
        /// </summary>
        public double? SafetyK090ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.SafetyK090Shift]; } }

        /// <summary>
        /// The tangent is read from its own TanFi2 row rather than computed from the Fi2 angle
        /// above, so the two agree only as far as the stored rows agree.
        /// </summary>
        public double? Calced090ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.Calced090Shift]; } }

        public double? SafetyK090ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.SafetyK090Shift]; } }

        /// <summary>
        /// Returns the stored C3 figure unchanged, in whatever unit Normatives keeps it; only the
        /// Kpa variant below rescales it.
        /// </summary>
        public double? Calced090ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced090Shift]; } }

        /// <summary>
        /// When _ige is null, the whole chain is null before the multiplication runs, so the result
        /// is null rather than zero. A stored 0.03 comes back as 0.03 × Measure.MPAToKPA, and the
        /// same rule holds for every Kpa getter below.
        /// </summary>
        public double? Calced090ShiftCKzv3Kpa { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced090Shift] * Measure.MPAToKPA; } }

        public double? SafetyK090ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.SafetyK090Shift]; } }

        public double? Calced090ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.Calced090Shift]; } }

        public double? SafetyK090ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.SafetyK090Shift]; } }

        public double? Calced090ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.Calced090Shift]; } }

        public double? SafetyK090ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.SafetyK090Shift]; } }

        /// <summary>
        /// The 095 level starts here and covers C, Fi and TanFi for indexes 1, 2 and 3. Each C has
        /// a plain getter, a Kpa getter and a SafetyK getter, and each Fi and TanFi has a Calced
        /// and a SafetyK getter, which gives 21 getters. The 0975, 098 and 099 levels below repeat
        /// this layout exactly.
        /// </summary>
        public double? Calced095ShiftCKzv1 { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.Calced095Shift]; } }

        public double? Calced095ShiftCKzv1Kpa { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.Calced095Shift] * Measure.MPAToKPA; } }

        /// <summary>
        /// The coefficient is returned as stored, without the Kpa scaling applied to the C value,
        /// because a coefficient has no pressure unit to convert.
        /// </summary>
        public double? SafetyK095ShiftCKzv1 { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.SafetyK095Shift]; } }

        public double? Calced095ShiftFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.Fi1][NormParam.Calced095Shift]; } }

        public double? SafetyK095ShiftFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.Fi1][NormParam.SafetyK095Shift]; } }

        public double? Calced095ShiftTanFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.TanFi1][NormParam.Calced095Shift]; } }

        public double? SafetyK095ShiftTanFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.TanFi1][NormParam.SafetyK095Shift]; } }

        /// <summary>
        /// Index 2 of the 095 level repeats the index 1 pattern, with only the parameter row
        /// changed from C1, Fi1 and TanFi1 to C2, Fi2 and TanFi2.
        /// </summary>
        public double? Calced095ShiftCKzv2 { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.Calced095Shift]; } }

        public double? Calced095ShiftCKzv2Kpa { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.Calced095Shift] * Measure.MPAToKPA; } }

        public double? SafetyK095ShiftCKzv2 { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.SafetyK095Shift]; } }

        public double? Calced095ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.Calced095Shift]; } }

        public double? SafetyK095ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.SafetyK095Shift]; } }

        public double? Calced095ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.Calced095Shift]; } }

        public double? SafetyK095ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.SafetyK095Shift]; } }

        /// <summary>
        /// Index 3 closes the 095 level; both Calced095Shift and SafetyK095Shift keys must stay on
        /// the C3, Fi3 and TanFi3 rows to match the names.
        /// </summary>
        public double? Calced095ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced095Shift]; } }

        public double? Calced095ShiftCKzv3Kpa { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced095Shift] * Measure.MPAToKPA; } }

        public double? SafetyK095ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.SafetyK095Shift]; } }

        public double? Calced095ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.Calced095Shift]; } }

        public double? SafetyK095ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.SafetyK095Shift]; } }

        public double? Calced095ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.Calced095Shift]; } }

        public double? SafetyK095ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.SafetyK095Shift]; } }

        /// <summary>
        /// The 0975 level swaps both keys to Calced0975Shift and SafetyK0975Shift. When copying a
        /// level, every getter needs both keys changed, since a key left from another level still
        /// compiles and silently returns that level's number.
        /// </summary>
        public double? Calced0975ShiftCKzv1 { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.Calced0975Shift]; } }

        public double? Calced0975ShiftCKzv1Kpa { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.Calced0975Shift] * Measure.MPAToKPA; } }

        public double? SafetyK0975ShiftCKzv1 { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.SafetyK0975Shift]; } }

        public double? Calced0975ShiftFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.Fi1][NormParam.Calced0975Shift]; } }

        public double? SafetyK0975ShiftFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.Fi1][NormParam.SafetyK0975Shift]; } }

        public double? Calced0975ShiftTanFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.TanFi1][NormParam.Calced0975Shift]; } }

        public double? SafetyK0975ShiftTanFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.TanFi1][NormParam.SafetyK0975Shift]; } }

        /// <summary>
        /// Index 2 of the 0975 level; the row and key pairing follows the same order as the 095
        /// level so that the report columns line up across levels.
        /// </summary>
        public double? Calced0975ShiftCKzv2 { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.Calced0975Shift]; } }

        public double? Calced0975ShiftCKzv2Kpa { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.Calced0975Shift] * Measure.MPAToKPA; } }

        public double? SafetyK0975ShiftCKzv2 { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.SafetyK0975Shift]; } }

        public double? Calced0975ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.Calced0975Shift]; } }

        public double? SafetyK0975ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.SafetyK0975Shift]; } }

        public double? Calced0975ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.Calced0975Shift]; } }

        public double? SafetyK0975ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.SafetyK0975Shift]; } }

        /// <summary>
        /// Index 3 of the 0975 level; as elsewhere, the Kpa getter that follows must use the same
        /// row and key as this one.
        /// </summary>
        public double? Calced0975ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced0975Shift]; } }

        public double? Calced0975ShiftCKzv3Kpa { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced0975Shift] * Measure.MPAToKPA; } }

        public double? SafetyK0975ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.SafetyK0975Shift]; } }

        public double? Calced0975ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.Calced0975Shift]; } }

        public double? SafetyK0975ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.SafetyK0975Shift]; } }

        public double? Calced0975ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.Calced0975Shift]; } }

        public double? SafetyK0975ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.SafetyK0975Shift]; } }

        /// <summary>
        /// The 098 level uses Calced098Shift and SafetyK098Shift with the same 21-getter layout;
        /// only these two keys separate it from the neighbouring levels.
        /// </summary>
        public double? Calced098ShiftCKzv1 { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.Calced098Shift]; } }

        public double? Calced098ShiftCKzv1Kpa { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.Calced098Shift] * Measure.MPAToKPA; } }

        public double? SafetyK098ShiftCKzv1 { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.SafetyK098Shift]; } }

        public double? Calced098ShiftFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.Fi1][NormParam.Calced098Shift]; } }

        public double? SafetyK098ShiftFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.Fi1][NormParam.SafetyK098Shift]; } }

        public double? Calced098ShiftTanFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.TanFi1][NormParam.Calced098Shift]; } }

        public double? SafetyK098ShiftTanFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.TanFi1][NormParam.SafetyK098Shift]; } }

        /// <summary>
        /// Index 2 of the 098 level reads the C2, Fi2 and TanFi2 rows.
        /// </summary>
        public double? Calced098ShiftCKzv2 { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.Calced098Shift]; } }

        public double? Calced098ShiftCKzv2Kpa { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.Calced098Shift] * Measure.MPAToKPA; } }

        public double? SafetyK098ShiftCKzv2 { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.SafetyK098Shift]; } }

        public double? Calced098ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.Calced098Shift]; } }

        public double? SafetyK098ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.SafetyK098Shift]; } }

        public double? Calced098ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.Calced098Shift]; } }

        public double? SafetyK098ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.SafetyK098Shift]; } }

        /// <summary>
        /// Index 3 of the 098 level reads the C3, Fi3 and TanFi3 rows.
        /// </summary>
        public double? Calced098ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced098Shift]; } }

        public double? Calced098ShiftCKzv3Kpa { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced098Shift] * Measure.MPAToKPA; } }

        public double? SafetyK098ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.SafetyK098Shift]; } }

        public double? Calced098ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.Calced098Shift]; } }

        public double? SafetyK098ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.SafetyK098Shift]; } }

        public double? Calced098ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.Calced098Shift]; } }

        public double? SafetyK098ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.SafetyK098Shift]; } }

        /// <summary>
        /// The 099 level is the last Calced/SafetyK group in this part of the class and uses the
        /// Calced099Shift and SafetyK099Shift keys.
        /// </summary>
        public double? Calced099ShiftCKzv1 { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.Calced099Shift]; } }

        public double? Calced099ShiftCKzv1Kpa { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.Calced099Shift] * Measure.MPAToKPA; } }

        public double? SafetyK099ShiftCKzv1 { get { return _ige?.Normatives[SoilProbeParams.C1][NormParam.SafetyK099Shift]; } }

        public double? Calced099ShiftFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.Fi1][NormParam.Calced099Shift]; } }

        public double? SafetyK099ShiftFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.Fi1][NormParam.SafetyK099Shift]; } }

        public double? Calced099ShiftTanFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.TanFi1][NormParam.Calced099Shift]; } }

        public double? SafetyK099ShiftTanFiKzv1 { get { return _ige?.Normatives[SoilProbeParams.TanFi1][NormParam.SafetyK099Shift]; } }

        /// <summary>
        /// Index 2 of the 099 level; the Kpa getter below rescales only the C2 value, not its
        /// coefficient.
        /// </summary>
        public double? Calced099ShiftCKzv2 { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.Calced099Shift]; } }

        public double? Calced099ShiftCKzv2Kpa { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.Calced099Shift] * Measure.MPAToKPA; } }

        public double? SafetyK099ShiftCKzv2 { get { return _ige?.Normatives[SoilProbeParams.C2][NormParam.SafetyK099Shift]; } }

        public double? Calced099ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.Calced099Shift]; } }

        public double? SafetyK099ShiftFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.Fi2][NormParam.SafetyK099Shift]; } }

        public double? Calced099ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.Calced099Shift]; } }

        public double? SafetyK099ShiftTanFiKzv2 { get { return _ige?.Normatives[SoilProbeParams.TanFi2][NormParam.SafetyK099Shift]; } }

        /// <summary>
        /// Index 3 of the 099 level reads the C3, Fi3 and TanFi3 rows.
        /// </summary>
        public double? Calced099ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced099Shift]; } }

        public double? Calced099ShiftCKzv3Kpa { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.Calced099Shift] * Measure.MPAToKPA; } }

        public double? SafetyK099ShiftCKzv3 { get { return _ige?.Normatives[SoilProbeParams.C3][NormParam.SafetyK099Shift]; } }

        public double? Calced099ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.Calced099Shift]; } }

        public double? SafetyK099ShiftFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.Fi3][NormParam.SafetyK099Shift]; } }

        public double? Calced099ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.Calced099Shift]; } }

        /// <summary>
        /// This is the last Kzv getter; the getters after it switch from the numbered C, Fi and
        /// TanFi rows to the separate CNp, FiNp and TanFiNp rows.
        /// </summary>
        public double? SafetyK099ShiftTanFiKzv3 { get { return _ige?.Normatives[SoilProbeParams.TanFi3][NormParam.SafetyK099Shift]; } }

        /// <summary>
        /// The Np rows are read with the NormativeShift key, and no safety coefficient is exposed
        /// next to them, so each Np value stands alone.
        /// </summary>
        public double? NormativeShiftCNp1 { get { return _ige?.Normatives[SoilProbeParams.CNp1][NormParam.NormativeShift]; } }

        /// <summary>
        /// A null _ige gives null here as well; the MPa-to-kPa factor is applied to the
        /// NormativeShift entry only.
        /// </summary>
        public double? NormativeShiftCNp1Kpa { get { return _ige?.Normatives[SoilProbeParams.CNp1][NormParam.NormativeShift] * Measure.MPAToKPA; } }

        /// <summary>
        /// The angle and its tangent come from two distinct rows, FiNp1 and TanFiNp1, so neither is
        /// derived from the other in this class.
        /// </summary>
        public double? NormativeShiftFiNp1 { get { return _ige?.Normatives[SoilProbeParams.FiNp1][NormParam.NormativeShift]; } }

        public double? NormativeShiftTanFiNp1 { get { return _ige?.Normatives[SoilProbeParams.TanFiNp1][NormParam.NormativeShift]; } }

        /// <summary>
        /// Index 2 of the Np rows repeats the index 1 set: C, C in kPa, Fi and TanFi.
        /// </summary>
        public double? NormativeShiftCNp2 { get { return _ige?.Normatives[SoilProbeParams.CNp2][NormParam.NormativeShift]; } }

        public double? NormativeShiftCNp2Kpa { get { return _ige?.Normatives[SoilProbeParams.CNp2][NormParam.NormativeShift] * Measure.MPAToKPA; } }

        public double? NormativeShiftFiNp2 { get { return _ige?.Normatives[SoilProbeParams.FiNp2][NormParam.NormativeShift]; } }

        public double? NormativeShiftTanFiNp2 { get { return _ige?.Normatives[SoilProbeParams.TanFiNp2][NormParam.NormativeShift]; } }

        /// <summary>
        /// Index 3 of the Np rows; the Kpa getter below must read the same CNp3 row and the same
        /// NormativeShift key.
        /// </summary>
        public double? NormativeShiftCNp3 { get { return _ige?.Normatives[SoilProbeParams.CNp3][NormParam.NormativeShift]; } }

        public double? NormativeShiftCNp3Kpa { get { return _ige?.Normatives[SoilProbeParams.CNp3][NormParam.NormativeShift] * Measure.MPAToKPA; } }

        public double? NormativeShiftFiNp3 { get { return _ige?.Normatives[SoilProbeParams.FiNp3][NormParam.NormativeShift]; } }

        public double? NormativeShiftTanFiNp3 { get { return _ige?.Normatives[SoilProbeParams.TanFiNp3][NormParam.NormativeShift]; } }

        /// <summary>
        /// The Count key is typed double? like every other entry, so a caller that needs a whole
        /// number has to convert it; with no _ige, this getter returns null.
        /// </summary>
        public double? CountShiftCNp1 { get { return _ige?.Normatives[SoilProbeParams.CNp1][NormParam.Count]; } }

        /// <summary>
        /// Each row keeps its own Count, so the Fi and TanFi counts for the same index are read
        /// separately and are not assumed to match the C count.
        /// </summary>
        public double? CountShiftFiNp1 { get { return _ige?.Normatives[SoilProbeParams.FiNp1][NormParam.Count]; } }

        public double? CountShiftTanFiNp1 { get { return _ige?.Normatives[SoilProbeParams.TanFiNp1][NormParam.Count]; } }

        public double? CountShiftCNp2 { get { return _ige?.Normatives[SoilProbeParams.CNp2][NormParam.Count]; } }

        public double? CountShiftFiNp2 { get { return _ige?.Normatives[SoilProbeParams.FiNp2][NormParam.Count]; } }

        public double? CountShiftTanFiNp2 { get { return _ige?.Normatives[SoilProbeParams.TanFiNp2][NormParam.Count]; } }

        /// <summary>
        /// Counts for index 3 complete the nine Count getters, one for each Np row.
        /// </summary>
        public double? CountShiftCNp3 { get { return _ige?.Normatives[SoilProbeParams.CNp3][NormParam.Count]; } }

        public double? CountShiftFiNp3 { get { return _ige?.Normatives[SoilProbeParams.FiNp3][NormParam.Count]; } }

        public double? CountShiftTanFiNp3 { get { return _ige?.Normatives[SoilProbeParams.TanFiNp3][NormParam.Count]; } }

        /// <summary>
        /// The MaximumShift key holds the largest stored shift figure for the row; the C value is
        /// in stored units, and its Kpa twin rescales it.
        /// </summary>
        public double? MaxShiftCNp1 { get { return _ige?.Normatives[SoilProbeParams.CNp1][NormParam.MaximumShift]; } }

        public double? MaxShiftCNp1Kpa { get { return _ige?.Normatives[SoilProbeParams.CNp1][NormParam.MaximumShift] * Measure.MPAToKPA; } }

        /// <summary>
        /// The maximum angle and the maximum tangent come from separate rows, so a report may show
        /// both without either being computed from the other.
        /// </summary>
        public double? MaxShiftFiNp1 { get { return _ige?.Normatives[SoilProbeParams.FiNp1][NormParam.MaximumShift]; } }

        public double? MaxShiftTanFiNp1 { get { return _ige?.Normatives[SoilProbeParams.TanFiNp1][NormParam.MaximumShift]; } }

        /// <summary>
        /// Index 2 maxima follow the index 1 order: C, C in kPa, Fi, TanFi.
        /// </summary>
        public double? MaxShiftCNp2 { get { return _ige?.Normatives[SoilProbeParams.CNp2][NormParam.MaximumShift]; } }

        public double? MaxShiftCNp2Kpa { get { return _ige?.Normatives[SoilProbeParams.CNp2][NormParam.MaximumShift] * Measure.MPAToKPA; } }

        public double? MaxShiftFiNp2 { get { return _ige?.Normatives[SoilProbeParams.FiNp2][NormParam.MaximumShift]; } }

        public double? MaxShiftTanFiNp2 { get { return _ige?.Normatives[SoilProbeParams.TanFiNp2][NormParam.MaximumShift]; } }

        /// <summary>
        /// The C3 maximum and its Kpa form are the last getters; both read CNp3 with the
        /// MaximumShift key.
        /// </summary>
        public double? MaxShiftCNp3 { get { return _ige?.Normatives[SoilProbeParams.CNp3][NormParam.MaximumShift]; } }

        /// <summary>
        /// This getter multiplies the same lookup as the getter above by Measure.MPAToKPA, and a
        /// null _ige yields null, not zero.
        /// </summary>
        public double? MaxShiftCNp3Kpa { get { return _ige?.Normatives[SoilProbeParams.CNp3][NormParam.MaximumShift] * Measure.MPAToKPA; } }
    }
}
