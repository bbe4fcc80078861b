/*
 * Supplies safety-factor values for the report model of one IgeInfo by reading them from the
 * Normatives table of _ige. Each property picks one probe-parameter family by testing the
 * ValidCount values in the same fixed order: Kp, Kv, Kzv, Np, Nv, then Nzv. The first count above
 * zero selects that family's row for the property's own suffix. The property then returns that
 * row's SafetyK098 entry (the T-suffixed rows) or SafetyK099 entry (the C, Fi, TanFi and remaining
 * T-suffixed rows). The getters share only the ValidCount values and _ige, keep no state of their
 * own, and need no call order. Each read re-runs the cascade from the start.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Returns the SafetyK098 entry of the ShiftT00752 row for the first family whose valid
        /// count is positive. If no count is positive, or _ige is null, it returns null. For
        /// example, with ValidCountKp = 0, ValidCountKv = 0 and ValidCountKzv = 4, the Kp and Kv
        /// tests fail, and the value comes from KzvShiftT00752 whatever the Np, Nv and Nzv counts
        /// are.
        /// </summary>
        public double? SafetyK098ShiftT00752
        {
            get
            {
                // Kp is tested first, so a positive Kp count wins even when every other count is
                // larger. The test is strictly greater than zero, so a negative count is treated
                // like zero. When the count is positive but _ige is null, the ?. makes this branch
                // return null at once; the later families are not tried as a fallback.
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT00752][NormParam.SafetyK098];
                // Reached only when ValidCountKp is zero or below. Each later line adds one more
                // family that must have failed, so the Nzv row is read only when all five earlier
                // counts are not positive.
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT00752][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT00752][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT00752][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT00752][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT00752][NormParam.SafetyK098];
                // Reached when none of the six counts is positive. Callers cannot tell this null
                // from the one produced by a null _ige, since both give the same result.
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT012 row of the first family with a positive count. Every
        /// property here evaluates its cascade on its own. Changing the family order in one
        /// property but not in the rest would let values in the same report come from different
        /// families.
        /// </summary>
        public double? SafetyK098ShiftT012
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT012][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT012][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT012][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT012][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT012][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT012][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads the SafetyK098 entry of the chosen family's ShiftT01252 row. No chosen family is
        /// stored, so each get repeats the six tests from Kp. Two reads give the same family only
        /// while the ValidCount values stay unchanged.
        /// </summary>
        public double? SafetyK098ShiftT01252
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT01252][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT01252][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT01252][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT01252][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT01252][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT01252][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads the SafetyK098 entry of the ShiftT0152 row. For example, with Kp, Kv and Kzv
        /// counts all 0 and ValidCountNp = 2, the fourth test is the first to pass, so the key
        /// becomes NpShiftT0152.
        /// </summary>
        public double? SafetyK098ShiftT0152
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT0152][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT0152][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT0152][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT0152][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT0152][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT0152][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT022 row. The row key pairs a family prefix with this
        /// property's fixed suffix. Supporting another family therefore means adding one branch to
        /// every property, placed at the same position in each.
        /// </summary>
        public double? SafetyK098ShiftT022
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT022][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT022][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT022][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT022][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT022][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT022][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT032 row of the first family with a positive count. The
        /// result is null when all six counts are zero or negative, so zero valid probes in every
        /// family leaves this report value empty.
        /// </summary>
        public double? SafetyK098ShiftT032
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT032][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT032][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT032][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT032][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT032][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT032][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT052 row, choosing the family in the order Kp, Kv, Kzv,
        /// Np, Nv, Nzv. Only the count decides the family, not how large it is: a Kv count of 1
        /// beats an Nzv count of 50.
        /// </summary>
        public double? SafetyK098ShiftT052
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT052][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT052][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT052][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT052][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT052][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT052][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT00253 row. Each test is a plain comparison of a count,
        /// so this getter itself changes nothing. What it returns depends only on the counts and on
        /// what _ige holds at the moment of the read.
        /// </summary>
        public double? SafetyK098ShiftT00253
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT00253][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT00253][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT00253][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT00253][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT00253][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT00253][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT0053 row. With every count at 0 except ValidCountNv = 3,
        /// the first four tests fail, the Nv test passes, and NvShiftT0053 is read.
        /// </summary>
        public double? SafetyK098ShiftT0053
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT0053][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT0053][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT0053][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT0053][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT0053][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT0053][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT00753 row. It uses the same cascade as the ShiftT00752
        /// property, so both take the same family for the same counts and differ only in the row
        /// suffix.
        /// </summary>
        public double? SafetyK098ShiftT00753
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT00753][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT00753][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT00753][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT00753][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT00753][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT00753][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT013 row. A null _ige stops the result at the first
        /// family with a positive count, so no later family is looked up in its place.
        /// </summary>
        public double? SafetyK098ShiftT013
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT013][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT013][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT013][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT013][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT013][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT013][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT01253 row of the first family with a positive count. It
        /// returns null when no count is above zero.
        /// </summary>
        public double? SafetyK098ShiftT01253
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT01253][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT01253][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT01253][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT01253][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT01253][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT01253][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT0153 row. Only the last family can be chosen by
        /// elimination: Nzv is read only when ValidCountNzv is positive and all five earlier counts
        /// are zero or below.
        /// </summary>
        public double? SafetyK098ShiftT0153
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT0153][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT0153][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT0153][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT0153][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT0153][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT0153][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT023 row, choosing the family in the same order as the
        /// other properties so that values in one report line up by family.
        /// </summary>
        public double? SafetyK098ShiftT023
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT023][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT023][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT023][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT023][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT023][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT023][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK098 from the ShiftT033 row. For example, with ValidCountKp = -1 and
        /// ValidCountKv = 2, the negative Kp count fails the greater-than-zero test and KvShiftT033
        /// is read.
        /// </summary>
        public double? SafetyK098ShiftT033
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT033][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT033][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT033][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT033][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT033][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT033][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// Last of the SafetyK098 properties. It reads the ShiftT053 row of the first family with a
        /// positive count, or returns null when there is none or _ige is null.
        /// </summary>
        public double? SafetyK098ShiftT053
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT053][NormParam.SafetyK098];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT053][NormParam.SafetyK098];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT053][NormParam.SafetyK098];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT053][NormParam.SafetyK098];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT053][NormParam.SafetyK098];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT053][NormParam.SafetyK098];
                return
                    null;
            }
        }
        /// <summary>
        /// From here on, each property reads the SafetyK099 column rather than SafetyK098. The
        /// family choice is unchanged: the first of Kp, Kv, Kzv, Np, Nv, Nzv with a positive count
        /// supplies the ShiftC1 row.
        /// </summary>
        public double? SafetyK099ShiftC1
        {
            get
            {
                // The column index differs from the properties above. Copying a branch between the
                // two groups without changing NormParam would silently read the other safety
                // column from the same row.
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftC1][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftC1][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftC1][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftC1][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftC1][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftC1][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftC2 row. With ValidCountKp = 5 the Kp row is used even if
        /// every other count is positive.
        /// </summary>
        public double? SafetyK099ShiftC2
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftC2][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftC2][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftC2][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftC2][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftC2][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftC2][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftC3 row, or returns null when no family has a positive
        /// count.
        /// </summary>
        public double? SafetyK099ShiftC3
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftC3][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftC3][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftC3][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftC3][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftC3][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftC3][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftFi1 row. The Fi, TanFi and C properties use separate
        /// rows, and nothing here derives one from another. Each value comes straight from the
        /// table.
        /// </summary>
        public double? SafetyK099ShiftFi1
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftFi1][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftFi1][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftFi1][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftFi1][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftFi1][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftFi1][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftFi2 row of the first family with a positive count. A null
        /// _ige gives null even when that count is positive.
        /// </summary>
        public double? SafetyK099ShiftFi2
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftFi2][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftFi2][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftFi2][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftFi2][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftFi2][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftFi2][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftFi3 row. For example, with only ValidCountNzv positive,
        /// the row is NzvShiftFi3.
        /// </summary>
        public double? SafetyK099ShiftFi3
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftFi3][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftFi3][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftFi3][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftFi3][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftFi3][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftFi3][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftTanFi1 row. It is a table lookup like the others, with no
        /// tangent computed from the Fi value here.
        /// </summary>
        public double? SafetyK099ShiftTanFi1
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftTanFi1][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftTanFi1][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftTanFi1][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftTanFi1][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftTanFi1][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftTanFi1][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftTanFi2 row, using the same six-step family order as every
        /// other property in this class.
        /// </summary>
        public double? SafetyK099ShiftTanFi2
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftTanFi2][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftTanFi2][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftTanFi2][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftTanFi2][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftTanFi2][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftTanFi2][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftTanFi3 row. It returns null when all counts are zero or
        /// below.
        /// </summary>
        public double? SafetyK099ShiftTanFi3
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftTanFi3][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftTanFi3][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftTanFi3][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftTanFi3][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftTanFi3][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftTanFi3][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftT00251 row. T-suffixed rows ending in 1 use the
        /// SafetyK099 column, while those ending in 2 or 3 above use SafetyK098.
        /// </summary>
        public double? SafetyK099ShiftT00251
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT00251][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT00251][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT00251][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT00251][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT00251][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT00251][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftT0051 row. For example, with Kp and Kv counts at 0 and
        /// ValidCountKzv = 1, KzvShiftT0051 is read.
        /// </summary>
        public double? SafetyK099ShiftT0051
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT0051][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT0051][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT0051][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT0051][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT0051][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT0051][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Reads SafetyK099 from the ShiftT00751 row of the first family with a positive count.
        /// </summary>
        public double? SafetyK099ShiftT00751
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT00751][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT00751][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT00751][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT00751][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT00751][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT00751][NormParam.SafetyK099];
                return
                    null;
            }
        }
        /// <summary>
        /// Last property. It reads SafetyK099 from the ShiftT011 row, choosing the family with the
        /// same Kp-first order.
        /// </summary>
        public double? SafetyK099ShiftT011
        {
            get
            {
                if (ValidCountKp > 0) return _ige?.Normatives[SoilProbeParams.KpShiftT011][NormParam.SafetyK099];
                if (ValidCountKv > 0) return _ige?.Normatives[SoilProbeParams.KvShiftT011][NormParam.SafetyK099];
                if (ValidCountKzv > 0) return _ige?.Normatives[SoilProbeParams.KzvShiftT011][NormParam.SafetyK099];
                if (ValidCountNp > 0) return _ige?.Normatives[SoilProbeParams.NpShiftT011][NormParam.SafetyK099];
                if (ValidCountNv > 0) return _ige?.Normatives[SoilProbeParams.NvShiftT011][NormParam.SafetyK099];
                if (ValidCountNzv > 0) return _ige?.Normatives[SoilProbeParams.NzvShiftT011][NormParam.SafetyK099];
                // As in every getter, reaching this line means no family qualified, and the report
                // receives null for this value.
                return
                    null;
            }
        }
    }
}
