/*
 * Exposes thirty read-only nullable values, each being the Max entry of one parameter family taken
 * from `_ige.Normatives`. Every getter checks the same six counts in the same fixed order:
 * ValidCountKp, ValidCountKv, ValidCountKzv, ValidCountNp, ValidCountNv, ValidCountNzv. The first
 * count above zero picks which group's key is read. For a given set of counts, all properties
 * therefore report the same group. Nothing is cached, so each read re-checks the counts and
 * repeats the two indexer lookups. The result is null when `_ige` is null or when no count is
 * positive.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Reads the Max of the St-prefixed family (Stkp through Stnzv), using the first group
        /// whose count is positive. Example: ValidCountKp = 0, ValidCountKv = 3, ValidCountKzv = 7
        /// gives Normatives[Stkv][Max]. The Kzv group is skipped even though its count is larger,
        /// because Kv comes earlier in the order.
        /// </summary>
        public double? MaxShiftFi1
        {
            get
            {
                // Kp is tested first, so any positive Kp count hides every later group. For
                // example, ValidCountKp = 1 with ValidCountNv = 10 still reads Stkp.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.Stkp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.Stkv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.Stkzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.Stnp][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.Stnv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.Stnzv][NormParam.Max];
                // Reached only when none of the six counts is above zero. The tests are `> 0`, so
                // a negative count is treated the same as zero and also falls through to null.
                return null;
            }
        }
        /// <summary>
        /// Same group order as MaxShiftFi1, but it reads the Smooth-prefixed keys (Smoothkp through
        /// Smoothnzv). Once a group's count passes its test, that lookup's result is returned as
        /// is. Later groups are not tried, even if the lookup yields null.
        /// </summary>
        public double? MaxShiftFi2
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.Smoothkp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.Smoothkv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.Smoothkzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.Smoothnp][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.Smoothnv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.Smoothnzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the Max of the Sv-prefixed keys. Example: ValidCountKp, ValidCountKv and
        /// ValidCountKzv are all 0 and ValidCountNp = 2, so the fourth branch runs and returns
        /// Normatives[Svnp][Max].
        /// </summary>
        public double? MaxShiftFi3
        {
            get
            {
                // The first test in this getter is written `if(` without a space, but the order
                // and condition match every other property.
                if(ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.Svkp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.Svkv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.Svkzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.Svnp][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.Svnv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.Svnzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Uses the TanSt-prefixed keys. With the same counts at read time, this property and
        /// MaxShiftFi1 select the same group, so their values come from matching St and TanSt keys.
        /// </summary>
        public double? MaxShiftTanFi1
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.TanStKp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanStKv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanStKzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.TanStNp][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanStNv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanStNzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Uses the TanSmooth-prefixed keys under the shared group order. It pairs by group with
        /// MaxShiftFi2's Smooth keys, because both depend only on the same six counts.
        /// </summary>
        public double? MaxShiftTanFi2
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.TanSmoothKp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanSmoothKv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanSmoothKzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.TanSmoothNp][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanSmoothNv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanSmoothNzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Uses the TanV-prefixed keys and corresponds by group to MaxShiftFi3's Sv keys. If only
        /// ValidCountNzv is positive, the result is Normatives[TanVNzv][Max].
        /// </summary>
        public double? MaxShiftTanFi3
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.TanVKp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanVKv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanVKzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.TanVNp][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanVNv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.TanVNzv][NormParam.Max];
                return null;
            }
        }

        /// <summary>
        /// Begins the first run of T-prefixed properties whose names end in 1. Each reads the key
        /// formed from its own T name plus the chosen group suffix, here T00251Kp through
        /// T00251Nzv. Adding or reordering a group means changing the same branch position in all
        /// thirty getters. Otherwise different properties would disagree on which group they
        /// report.
        /// </summary>
        public double? MaxShiftT00251
        {
            get
            {
                // Only the NormParam.Max entry of the chosen key is read. Any other entries stored
                // under that key are not used here.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00251Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00251Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00251Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00251Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00251Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00251Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads T0051 plus the group suffix under the shared order. Example: ValidCountKp = 0 and
        /// ValidCountKv = 4 returns Normatives[T0051Kv][Max], without looking at Kzv, Np, Nv or
        /// Nzv.
        /// </summary>
        public double? MaxShiftT0051
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0051Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0051Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0051Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0051Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0051Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0051Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Same selection rule applied to the T00751 keys. With all six counts at zero, the result
        /// is null even when `_ige` holds data for these keys.
        /// </summary>
        public double? MaxShiftT00751
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00751Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00751Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00751Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00751Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00751Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00751Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the T011 family. The branch order fixes the priority, so a positive ValidCountNp
        /// is used only when Kp, Kv and Kzv are all zero or below.
        /// </summary>
        public double? MaxShiftT011
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T011Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T011Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T011Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T011Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T011Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T011Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Same six-way choice applied to the T01251 keys. The two indexers run only on the branch
        /// that is taken, so keys for the other groups are never touched on this read.
        /// </summary>
        public double? MaxShiftT01251
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T01251Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01251Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01251Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T01251Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01251Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01251Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the T0151 family using the shared order. Example: ValidCountKp = 2 and
        /// ValidCountKv = 2 gives T0151Kp, because the earlier group wins a tie.
        /// </summary>
        public double? MaxShiftT0151
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0151Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0151Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0151Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0151Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0151Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0151Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Applies the rule to the T021 keys. Since ValidCount values are read on every access, a
        /// change to those counts between two reads can change which group's value is returned.
        /// </summary>
        public double? MaxShiftT021
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T021Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T021Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T021Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T021Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T021Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T021Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the T031 family. If only ValidCountNzv is positive, all five earlier tests fail
        /// and the last branch returns Normatives[T031Nzv][Max].
        /// </summary>
        public double? MaxShiftT031
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T031Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T031Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T031Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T031Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T031Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T031Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Last property of the series ending in 1, reading the T051 keys under the same group
        /// order as every other getter.
        /// </summary>
        public double? MaxShiftT051
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T051Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T051Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T051Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T051Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T051Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T051Nzv][NormParam.Max];
                return null;
            }
        }

        /// <summary>
        /// Begins the T-prefixed properties ending in 2, built exactly like the series ending in 1.
        /// This one reads T00252Kp through T00252Nzv. The group is chosen from the same counts, so
        /// MaxShiftT00251 and MaxShiftT00252 report the same group at any one moment.
        /// </summary>
        public double? MaxShiftT00252
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00252Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00252Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00252Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00252Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00252Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00252Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the T0052 keys. Example: ValidCountKp = 0, ValidCountKv = 0, ValidCountKzv = 6
        /// returns Normatives[T0052Kzv][Max].
        /// </summary>
        public double? MaxShiftT0052
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0052Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0052Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0052Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0052Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0052Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0052Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Same rule applied to the T00752 family. A null `_ige` makes this null before any count
        /// matters for the result, although the counts are still tested first.
        /// </summary>
        public double? MaxShiftT00752
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00752Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00752Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00752Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00752Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00752Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00752Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the T012 keys. Negative counts fail the `&gt; 0` tests, so ValidCountKp = -1 with
        /// ValidCountKv = 1 selects the Kv branch.
        /// </summary>
        public double? MaxShiftT012
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T012Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T012Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T012Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T012Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T012Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T012Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Applies the six-way priority to the T01252 keys. The value returned is whatever the Max
        /// lookup gives for the selected key, with no further checks or conversions beyond the
        /// nullable return type.
        /// </summary>
        public double? MaxShiftT01252
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T01252Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01252Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01252Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T01252Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01252Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01252Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the T0152 family. It shares group selection with MaxShiftT0151, so the two values
        /// come from keys with the same group suffix.
        /// </summary>
        public double? MaxShiftT0152
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0152Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0152Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0152Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0152Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0152Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0152Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Same selection for the T022 keys. If ValidCountNv = 3 and ValidCountNzv = 9 while the
        /// earlier four are zero, Nv wins because it is tested before Nzv.
        /// </summary>
        public double? MaxShiftT022
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T022Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T022Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T022Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T022Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T022Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T022Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the T032 family under the shared group order, falling back to null only after all
        /// six counts fail.
        /// </summary>
        public double? MaxShiftT032
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T032Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T032Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T032Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T032Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T032Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T032Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Last property of the series ending in 2, reading the T052 keys in the same way as its
        /// counterpart MaxShiftT051.
        /// </summary>
        public double? MaxShiftT052
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T052Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T052Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T052Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T052Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T052Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T052Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Begins the T-prefixed properties ending in 3, which hold six properties, T00253 through
        /// T0153. The mechanism is unchanged: the first positive count among the six groups selects
        /// the key suffix, and the Max entry is returned.
        /// </summary>
        public double? MaxShiftT00253
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00253Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00253Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00253Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00253Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00253Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00253Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the T0053 keys. Example: only ValidCountNp = 1 is positive, so the result is
        /// Normatives[T0053Np][Max].
        /// </summary>
        public double? MaxShiftT0053
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0053Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0053Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0053Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0053Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0053Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0053Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Same rule applied to the T00753 family. Each read repeats the count checks and lookups,
        /// because no result is stored between calls.
        /// </summary>
        public double? MaxShiftT00753
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00753Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00753Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00753Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T00753Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00753Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T00753Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Reads the T013 keys. When ValidCountKp is positive, the lookup uses T013Kp regardless of
        /// any other count.
        /// </summary>
        public double? MaxShiftT013
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T013Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T013Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T013Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T013Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T013Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T013Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Applies the shared order to the T01253 family. Like every getter here, it returns null
        /// from its final line when no group qualifies.
        /// </summary>
        public double? MaxShiftT01253
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T01253Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01253Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01253Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T01253Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01253Nv][NormParam.Max];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T01253Nzv][NormParam.Max];
                return null;
            }
        }
        /// <summary>
        /// Last property in the file, reading the T0153 keys. It follows the same group priority,
        /// so its selection matches MaxShiftT0151 and MaxShiftT0152 for the same counts.
        /// </summary>
        public double? MaxShiftT0153
        {
            get
            {
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0153Kp][NormParam.Max];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0153Kv][NormParam.Max];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0153Kzv][NormParam.Max];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.T0153Np][NormParam.Max];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0153Nv][NormParam.Max];
                // Nzv is the lowest-priority group and is consulted only when all five earlier
                // counts are zero or below.
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.T0153Nzv][NormParam.Max];
                return null;
            }
        }
    }
}
