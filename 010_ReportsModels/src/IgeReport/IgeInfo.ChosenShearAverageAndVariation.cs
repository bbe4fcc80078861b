/*
 * Exposes report values for the _ige record, read from its normative table. The first region
 * returns averages (NormParam.AverageValue) and the second returns variations
 * (NormParam.Variation). Every getter checks the same six valid counts in a fixed order: Kp, Kv,
 * Kzv, Np, Nv, Nzv. The first count above zero decides which SoilProbeParams key is read from
 * _ige.Normatives. Nothing is cached, so each read re-checks the counts and repeats the lookup.
 * The result is null when _ige is null or when no count is positive.
 */
using Common.Data;
using Sybedor.Iges;
using JetBrains.Annotations;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region Средняя неравномерность

        /// <summary>
        /// Average over the unstressed-state keys that have no time suffix, such as
        /// IgeIndexKInUnstressedState and its five siblings. Group order decides the result, not
        /// the size of the counts. If ValidCountKp is 0, ValidCountKv is 4 and ValidCountNp is 7,
        /// the Kv key is read and the N groups are never checked. A later group matters only when
        /// every earlier count is zero or below.
        /// </summary>
        public double? AverageShiftT021
        {
            get
            {
                // The ?. on _ige short-circuits the whole indexer chain, so a null _ige gives null
                // instead of throwing. When no count is positive, the final null is returned and
                // Normatives is never indexed.
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInUnstressedState][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpUnstressedState][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleUnstressedState][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNUnstressedState][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpUnstressedState][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleUnstressedState][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Same group selection as AverageShiftT021, but reads the unstressed-state keys with the
        /// _t0_002 suffix. A new group must go in the same position in every getter of this file.
        /// Otherwise the properties would report values from different groups for the same record.
        /// </summary>
        public double? AverageShiftT031
        {
            get
            {
                // Within one getter, all six keys share one suffix; only the group part of each
                // key name changes between branches. Keep that pattern when adding or renaming
                // keys.
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInUnstressedState_t0_002][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpUnstressedState_t0_002][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleUnstressedState_t0_002][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNUnstressedState_t0_002][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpUnstressedState_t0_002][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleUnstressedState_t0_002][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Unstressed-state average for the _t0_005 keys, chosen by the same first-positive-count
        /// rule and returning null under the same conditions.
        /// </summary>
        public double? AverageShiftT051
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInUnstressedState_t0_005][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpUnstressedState_t0_005][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleUnstressedState_t0_005][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNUnstressedState_t0_005][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpUnstressedState_t0_005][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleUnstressedState_t0_005][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the _t0_002 keys. AverageShiftT031 uses the same suffix but
        /// the unstressed state, so the two properties never read the same entry.
        /// </summary>
        public double? AverageShiftT00252
        {
            get
            {
                // A stressed key is read here even for a group whose count is positive only
                // through its unstressed data. The selection looks only at the counts, never at
                // which keys hold values.
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_002][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_002][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_002][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_002][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_002][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_002][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the _t0_005 keys. Its unstressed counterpart with the same
        /// suffix is AverageShiftT051.
        /// </summary>
        public double? AverageShiftT0052
        {
            get
            {
                // Worked case: counts Kp = 0, Kv = 0, Kzv = 0, Np = 3 skip the three K branches
                // and return the AverageValue entry of IgeIndexNStressedState_t0_005.
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_005][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_005][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_005][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_005][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_005][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_005][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the _t0_0075 keys. No other getter in this file uses that
        /// suffix.
        /// </summary>
        public double? AverageShiftT00752
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_0075][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_0075][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_0075][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_0075][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_0075][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_0075][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the plain _t0_01 keys. These are separate entries from the
        /// _t0_01_plus_t0_005 keys read by AverageShiftT013.
        /// </summary>
        public double? AverageShiftT012
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_01][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_01][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_01][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_01][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_01][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_01][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the plain _t0_012 keys. The combined _t0_012_plus_t0_002
        /// entries are read by AverageShiftT01253.
        /// </summary>
        public double? AverageShiftT01252
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_012][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_012][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_012][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_012][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_012][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_012][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the plain _t0_015 keys. The combined _t0_015_plus_t0_005
        /// entries are read by AverageShiftT0153.
        /// </summary>
        public double? AverageShiftT0152
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_015][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_015][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_015][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_015][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_015][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_015][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the plain _t0_02 keys. Its branches are indented differently
        /// from the other getters but form the same chain, and AverageShiftT023 reads the matching
        /// _plus_t0_005 entries.
        /// </summary>
        public double? AverageShiftT022
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_02][NormParam.AverageValue]
                : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_02][NormParam.AverageValue]
                : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_02][NormParam.AverageValue]
                : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_02][NormParam.AverageValue]
                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_02][NormParam.AverageValue]
                : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_02][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the plain _t0_03 keys. The combined _t0_03_plus_t0_005
        /// entries are read by AverageShiftT033.
        /// </summary>
        public double? AverageShiftT032
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_03][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_03][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_03][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_03][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_03][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_03][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the plain _t0_05 keys. The combined _t0_05_plus_t0_005
        /// entries are read by AverageShiftT053.
        /// </summary>
        public double? AverageShiftT052
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_05][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_05][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_05][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_05][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_05][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_05][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Starts the getters that read keys with a _plus_ part. This one reads the
        /// unstressed-state keys suffixed _plus_t0_002, which differ from the _t0_002 keys read by
        /// AverageShiftT031.
        /// </summary>
        public double? AverageShiftT00253
        {
            get
            {
                // Only the key names differ from AverageShiftT031. Group order, the null result
                // for a null _ige, and the null result when no count is positive stay the same.
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInUnstressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpUnstressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleUnstressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNUnstressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpUnstressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleUnstressedState_plus_t0_002][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Unstressed-state average for the _plus_t0_005 keys. These are separate entries from the
        /// _t0_005 keys read by AverageShiftT051.
        /// </summary>
        public double? AverageShiftT0053
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInUnstressedState_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpUnstressedState_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleUnstressedState_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNUnstressedState_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpUnstressedState_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleUnstressedState_plus_t0_005][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the keys suffixed _plus_t0_002, with no leading _t0_ step in
        /// the name. Selection follows the same six-group order as every other getter here.
        /// </summary>
        public double? AverageShiftT00753
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_plus_t0_002][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_plus_t0_002][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the _t0_01_plus_t0_005 keys, the combined form of the entries
        /// read by AverageShiftT012.
        /// </summary>
        public double? AverageShiftT013
        {
            get
            {
                // As everywhere in this file, a positive count in a group also makes the getter
                // read that group's combined key. Whether that entry exists in Normatives depends
                // on how _ige fills the table.
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_01_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_01_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_01_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_01_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_01_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_01_plus_t0_005][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the _t0_012_plus_t0_002 keys. This is the only two-step
        /// stressed suffix here whose second part is _t0_002 rather than _t0_005.
        /// </summary>
        public double? AverageShiftT01253
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_012_plus_t0_002][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_012_plus_t0_002][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_012_plus_t0_002][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_012_plus_t0_002][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_012_plus_t0_002][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_012_plus_t0_002][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the _t0_015_plus_t0_005 keys, the combined form of the
        /// entries read by AverageShiftT0152.
        /// </summary>
        public double? AverageShiftT0153
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_015_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_015_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_015_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_015_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_015_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_015_plus_t0_005][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the _t0_02_plus_t0_005 keys, the combined form of the entries
        /// read by AverageShiftT022.
        /// </summary>
        public double? AverageShiftT023
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_02_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_02_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_02_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_02_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_02_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_02_plus_t0_005][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the _t0_03_plus_t0_005 keys, the combined form of the entries
        /// read by AverageShiftT032.
        /// </summary>
        public double? AverageShiftT033
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_03_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_03_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_03_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_03_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_03_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_03_plus_t0_005][NormParam.AverageValue] : null;
            }
        }

        /// <summary>
        /// Stressed-state average for the _t0_05_plus_t0_005 keys, the combined form of the entries
        /// read by AverageShiftT052. It is the last getter in the average region.
        /// </summary>
        public double? AverageShiftT053
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInStressedState_t0_05_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpStressedState_t0_05_plus_t0_005][NormParam.AverageValue]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleStressedState_t0_05_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNStressedState_t0_05_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpStressedState_t0_05_plus_t0_005][NormParam.AverageValue]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleStressedState_t0_05_plus_t0_005][NormParam.AverageValue] : null;
            }
        }
        #endregion

        #region Вариация неравномерности

        /// <summary>
        /// Starts the variation region. These getters keep the six-group order and null rules but
        /// read NormParam.Variation from the Shift key families: C1 to C3, Fi1 to Fi3 and TanFi1 to
        /// TanFi3. This one reads the C1 entries.
        /// </summary>
        public double? VariationShiftC1
        {
            get
            {
                // Worked case: Kp = 0, Kv = 0, Kzv = 2, Np = 9 returns the Variation entry of
                // IgeIndexKZeroCycleShiftC1. Each count is compared only with zero, never with
                // another count, so the larger Np count is ignored.
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInShiftC1][NormParam.Variation]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpShiftC1][NormParam.Variation]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleShiftC1][NormParam.Variation]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNShiftC1][NormParam.Variation]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpShiftC1][NormParam.Variation]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleShiftC1][NormParam.Variation] : null;
            }
        }

        /// <summary>
        /// Variation of the ShiftC2 entries for the first group with a positive count, or null as
        /// in the other getters.
        /// </summary>
        public double? VariationShiftC2
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInShiftC2][NormParam.Variation]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpShiftC2][NormParam.Variation]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleShiftC2][NormParam.Variation]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNShiftC2][NormParam.Variation]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpShiftC2][NormParam.Variation]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleShiftC2][NormParam.Variation] : null;
            }
        }

        /// <summary>
        /// Variation of the ShiftC3 entries, chosen by the same first-positive-count rule.
        /// </summary>
        public double? VariationShiftC3
        {
            get
            {
                // The C1, C2 and C3 getters differ only in the digit of the key name. Their
                // results always come from the same group, because they test the same counts in
                // the same order.
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInShiftC3][NormParam.Variation]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpShiftC3][NormParam.Variation]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleShiftC3][NormParam.Variation]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNShiftC3][NormParam.Variation]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpShiftC3][NormParam.Variation]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleShiftC3][NormParam.Variation] : null;
            }
        }

        /// <summary>
        /// Variation of the ShiftFi1 entries. These are separate keys from ShiftTanFi1, which
        /// VariationShiftTanFi1 reads, so the two values are looked up independently.
        /// </summary>
        public double? VariationShiftFi1
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInShiftFi1][NormParam.Variation]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpShiftFi1][NormParam.Variation]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleShiftFi1][NormParam.Variation]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNShiftFi1][NormParam.Variation]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpShiftFi1][NormParam.Variation]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleShiftFi1][NormParam.Variation] : null;
            }
        }

        /// <summary>
        /// Variation of the ShiftFi2 entries, with the same group order and null results.
        /// </summary>
        public double? VariationShiftFi2
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInShiftFi2][NormParam.Variation]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpShiftFi2][NormParam.Variation]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleShiftFi2][NormParam.Variation]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNShiftFi2][NormParam.Variation]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpShiftFi2][NormParam.Variation]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleShiftFi2][NormParam.Variation] : null;
            }
        }

        /// <summary>
        /// Variation of the ShiftFi3 entries, with the same group order and null results.
        /// </summary>
        public double? VariationShiftFi3
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInShiftFi3][NormParam.Variation]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpShiftFi3][NormParam.Variation]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleShiftFi3][NormParam.Variation]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNShiftFi3][NormParam.Variation]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpShiftFi3][NormParam.Variation]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleShiftFi3][NormParam.Variation] : null;
            }
        }

        /// <summary>
        /// Variation of the ShiftTanFi1 entries, looked up directly under their own keys and not
        /// derived from the ShiftFi1 value.
        /// </summary>
        public double? VariationShiftTanFi1
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInShiftTanFi1][NormParam.Variation]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpShiftTanFi1][NormParam.Variation]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleShiftTanFi1][NormParam.Variation]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNShiftTanFi1][NormParam.Variation]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpShiftTanFi1][NormParam.Variation]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleShiftTanFi1][NormParam.Variation] : null;
            }
        }

        /// <summary>
        /// Variation of the ShiftTanFi2 entries, with the same group order and null results.
        /// </summary>
        public double? VariationShiftTanFi2
        {
            get
            {
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInShiftTanFi2][NormParam.Variation]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpShiftTanFi2][NormParam.Variation]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleShiftTanFi2][NormParam.Variation]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNShiftTanFi2][NormParam.Variation]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpShiftTanFi2][NormParam.Variation]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleShiftTanFi2][NormParam.Variation] : null;
            }
        }

        /// <summary>
        /// Variation of the ShiftTanFi3 entries, the last getter in the file. A group added to the
        /// chain must also be added here in the same position.
        /// </summary>
        public double? VariationShiftTanFi3
        {
            get
            {
                // Because each read repeats the whole chain, changing a count or _ige between two
                // reads can change which group's key this getter returns.
                return ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKInShiftTanFi3][NormParam.Variation]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKAboveScalpShiftTanFi3][NormParam.Variation]
                    : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexKZeroCycleShiftTanFi3][NormParam.Variation]
                    : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNShiftTanFi3][NormParam.Variation]
                    : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNAboveScalpShiftTanFi3][NormParam.Variation]
                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.IgeIndexNZeroCycleShiftTanFi3][NormParam.Variation] : null;
            }
        }
        #endregion
    }
}
