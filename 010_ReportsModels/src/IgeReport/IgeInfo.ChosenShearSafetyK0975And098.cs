/*
 * Exposes read-only nullable double values for two report tables, each taken from the normatives
 * of the element held in _ige. Every getter walks the same priority chain over six probe families
 * (Kp, Kv, Kzv, Np, Nv, Nzv) and picks the first family whose ValidCount is above zero. Once a
 * family qualifies, the later ones are not checked. The chosen family's parameter key indexes
 * _ige.Normatives, and that entry is then indexed by K0975 or K098. Nothing is cached, so each
 * read repeats the checks, and the result is null when no count is positive or _ige is null.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region KP - Таблица 29

        /// <summary>
        /// Table 29 value for ShiftT0025_3 at K0975. Example: with ValidCountKp = 0, ValidCountKv =
        /// 0 and ValidCountKzv = 4, the first two tests fail and the getter returns
        /// Normatives[KzvShiftT0025_3][K0975], whatever the Np, Nv and Nzv counts are.
        /// </summary>
        public double? SafetyK0975ShiftT00253 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0025_3][NormParam.K0975] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0025_3][NormParam.K0975] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0025_3][NormParam.K0975] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0025_3][NormParam.K0975] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0025_3][NormParam.K0975] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0025_3][NormParam.K0975] 
            : null;

        /// <summary>
        /// Same chain for ShiftT005_3. Priority beats size: ValidCountKp = 1 with ValidCountNp = 20
        /// still reads the Kp entry, because each test is only &gt; 0 and the chain stops at the
        /// first match.
        /// </summary>
        public double? SafetyK0975ShiftT0053 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT005_3][NormParam.K0975] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT005_3][NormParam.K0975] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT005_3][NormParam.K0975] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT005_3][NormParam.K0975] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT005_3][NormParam.K0975] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT005_3][NormParam.K0975] 
            : null;

        /// <summary>
        /// ShiftT0075_3 at K0975. The test is &gt; 0, so a zero or negative count both move on to
        /// the next family. When all six fail, the last branch yields null rather than 0.
        /// </summary>
        public double? SafetyK0975ShiftT00753 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0075_3][NormParam.K0975] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0075_3][NormParam.K0975] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0075_3][NormParam.K0975] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0075_3][NormParam.K0975] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0075_3][NormParam.K0975] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0075_3][NormParam.K0975]
            : null;

        /// <summary>
        /// ShiftT01_3 at K0975. The ?. on _ige short-circuits both indexers, so a null _ige gives
        /// null instead of throwing, even when a count is positive.
        /// </summary>
        public double? SafetyK0975ShiftT013 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT01_3][NormParam.K0975] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT01_3][NormParam.K0975] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT01_3][NormParam.K0975] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT01_3][NormParam.K0975] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT01_3][NormParam.K0975] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT01_3][NormParam.K0975]
            : null;

        /// <summary>
        /// ShiftT0125_3 at K0975. The family is chosen from the counts alone. Whatever Normatives
        /// holds for that key is returned, and later families are not tried even if that value is
        /// null.
        /// </summary>
        public double? SafetyK0975ShiftT01253 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0125_3][NormParam.K0975] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0125_3][NormParam.K0975] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0125_3][NormParam.K0975]
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0125_3][NormParam.K0975]
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0125_3][NormParam.K0975]
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0125_3][NormParam.K0975]
            : null;

        /// <summary>
        /// ShiftT015_3 at K0975. The getter has no side effects and keeps no state, so two reads
        /// agree only while the counts and _ige.Normatives stay unchanged.
        /// </summary>
        public double? SafetyK0975ShiftT0153 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT015_3][NormParam.K0975]
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT015_3][NormParam.K0975]
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT015_3][NormParam.K0975]
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT015_3][NormParam.K0975]
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT015_3][NormParam.K0975]
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT015_3][NormParam.K0975]
            : null;

        /// <summary>
        /// ShiftT02_3 at K0975. A new family must be inserted at the same position in every
        /// property here, since the order Kp, Kv, Kzv, Np, Nv, Nzv decides which source feeds each
        /// table cell.
        /// </summary>
        public double? SafetyK0975ShiftT023 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT02_3][NormParam.K0975] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT02_3][NormParam.K0975]
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT02_3][NormParam.K0975] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT02_3][NormParam.K0975]
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT02_3][NormParam.K0975]
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT02_3][NormParam.K0975]
            : null;

        /// <summary>
        /// ShiftT03_3 at K0975. Each branch pairs a count with the key of the same prefix. For
        /// example, the Nv test must index NvShiftT03_3, or the checked count and the value read
        /// would belong to different families.
        /// </summary>
        public double? SafetyK0975ShiftT033 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT03_3][NormParam.K0975]
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT03_3][NormParam.K0975]
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT03_3][NormParam.K0975]
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT03_3][NormParam.K0975]
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT03_3][NormParam.K0975]
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT03_3][NormParam.K0975]
            : null;

        /// <summary>
        /// ShiftT05_3 ends the table 29 region. Like the rest of it, this getter reads only the _3
        /// keys and only the K0975 column.
        /// </summary>
        public double? SafetyK0975ShiftT053 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT05_3][NormParam.K0975]
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT05_3][NormParam.K0975]
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT05_3][NormParam.K0975]
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT05_3][NormParam.K0975]
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT05_3][NormParam.K0975]
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT05_3][NormParam.K0975]
            : null;

        #endregion

        #region KP - Таблица 31

        /// <summary>
        /// The table 31 region switches the second index to K098 and keeps the same six-step
        /// priority. C_1 comes from the first family with a positive count. For example, it comes
        /// from Kv when ValidCountKp = 0 and ValidCountKv = 2.
        /// </summary>
        public double? SafetyK098ShiftC1 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpC_1][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvC_1][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvC_1][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpC_1][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvC_1][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvC_1][NormParam.K098] 
            : null;
        /// <summary>
        /// C_2 at K098. The branching is identical to C_1, so both values come from the same family
        /// as long as the counts do not change between the two reads.
        /// </summary>
        public double? SafetyK098ShiftC2 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpC_2][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvC_2][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvC_2][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpC_2][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvC_2][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvC_2][NormParam.K098] 
            : null;
        /// <summary>
        /// C_3 at K098. The three C getters differ only in the _1, _2 or _3 suffix of the parameter
        /// key, so a change to the chain must be copied to all three.
        /// </summary>
        public double? SafetyK098ShiftC3 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpC_3][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvC_3][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvC_3][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpC_3][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvC_3][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvC_3][NormParam.K098] 
            : null;
        /// <summary>
        /// Fi_1 at K098. When all six counts are zero, the result is null, not 0, so callers that
        /// format it must handle a missing value.
        /// </summary>
        public double? SafetyK098ShiftFi1 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpFi_1][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvFi_1][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvFi_1][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpFi_1][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvFi_1][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvFi_1][NormParam.K098] 
            : null;
        /// <summary>
        /// Fi_2 at K098. Each read re-evaluates up to six counts and performs two indexer lookups,
        /// because nothing is stored between reads.
        /// </summary>
        public double? SafetyK098ShiftFi2 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpFi_2][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvFi_2][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvFi_2][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpFi_2][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvFi_2][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvFi_2][NormParam.K098] 
            : null;
        /// <summary>
        /// Fi_3 at K098. Example: counts of 0 for Kp, Kv, Kzv, Np and Nv with ValidCountNzv = 5
        /// reach the last tested branch and return Normatives[NzvFi_3][K098].
        /// </summary>
        public double? SafetyK098ShiftFi3 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpFi_3][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvFi_3][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvFi_3][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpFi_3][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvFi_3][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvFi_3][NormParam.K098] 
            : null;

        /// <summary>
        /// TanFi_1 at K098 is read from its own key, separate from Fi_1. The two values are not
        /// derived from each other here, and each is looked up directly.
        /// </summary>
        public double? SafetyK098ShiftTanFi1 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpTanFi_1][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvTanFi_1][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvTanFi_1][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpTanFi_1][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvTanFi_1][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvTanFi_1][NormParam.K098] 
            : null;
        /// <summary>
        /// TanFi_2 at K098. The same family is selected as for Fi_2 and C_2, because all three test
        /// identical counts in identical order.
        /// </summary>
        public double? SafetyK098ShiftTanFi2 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpTanFi_2][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvTanFi_2][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvTanFi_2][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpTanFi_2][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvTanFi_2][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvTanFi_2][NormParam.K098] 
            : null;
        /// <summary>
        /// TanFi_3 at K098. As in every getter, the K098 index is applied to the entry of the
        /// chosen family only, never to a combination of families.
        /// </summary>
        public double? SafetyK098ShiftTanFi3 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpTanFi_3][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvTanFi_3][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvTanFi_3][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpTanFi_3][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvTanFi_3][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvTanFi_3][NormParam.K098] 
            : null;

        /// <summary>
        /// ShiftT0025_1 at K098. It uses the same step names as the table 29 region, but with the
        /// _1 suffix and the K098 index instead of _3 and K0975.
        /// </summary>
        public double? SafetyK098ShiftT00251 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0025_1][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0025_1][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0025_1][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0025_1][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0025_1][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0025_1][NormParam.K098] 
            : null;
        /// <summary>
        /// ShiftT005_1 at K098. Example: ValidCountKp = 3 selects KpShiftT005_1 immediately, and
        /// the other five counts are never read.
        /// </summary>
        public double? SafetyK098ShiftT0051 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT005_1][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT005_1][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT005_1][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT005_1][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT005_1][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT005_1][NormParam.K098] 
            : null;
        /// <summary>
        /// ShiftT0075_1 at K098. If _ige is null, the result is null regardless of which count test
        /// passed, since ?. covers the whole lookup.
        /// </summary>
        public double? SafetyK098ShiftT00751 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0075_1][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0075_1][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0075_1][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0075_1][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0075_1][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0075_1][NormParam.K098]
            : null;
        /// <summary>
        /// ShiftT01_1 at K098. The chain falls through to null only after all six counts fail the
        /// &gt; 0 test. An empty element therefore yields null for every property in this region.
        /// </summary>
        public double? SafetyK098ShiftT011 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT01_1][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT01_1][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT01_1][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT01_1][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT01_1][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT01_1][NormParam.K098]
            : null;
        /// <summary>
        /// ShiftT0125_1 at K098. The branch order matches every other getter, so the family shown
        /// in this column matches the one shown in the C and Fi columns.
        /// </summary>
        public double? SafetyK098ShiftT01251 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0125_1][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0125_1][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0125_1][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0125_1][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0125_1][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0125_1][NormParam.K098]
            : null;
        /// <summary>
        /// ShiftT015_1 at K098. A count that is positive while its family's normative entry is
        /// empty still wins the selection, and no fallback to the next family happens.
        /// </summary>
        public double? SafetyK098ShiftT0151 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT015_1][NormParam.K098]
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT015_1][NormParam.K098]
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT015_1][NormParam.K098]
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT015_1][NormParam.K098]
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT015_1][NormParam.K098]
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT015_1][NormParam.K098]
            : null;
        /// <summary>
        /// ShiftT02_1 at K098. When renaming or adding a SoilProbeParams key, all six prefixed
        /// variants must exist, because each branch names its own family's key.
        /// </summary>
        public double? SafetyK098ShiftT021 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT02_1][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT02_1][NormParam.K098]
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT02_1][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT02_1][NormParam.K098]
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT02_1][NormParam.K098]
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT02_1][NormParam.K098]
            : null;
        /// <summary>
        /// ShiftT03_1 at K098. The selection rule is the same as in table 29, but the _1 keys and
        /// the K098 index make this a different entry from SafetyK0975ShiftT033.
        /// </summary>
        public double? SafetyK098ShiftT031 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT03_1][NormParam.K098]
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT03_1][NormParam.K098]
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT03_1][NormParam.K098]
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT03_1][NormParam.K098]
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT03_1][NormParam.K098]
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT03_1][NormParam.K098]
            : null;
        /// <summary>
        /// ShiftT05_1 at K098 ends the _1 shift series. The steps run from 0025 to 05, matching the
        /// _3 series of the table 29 region one for one.
        /// </summary>
        public double? SafetyK098ShiftT051 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT05_1][NormParam.K098]
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT05_1][NormParam.K098]
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT05_1][NormParam.K098]
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT05_1][NormParam.K098]
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT05_1][NormParam.K098]
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT05_1][NormParam.K098]
            : null;

        /// <summary>
        /// The _2 shift keys at K098 begin here. Only ShiftT0025_2 and ShiftT005_2 are exposed,
        /// each with the same six-family priority.
        /// </summary>
        public double? SafetyK098ShiftT00252 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0025_2][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0025_2][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0025_2][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0025_2][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0025_2][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0025_2][NormParam.K098] 
            : null;

        /// <summary>
        /// ShiftT005_2 at K098. Example: if ValidCountKp and ValidCountKv are 0 and ValidCountKzv
        /// is 1, the value comes from Normatives[KzvShiftT005_2][K098]. If every count is 0, the
        /// value is null.
        /// </summary>
        public double? SafetyK098ShiftT0052 => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT005_2][NormParam.K098] 
            : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT005_2][NormParam.K098] 
            : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT005_2][NormParam.K098] 
            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT005_2][NormParam.K098] 
            : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT005_2][NormParam.K098] 
            : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT005_2][NormParam.K098] 
            : null;
        #endregion
    }
}
