/*
 * Exposes a set of read-only nullable values. Each one is taken from column pndColumn3 of the _ige
 * normatives table for one parameter. The key is chosen by which of six valid counts is positive
 * first. Every property tests ValidCountKp, ValidCountKv, ValidCountKzv, ValidCountNp,
 * ValidCountNv and ValidCountNzv in that fixed order and looks up the key with the matching
 * suffix; the Kp group uses the unsuffixed key. The properties keep no state of their own and read
 * the counts and _ige again on each get. A null _ige, or all six counts at zero or below, yields
 * null.
 */
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Picks the Fi_1 variant from the first positive count. For example, ValidCountKp = 0,
        /// ValidCountKv = 0, ValidCountKzv = 4 and ValidCountNp = 7 selects Fi_1_KZV, and the Np
        /// count is never looked at. The chosen key is final: whatever its pndColumn3 lookup yields
        /// is returned, and no later group is tried. The ?. on _ige short-circuits the whole
        /// indexer chain, so a null _ige gives null instead of an exception.
        /// </summary>
        public double? Calced085ShiftFi1 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.Fi_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Fi_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Same selection as Calced085ShiftFi1 but over the Fi_2 keys. If only ValidCountNzv is
        /// positive, the last test matches and Fi_2_NZV is read. Because every property uses the
        /// same order of tests, all properties of one instance read the same group for a given set
        /// of counts.
        /// </summary>
        public double? Calced085ShiftFi2 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.Fi_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Fi_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Fi_3 counterpart. A negative count fails the &gt; 0 test just as zero does, so
        /// ValidCountKp = -1 with ValidCountKv = 2 resolves to Fi_3_KV.
        /// </summary>
        public double? Calced085ShiftFi3 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.Fi_3][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_3_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_3_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.Fi_3_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_3_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.Fi_3_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the TanFi_1 keys straight from the table rather than deriving anything from
        /// Calced085ShiftFi1. The two values are not compared or linked in this code.
        /// </summary>
        public double? Calced085ShiftTanFi1 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Same precedence over the TanFi_2 keys. The final (double?)null is what the getter
        /// returns when all six counts are zero or below.
        /// </summary>
        public double? Calced085ShiftTanFi2 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// In every chain, including this one for TanFi_3, only the Kp branch reads the bare key,
        /// while each other branch appends its group suffix. A new group therefore needs both a
        /// suffixed key and a test placed at the right position in the chain.
        /// </summary>
        public double? Calced085ShiftTanFi3 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_3][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_3_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_3_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_3_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_3_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.TanFi_3_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// First of the T properties whose key names end in _1; only the key family changes from
        /// the properties above. For example, ValidCountNp = 2 with the Kp, Kv and Kzv counts at
        /// zero reads T_002_5_1_NP.
        /// </summary>
        public double? Calced085ShiftT00251 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_005_1 family. Since the counts are read on every access, a get while all
        /// counts are zero returns null, and a later get after one count turns positive returns a
        /// table value.
        /// </summary>
        public double? Calced085ShiftT0051 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_005_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_005_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_007_5_1 family. A positive ValidCountKp always wins here, so entries under
        /// the _KV to _NZV keys are not consulted whenever the Kp count is above zero.
        /// </summary>
        public double? Calced085ShiftT00751 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_01_1 family. Property names drop the underscores of their keys: T011 maps to
        /// T_01_1 here, while T0151 maps to T_01_5_1, so name and key must be matched by hand when
        /// editing.
        /// </summary>
        public double? Calced085ShiftT011 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_012_5_1 family. Only _ige passes through ?.; once it is non-null, Normatives
        /// is indexed by the chosen key and then by pndColumn3 with no further check.
        /// </summary>
        public double? Calced085ShiftT01251 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_01_5_1 family. It follows the same six-way order, so with ValidCountKv = 1
        /// and ValidCountNzv = 9 it reads T_01_5_1_KV.
        /// </summary>
        public double? Calced085ShiftT0151 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_02_1 family. The column index is always NormParam.pndColumn3, so only the
        /// row key differs between branches.
        /// </summary>
        public double? Calced085ShiftT021 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_02_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_02_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_02_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_02_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_02_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_02_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_03_1 family. The result is recomputed on each get with no caching, so
        /// repeated reads cost one conditional chain and one table lookup each time.
        /// </summary>
        public double? Calced085ShiftT031 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_03_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_03_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_03_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_03_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_03_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_03_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_05_1 family, the last of the keys ending in _1. With all counts at zero it
        /// returns null, like every sibling.
        /// </summary>
        public double? Calced085ShiftT051 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_05_1][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_05_1_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_05_1_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_05_1_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_05_1_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_05_1_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// First of the properties whose keys end in _2, mirroring Calced085ShiftT00251 key for
        /// key. For example, ValidCountNv = 3 with the earlier four counts at zero reads
        /// T_002_5_2_NV.
        /// </summary>
        public double? Calced085ShiftT00252 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_005_2 family. Its group choice always matches Calced085ShiftT0051 for the
        /// same counts, since both test the counts in the same order.
        /// </summary>
        public double? Calced085ShiftT0052 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_005_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_005_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_007_5_2 family. If _ige is null, the result is null even when a count is
        /// positive.
        /// </summary>
        public double? Calced085ShiftT00752 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_01_2 family. Only the first positive count decides the key; the size of that
        /// count does not, so 1 and 50 select the same group.
        /// </summary>
        public double? Calced085ShiftT012 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_012_5_2 family. The suffix appended to the key comes from the count that
        /// matched: Kv gives _KV, Kzv gives _KZV, and so on through _NZV.
        /// </summary>
        public double? Calced085ShiftT01252 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_01_5_2 family. With ValidCountKzv = 0 and ValidCountNp = 6 after two zero
        /// counts, the Np branch is taken and T_01_5_2_NP is read.
        /// </summary>
        public double? Calced085ShiftT0152 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_5_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_02_2 family. Nothing here changes _ige or the counts; the getter only reads
        /// them.
        /// </summary>
        public double? Calced085ShiftT022 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_02_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_02_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_02_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_02_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_02_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_02_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_03_2 family, using the same fallback through the six groups and ending in
        /// null when none applies.
        /// </summary>
        public double? Calced085ShiftT032 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_03_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_03_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_03_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_03_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_03_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_03_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_05_2 family, the last of the keys ending in _2. Its Kp branch reads the bare
        /// T_05_2 key.
        /// </summary>
        public double? Calced085ShiftT052 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_05_2][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_05_2_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_05_2_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_05_2_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_05_2_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_05_2_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// First of the properties whose keys end in _3, built like the _1 and _2 sets. For
        /// example, only ValidCountKzv = 5 being positive reads T_002_5_3_KZV.
        /// </summary>
        public double? Calced085ShiftT00253 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_3][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_3_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_3_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_3_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_3_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_002_5_3_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_005_3 family. Its group choice matches the T_005_1 and T_005_2 properties
        /// whenever the counts are the same.
        /// </summary>
        public double? Calced085ShiftT0053 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_005_3][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_3_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_3_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_005_3_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_3_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_005_3_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_007_5_3 family. A zero Kp count moves the choice on to Kv; the first
        /// positive count selects the key.
        /// </summary>
        public double? Calced085ShiftT00753 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_3][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_3_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_3_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_3_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_3_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_007_5_3_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_01_3 family. The key follows the short T_01 form, distinct from T_01_5_3,
        /// which has no property in this set.
        /// </summary>
        public double? Calced085ShiftT013 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_3][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_3_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_3_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_01_3_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_3_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_01_3_NZV][NormParam.pndColumn3] :
            (double?)null;

        /// <summary>
        /// Reads the T_012_5_3 family, the last property in the set. Any new parameter added here
        /// needs the same six ordered tests and six keys to stay aligned with its siblings.
        /// </summary>
        public double? Calced085ShiftT01253 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_3][NormParam.pndColumn3] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_3_KV][NormParam.pndColumn3] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_3_KZV][NormParam.pndColumn3] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_3_NP][NormParam.pndColumn3] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_3_NV][NormParam.pndColumn3] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.T_012_5_3_NZV][NormParam.pndColumn3] :
            (double?)null;
    }
}
