/*
 * Picks, for one engineering-geological element, single normative values out of the wrapped _ige
 * object's Normatives table for the report. Each property walks the same fixed order of six sample
 * groups (Kp, Kv, Kzv, Np, Nv, Nzv) and takes the first group whose ValidCount is above zero. It
 * then indexes Normatives by that group's SoilProbeParams key and one NormParam column. The t…3
 * properties read calced_099_shift, while the c, fi, tan_fi and t…1/t…2 properties read
 * safety_k_or_075_shift. Nothing is cached, so every read re-checks the counts and repeats the
 * lookup, and a null _ige or no positive count yields null.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// The group is chosen by counts alone. With ValidCountKp = 0 and ValidCountKv = 4, this
        /// reads Normatives[t052_kv][calced_099_shift] and returns it as is, even when Kzv or a
        /// later group also has valid samples. Once a count is positive, no later branch is
        /// consulted.
        /// </summary>
        public double? Calced099ShiftT052 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t052_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t052_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t052_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t052_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t052_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t052_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// The same Kp-to-Nzv order applies over the t00253 keys. Because `_ige?.` guards the whole
        /// chain, a null _ige gives null whichever group the counts pick, and neither indexer runs.
        /// </summary>
        public double? Calced099ShiftT00253 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t00253_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t00253_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t00253_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t00253_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t00253_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t00253_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// Counts are compared with &gt; 0, so a zero or negative ValidCount skips its group. For
        /// example, Kp = 0, Kv = 0 and Kzv = 2 resolve to Normatives[t0053_kzv][calced_099_shift].
        /// </summary>
        public double? Calced099ShiftT0053 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t0053_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t0053_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t0053_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t0053_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t0053_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t0053_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// When the Kp, Kv, Kzv, Np, Nv and Nzv counts are all 0, every branch falls through to the
        /// final null, so the report gets no value for t00753 rather than a zero.
        /// </summary>
        public double? Calced099ShiftT00753 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t00753_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t00753_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t00753_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t00753_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t00753_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t00753_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// All K groups are tried before any N group. With Kp, Kv and Kzv at 0 and Np = 5, the
        /// t013_np cell is used even if Nv or Nzv hold more valid samples.
        /// </summary>
        public double? Calced099ShiftT013 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t013_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t013_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t013_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t013_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t013_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t013_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// Every property in this class uses this identical group order, so for one IgeInfo state
        /// all of them draw from the same group. Reordering the branches here alone would mix
        /// groups within a report row.
        /// </summary>
        public double? Calced099ShiftT01253 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t01253_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t01253_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t01253_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t01253_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t01253_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t01253_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// Being expression-bodied, this re-reads up to six ValidCount properties and performs a
        /// fresh two-level index lookup on every access. A caller that reads it repeatedly pays
        /// that cost each time.
        /// </summary>
        public double? Calced099ShiftT0153 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t0153_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t0153_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t0153_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t0153_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t0153_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t0153_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// Example with Kp = 1: the first test succeeds, so the result is
        /// Normatives[t023_kp][calced_099_shift]. The counts for Kv through Nzv are never
        /// evaluated, because the conditional operator stops at the first true test.
        /// </summary>
        public double? Calced099ShiftT023 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t023_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t023_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t023_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t023_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t023_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t023_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// Whatever the chosen t033 cell holds, including an empty result, is returned unchanged.
        /// The chain does not move on to a later group in search of a filled cell, since only the
        /// counts decide the branch.
        /// </summary>
        public double? Calced099ShiftT033 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t033_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t033_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t033_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t033_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t033_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t033_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// This is the last calced_099_shift reader. With Kp through Nv all at 0 and Nzv = 3, the
        /// final branch picks t053_nzv; only a zero Nzv as well leads to null.
        /// </summary>
        public double? Calced099ShiftT053 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t053_kp][NormParam.calced_099_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t053_kv][NormParam.calced_099_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t053_kzv][NormParam.calced_099_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t053_np][NormParam.calced_099_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t053_nv][NormParam.calced_099_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t053_nzv][NormParam.calced_099_shift] :
            null;

        /// <summary>
        /// From here on the column is NormParam.safety_k_or_075_shift, while the group order stays
        /// the same. With Kp = 0 and Kv = 6, this reads Normatives[c1_kv][safety_k_or_075_shift].
        /// </summary>
        public double? SafetyK085ShiftC1 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.c1_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.c1_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.c1_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.c1_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.c1_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.c1_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// The same selection runs over the c2 keys. The cell read is always the pair of the chosen
        /// group's c2 key and safety_k_or_075_shift; no other column is tried.
        /// </summary>
        public double? SafetyK085ShiftC2 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.c2_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.c2_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.c2_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.c2_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.c2_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.c2_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// With Kp, Kv, Kzv and Np at 0 and Nv = 2, the c3_nv cell is read and Nzv's count is not
        /// checked. Null comes back only when Nzv is also not positive or _ige is null.
        /// </summary>
        public double? SafetyK085ShiftC3 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.c3_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.c3_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.c3_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.c3_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.c3_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.c3_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This reads the safety_k_or_075_shift column for fi1 from the first group with a positive
        /// ValidCount. The value is passed through without rounding or conversion.
        /// </summary>
        public double? SafetyK085ShiftFi1 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.fi1_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.fi1_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.fi1_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.fi1_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.fi1_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.fi1_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// Trace: Kp = 0, Kv = 0, Kzv = 1 gives Normatives[fi2_kzv][safety_k_or_075_shift]. If Kp
        /// later becomes positive, the next read switches to fi2_kp, since nothing is stored
        /// between reads.
        /// </summary>
        public double? SafetyK085ShiftFi2 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.fi2_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.fi2_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.fi2_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.fi2_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.fi2_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.fi2_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// Example: with only Np positive among the six counts, the fi3_np cell is returned, even
        /// though the fi3_nv and fi3_nzv cells are never examined.
        /// </summary>
        public double? SafetyK085ShiftFi3 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.fi3_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.fi3_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.fi3_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.fi3_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.fi3_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.fi3_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// The tan_fi1 keys are separate SoilProbeParams entries, so this value is looked up rather
        /// than derived from SafetyK085ShiftFi1. The two properties simply report whatever the
        /// table holds for each key.
        /// </summary>
        public double? SafetyK085ShiftTanFi1 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi1_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi1_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi1_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi1_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi1_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi1_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This property follows the same group order and column as SafetyK085ShiftTanFi1 but reads
        /// the tan_fi2 keys. For one IgeInfo state, both draw from the same group.
        /// </summary>
        public double? SafetyK085ShiftTanFi2 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi2_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi2_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi2_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi2_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi2_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi2_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This reads tan_fi3 keys in the Kp, Kv, Kzv, Np, Nv, Nzv order. A negative count is
        /// treated like zero and the group is passed over.
        /// </summary>
        public double? SafetyK085ShiftTanFi3 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi3_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi3_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi3_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi3_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi3_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.tan_fi3_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This starts the t…1 key series read in the safety_k_or_075_shift column. With Kp = 0 and
        /// Kv = 2, it returns Normatives[t00251_kv][safety_k_or_075_shift].
        /// </summary>
        public double? SafetyK085ShiftT00251 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t00251_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t00251_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t00251_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t00251_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t00251_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t00251_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// The t0051 keys use the same selection. The chosen group sets both the SoilProbeParams
        /// key suffix and, through the fixed column, the exact cell, so one count change can move
        /// every property to a new row at once.
        /// </summary>
        public double? SafetyK085ShiftT0051 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t0051_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t0051_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t0051_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t0051_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t0051_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t0051_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// With all counts at 0 this yields null. If only Nzv is positive, it reads t00751_nzv as
        /// the final fallback before null.
        /// </summary>
        public double? SafetyK085ShiftT00751 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t00751_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t00751_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t00751_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t00751_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t00751_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t00751_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This reads the t011 keys. Because the K groups come first, any positive Kp count makes
        /// this the t011_kp cell regardless of the N group counts.
        /// </summary>
        public double? SafetyK085ShiftT011 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t011_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t011_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t011_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t011_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t011_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t011_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// Trace: Kp = 0, Kv = 0, Kzv = 0, Np = 0, Nv = 7 gives
        /// Normatives[t01251_nv][safety_k_or_075_shift]. Nzv is never looked at in that case.
        /// </summary>
        public double? SafetyK085ShiftT01251 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t01251_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t01251_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t01251_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t01251_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t01251_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t01251_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This uses the t0151 keys in the safety_k_or_075_shift column. A null _ige returns null
        /// before either index is applied, whatever the counts are.
        /// </summary>
        public double? SafetyK085ShiftT0151 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t0151_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t0151_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t0151_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t0151_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t0151_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t0151_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This reads t021 keys for the first group with a positive ValidCount. The result is
        /// nullable, so report code reading it must handle the case where no group qualifies.
        /// </summary>
        public double? SafetyK085ShiftT021 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t021_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t021_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t021_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t021_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t021_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t021_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This reads t031 keys in the same fixed order. Since every property reads the same
        /// counts, this one agrees on the group with the calced_099_shift readers for one state.
        /// </summary>
        public double? SafetyK085ShiftT031 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t031_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t031_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t031_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t031_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t031_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t031_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This reads t051 keys for the first qualifying group in the safety_k_or_075_shift column.
        /// With Kp = 3, it returns the t051_kp cell without evaluating any further count.
        /// </summary>
        public double? SafetyK085ShiftT051 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t051_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t051_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t051_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t051_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t051_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t051_nzv][NormParam.safety_k_or_075_shift] :
            null;

        /// <summary>
        /// This reads the t00252 keys in the safety_k_or_075_shift column, unlike
        /// Calced099ShiftT052, which reads calced_099_shift for a t…2 key. The group order and the
        /// null fallback are unchanged.
        /// </summary>
        public double? SafetyK085ShiftT00252 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.t00252_kp][NormParam.safety_k_or_075_shift] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.t00252_kv][NormParam.safety_k_or_075_shift] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.t00252_kzv][NormParam.safety_k_or_075_shift] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t00252_np][NormParam.safety_k_or_075_shift] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.t00252_nv][NormParam.safety_k_or_075_shift] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.t00252_nzv][NormParam.safety_k_or_075_shift] :
            null;
    }
}
