/*
 * Each property reads one normative value from the Normatives table of the _ige object, after
 * choosing a single probe series for it. Every property tests the same six counters in the same
 * order: ValidCountKp, ValidCountKv, ValidCountKzv, ValidCountNp, ValidCountNv, then
 * ValidCountNzv. The first counter above zero selects the SoilProbeParams key with prefix p, v, s,
 * t, u or w. The two-digit suffix of that key is fixed per property, and the value read is
 * NormParam.Rs1 for the SafetyK090 properties and NormParam.Wc for the SafetyK095 ones. The
 * getters only read the counters and _ige and store nothing, so each access recomputes its result.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Priority chain for key suffix 01. The first counter above zero wins. With ValidCountKp =
        /// 0 and ValidCountKv = 3, the result is _ige.Normatives[v01][Rs1], whatever the four later
        /// counters hold. Zero or negative counts fall through, and when all six fail, default
        /// gives null for double?. If _ige is null, the ?. cuts off the whole lookup and null is
        /// returned even when a counter is positive.
        /// </summary>
        public double? SafetyK090ShiftT011
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p01][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v01][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s01][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t01][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u01][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w01][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Same chain as SafetyK090ShiftT011 but with suffix 02. The series is chosen only by the
        /// counts, never by the stored value. With ValidCountKp = 2, the p02 entry is returned even
        /// if it reads as null, and the v02 to w02 entries are not consulted as a fallback.
        /// </summary>
        public double? SafetyK090ShiftT01251
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p02][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v02][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s02][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t02][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u02][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w02][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 03. Each read re-evaluates the counters and repeats the lookup. A change to the
        /// counts or to the Normatives table therefore shows up on the next access without any
        /// refresh step.
        /// </summary>
        public double? SafetyK090ShiftT0151
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p03][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v03][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s03][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t03][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u03][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w03][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 04. All properties test the counters in the same order, so at any one moment they
        /// all read from the same prefix. Reordering the checks in just one property would let a
        /// single report mix values from different series whenever more than one counter is above
        /// zero.
        /// </summary>
        public double? SafetyK090ShiftT021
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p04][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v04][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s04][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t04][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u04][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w04][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 05. When only ValidCountNv is above zero, the first five tests fail, so this
        /// property reads u05 while SafetyK090ShiftT011 reads u01 from the same series.
        /// </summary>
        public double? SafetyK090ShiftT031
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p05][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v05][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s05][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t05][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u05][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w05][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 06 closes the first run of keys, 01 to 06, which the Rs1 properties ending in 1
        /// use. The Wc properties SafetyK095ShiftC1 and SafetyK095ShiftFi1 read keys 07 and 08 from
        /// the same series.
        /// </summary>
        public double? SafetyK090ShiftT051
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p06][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v06][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s06][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t06][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u06][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w06][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 10 starts the second run, keys 10 to 18, which the Rs1 properties ending in 2
        /// use. The Wc properties for this run, SafetyK095ShiftC2 and SafetyK095ShiftFi2, read keys
        /// 19 and 20.
        /// </summary>
        public double? SafetyK090ShiftT00252
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p10][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v10][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s10][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t10][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u10][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w10][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 11. With ValidCountKp, ValidCountKv and ValidCountKzv all at 0 and ValidCountNp
        /// at 1, the chain stops at the fourth test and returns _ige.Normatives[t11][Rs1].
        /// </summary>
        public double? SafetyK090ShiftT0052
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p11][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v11][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s11][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t11][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u11][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w11][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 12. Only the key of the winning counter is indexed. The entries for the other
        /// five prefixes are not read on this call, so their presence or content has no effect on
        /// the result.
        /// </summary>
        public double? SafetyK090ShiftT00752
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p12][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v12][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s12][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t12][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u12][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w12][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 13. The conditional operator checks the counts before touching _ige. With all six
        /// counters at 0, null comes back without _ige or its Normatives being read at all.
        /// </summary>
        public double? SafetyK090ShiftT012
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p13][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v13][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s13][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t13][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u13][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w13][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 14. Identical in shape to SafetyK090ShiftT01251 from the first run. Only the key
        /// number differs, 14 instead of 02.
        /// </summary>
        public double? SafetyK090ShiftT01252
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p14][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v14][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s14][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t14][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u14][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w14][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 15. If several counters are positive, say ValidCountKzv = 4 and ValidCountNzv =
        /// 7, the earlier test wins. The result is s15, not w15, regardless of which count is
        /// larger.
        /// </summary>
        public double? SafetyK090ShiftT0152
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p15][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v15][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s15][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t15][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u15][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w15][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 16. The value returned is the raw Rs1 entry for the chosen key. No rounding,
        /// scaling or combination with other series happens here.
        /// </summary>
        public double? SafetyK090ShiftT022
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p16][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v16][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s16][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t16][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u16][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w16][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 17. This property follows the same ordering and null rules as the rest of the
        /// second run.
        /// </summary>
        public double? SafetyK090ShiftT032
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p17][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v17][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s17][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t17][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u17][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w17][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 18 closes the second run, keys 10 to 18. Keys 19 and 20 that follow it are read
        /// with NormParam.Wc by the SafetyK095 properties ending in 2.
        /// </summary>
        public double? SafetyK090ShiftT052
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p18][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v18][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s18][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t18][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u18][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w18][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 22 starts the third run, keys 22 to 30, which the Rs1 properties ending in 3 use.
        /// The only Wc property for this run, SafetyK095ShiftC3, reads key 31.
        /// </summary>
        public double? SafetyK090ShiftT00253
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p22][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v22][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s22][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t22][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u22][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w22][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 23. Like every property here, it is get-only, so callers cannot override the
        /// chosen value. It changes only when the counters or the Normatives table change.
        /// </summary>
        public double? SafetyK090ShiftT0053
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p23][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v23][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s23][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t23][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u23][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w23][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 24. With only ValidCountNzv above zero, every earlier test fails and the result
        /// is _ige.Normatives[w24][Rs1].
        /// </summary>
        public double? SafetyK090ShiftT00753
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p24][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v24][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s24][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t24][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u24][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w24][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 25. This property mirrors SafetyK090ShiftT011 and SafetyK090ShiftT012 in the two
        /// earlier runs, with the key moved to 25.
        /// </summary>
        public double? SafetyK090ShiftT013
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p25][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v25][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s25][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t25][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u25][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w25][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 26. A null result can mean any of three things: all six counters are at zero or
        /// below, _ige is null, or the chosen entry itself reads as null. Callers cannot tell these
        /// cases apart from the value alone.
        /// </summary>
        public double? SafetyK090ShiftT01253
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p26][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v26][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s26][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t26][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u26][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w26][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 27. This property keeps the same six-way order as the others, so it always
        /// reports from the same series as its neighbours in the third run.
        /// </summary>
        public double? SafetyK090ShiftT0153
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p27][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v27][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s27][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t27][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u27][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w27][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 28. This property uses the same Rs1 parameter and the same fallback to default as
        /// the rest of the third run.
        /// </summary>
        public double? SafetyK090ShiftT023
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p28][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v28][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s28][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t28][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u28][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w28][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 29. The chain is a nested conditional, so at most one Normatives lookup happens
        /// per access, even when several counters are positive.
        /// </summary>
        public double? SafetyK090ShiftT033
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p29][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v29][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s29][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t29][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u29][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w29][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Suffix 30 closes the third run, keys 22 to 30. Key 31, which follows it, is read with
        /// NormParam.Wc by SafetyK095ShiftC3.
        /// </summary>
        public double? SafetyK090ShiftT053
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p30][NormParam.Rs1]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v30][NormParam.Rs1]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s30][NormParam.Rs1]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t30][NormParam.Rs1]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u30][NormParam.Rs1]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w30][NormParam.Rs1]
                                        : default;

        /// <summary>
        /// Here the parameter switches from Rs1 to NormParam.Wc, and the key is 07, directly after
        /// the first Rs1 run of 01 to 06. The series order and the null cases are unchanged, so
        /// with ValidCountKp = 1 this returns _ige.Normatives[p07][Wc].
        /// </summary>
        public double? SafetyK095ShiftC1
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p07][NormParam.Wc]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v07][NormParam.Wc]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s07][NormParam.Wc]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t07][NormParam.Wc]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u07][NormParam.Wc]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w07][NormParam.Wc]
                                        : default;

        /// <summary>
        /// This property reads NormParam.Wc at key 19, directly after the second Rs1 run of 10 to
        /// 18. It pairs with SafetyK095ShiftFi2, which reads key 20 from the same series.
        /// </summary>
        public double? SafetyK095ShiftC2
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p19][NormParam.Wc]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v19][NormParam.Wc]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s19][NormParam.Wc]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t19][NormParam.Wc]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u19][NormParam.Wc]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w19][NormParam.Wc]
                                        : default;

        /// <summary>
        /// This property reads NormParam.Wc at key 31, directly after the third Rs1 run of 22 to
        /// 30. It is the only Wc property for that run.
        /// </summary>
        public double? SafetyK095ShiftC3
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p31][NormParam.Wc]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v31][NormParam.Wc]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s31][NormParam.Wc]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t31][NormParam.Wc]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u31][NormParam.Wc]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w31][NormParam.Wc]
                                        : default;

        /// <summary>
        /// This property reads NormParam.Wc at key 08, next to key 07 used by SafetyK095ShiftC1.
        /// Because both use the same counter order, they always read from the same prefix.
        /// </summary>
        public double? SafetyK095ShiftFi1
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p08][NormParam.Wc]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v08][NormParam.Wc]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s08][NormParam.Wc]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t08][NormParam.Wc]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u08][NormParam.Wc]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w08][NormParam.Wc]
                                        : default;

        /// <summary>
        /// This property reads NormParam.Wc at key 20, next to key 19 used by SafetyK095ShiftC2. As
        /// everywhere else in this file, it returns null when no counter is above zero or when _ige
        /// is null.
        /// </summary>
        public double? SafetyK095ShiftFi2
            => ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.p20][NormParam.Wc]
                    : ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.v20][NormParam.Wc]
                        : ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.s20][NormParam.Wc]
                            : ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.t20][NormParam.Wc]
                                : ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.u20][NormParam.Wc]
                                    : ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.w20][NormParam.Wc]
                                        : default;
    }
}
