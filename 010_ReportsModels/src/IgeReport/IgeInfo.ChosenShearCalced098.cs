/*
 * Picks, for one soil element, values from the normative table of the wrapped _ige object, always
 * at the NormParam.PRED_098_MIN_2 column. Each property checks the six ValidCount counters in one
 * fixed order (Kp, Kv, Kzv, Np, Nv, Nzv) and reads the row of the first series whose count is
 * above zero. The row key's suffix follows that series: no suffix, _KV, _KZV, _NP, _NV or _NZV.
 * The properties hold no state beyond _ige and those counters and are worked out again on every
 * read. The result is null when no counter is positive or when _ige is null.
 */
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
	public partial class IgeInfo
    {
        /// <summary>
        /// Reads the PHI2 row family. Example: with ValidCountKp = 0, ValidCountKv = 0 and
        /// ValidCountKzv = 4, the third test is the first to pass, so the result is
        /// Normatives[PHI2_KZV][PRED_098_MIN_2] and the Np, Nv and Nzv counters are never read.
        /// Only the counts decide the row. Once a count is positive, that row's value is returned
        /// even if a later series also has data; there is no fallback past the first positive
        /// count.
        /// </summary>
        public double? Calced098ShiftFi2 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.PHI2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.PHI2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.PHI2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.PHI2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.PHI2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.PHI2_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the PHI3 row family. ValidCountKp = 1 wins at once even when ValidCountNzv = 10,
        /// so the unsuffixed PHI3 row is read and the other five keys are not touched.
        /// </summary>
        public double? Calced098ShiftFi3 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.PHI3][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.PHI3_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.PHI3_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.PHI3_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.PHI3_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.PHI3_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the TAN_PHI1 family. When all six counts are 0, every test fails and the result is
        /// null without touching _ige, because the _ige?. lookup sits only inside the branch that
        /// is taken.
        /// </summary>
        public double? Calced098ShiftTanFi1 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI1_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the TAN_PHI2 family. The tests use &gt; 0, so a negative count is treated like
        /// zero. With ValidCountKp = -1, Kv and Kzv at 0 and ValidCountNp = 2, the result comes
        /// from TAN_PHI2_NP.
        /// </summary>
        public double? Calced098ShiftTanFi2 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI2_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the TAN_PHI3 family. If _ige is null while ValidCountKv = 5, the ?. operator skips
        /// both index steps and the property yields null instead of throwing.
        /// </summary>
        public double? Calced098ShiftTanFi3 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI3][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI3_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI3_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI3_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI3_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.TAN_PHI3_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Starts the E_ series. The digits after T in the property name follow the key: T00251
        /// reads E_0_025_1, and its last digit matches the key's trailing _1. With only
        /// ValidCountNv = 3, the result comes from E_0_025_1_NV.
        /// </summary>
        public double? Calced098ShiftT00251 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_1_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the E_0_05_1 family. With ValidCountKzv = 2 and ValidCountNp = 7, Kzv wins because
        /// it is tested earlier, so the result comes from E_0_05_1_KZV whatever the larger Np count
        /// is.
        /// </summary>
        public double? Calced098ShiftT0051 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_1_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the E_0_075_1 family. With only ValidCountNzv = 1, the last branch is taken and
        /// the result comes from E_0_075_1_NZV; one step further the chain ends in null.
        /// </summary>
        public double? Calced098ShiftT00751 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_1_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the E_0_1_1 family. The value is worked out on each read, so if ValidCountKp
        /// changes from 0 to 1 while ValidCountKv stays at 2, the next read switches from
        /// E_0_1_1_KV to the unsuffixed E_0_1_1 row.
        /// </summary>
        public double? Calced098ShiftT011 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_1_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the E_0_125_1 family. Every property uses the same branch order, so one set of
        /// counters makes all of them read the same series. Changing the order in one property
        /// alone would let its value come from a different series than its neighbours.
        /// </summary>
        public double? Calced098ShiftT01251 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_1_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the E_0_15_1 family. With ValidCountKp = 0 and ValidCountKv = 6, the result comes
        /// from E_0_15_1_KV and the four later counters are never checked.
        /// </summary>
        public double? Calced098ShiftT0151 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_1_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the E_0_2_1 family. With ValidCountNp = 1 and ValidCountNv = 1 and the first three
        /// at zero, Np is tested first, so the result comes from E_0_2_1_NP.
        /// </summary>
        public double? Calced098ShiftT021 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_1_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Reads the E_0_3_1 family. With ValidCountKzv = 3 and every other counter at zero, the
        /// result comes from E_0_3_1_KZV.
        /// </summary>
        public double? Calced098ShiftT031 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_1_NZV][NormParam.PRED_098_MIN_2] : null;

        /// <summary>
        /// Closes the _1 group with E_0_5_1. With ValidCountKp = 8, the plain E_0_5_1 row is read
        /// and no suffixed key is built.
        /// </summary>
        public double? Calced098ShiftT051 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_1][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_1_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_1_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_1_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_1_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_1_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Starts the _2 group. The branch steps are the same as in the _1 group, but every key
		/// ends in _2: T00252 reads E_0_025_2. With only ValidCountNzv = 2, the result comes from
		/// E_0_025_2_NZV.
		/// </summary>
		public double? Calced098ShiftT00252 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_2_NZV][NormParam.PRED_098_MIN_2] : null;
			
		/// <summary>
		/// Reads the E_0_05_2 family. With ValidCountKv = 1 and ValidCountKzv = 9, Kv is tested
		/// first, so the result comes from E_0_05_2_KV.
		/// </summary>
		public double? Calced098ShiftT0052 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_2_NZV][NormParam.PRED_098_MIN_2] : null;
			
		/// <summary>
		/// Reads the E_0_075_2 family. When all counters are zero the result is null, just as in
		/// the other properties, whatever values the E_0_075_2 rows hold.
		/// </summary>
		public double? Calced098ShiftT00752 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_2_NZV][NormParam.PRED_098_MIN_2] : null;
			
		/// <summary>
		/// Reads the E_0_1_2 family. With ValidCountNv = 4 and the earlier four counters at zero,
		/// the result comes from E_0_1_2_NV.
		/// </summary>
		public double? Calced098ShiftT012 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_2_NZV][NormParam.PRED_098_MIN_2] : null;
			
		/// <summary>
		/// Reads the E_0_125_2 family. With ValidCountKp = 2, the unsuffixed E_0_125_2 row is read
		/// even when every later counter is positive.
		/// </summary>
		public double? Calced098ShiftT01252 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_2_NZV][NormParam.PRED_098_MIN_2] : null;
			
		/// <summary>
		/// Reads the E_0_15_2 family. With ValidCountNp = 5 as the only positive count, the result
		/// comes from E_0_15_2_NP.
		/// </summary>
		public double? Calced098ShiftT0152 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_2_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Reads the E_0_2_2 family. With ValidCountKzv = 1 and ValidCountNzv = 1, the earlier Kzv
		/// test wins, so the result comes from E_0_2_2_KZV.
		/// </summary>
		public double? Calced098ShiftT022 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_2_2_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Reads the E_0_3_2 family. With ValidCountKv = -2 and ValidCountNv = 3, the negative Kv
		/// count fails the &gt; 0 test, so the result comes from E_0_3_2_NV.
		/// </summary>
		public double? Calced098ShiftT032 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_3_2_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Closes the _2 group with E_0_5_2. With _ige null the result is null for every counter
		/// setting, because the ?. lookup short-circuits in whichever branch is chosen.
		/// </summary>
		public double? Calced098ShiftT052 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_2][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_2_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_2_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_2_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_2_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_5_2_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Starts the _3 group, whose keys end in _3: T00253 reads E_0_025_3. With ValidCountKp = 0
		/// and ValidCountKv = 2, the result comes from E_0_025_3_KV.
		/// </summary>
		public double? Calced098ShiftT00253 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_3][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_3_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_3_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_3_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_3_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_025_3_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Reads the E_0_05_3 family. With ValidCountNzv = 6 as the only positive count, the result
		/// comes from E_0_05_3_NZV.
		/// </summary>
		public double? Calced098ShiftT0053 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_3][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_3_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_3_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_3_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_3_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_05_3_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Reads the E_0_075_3 family. With ValidCountKp = 3, the unsuffixed E_0_075_3 row is read
		/// and the chain stops at its first test.
		/// </summary>
		public double? Calced098ShiftT00753 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_3][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_3_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_3_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_3_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_3_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_075_3_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Reads the E_0_1_3 family. With ValidCountNp = 1 and ValidCountNv = 2 and the first three
		/// at zero, Np comes first, so the result comes from E_0_1_3_NP.
		/// </summary>
		public double? Calced098ShiftT013 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_3][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_3_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_3_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_3_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_3_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_1_3_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Reads the E_0_125_3 family. With ValidCountKzv = 4 and every other counter at zero, the
		/// result comes from E_0_125_3_KZV.
		/// </summary>
		public double? Calced098ShiftT01253 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_3][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_3_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_3_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_3_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_3_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_125_3_NZV][NormParam.PRED_098_MIN_2] : null;
		
		/// <summary>
		/// Last property of the _3 group, reading E_0_15_3. With ValidCountNv = 1 as the only
		/// positive count, the result comes from E_0_15_3_NV; if it too were zero, the null
		/// fallback would apply.
		/// </summary>
		public double? Calced098ShiftT0153 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_3][NormParam.PRED_098_MIN_2] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_3_KV][NormParam.PRED_098_MIN_2] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_3_KZV][NormParam.PRED_098_MIN_2] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_3_NP][NormParam.PRED_098_MIN_2] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_3_NV][NormParam.PRED_098_MIN_2] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.E_0_15_3_NZV][NormParam.PRED_098_MIN_2] : null;
	}
}
