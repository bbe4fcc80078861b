/*
 * Exposes, for one IgeInfo, normative values read from the Normatives table of the _ige object.
 * Every property runs the same priority chain over ValidCountKp, ValidCountKv, ValidCountKzv,
 * ValidCountNp, ValidCountNv and ValidCountNzv: the first count above zero picks which of the six
 * _f1 to _f6 keys is looked up. The first nine properties read the NormParam.h_min entry and the
 * other twenty-one read NormParam.fc. Nothing is cached, so each get re-reads the counts and the
 * table. A property yields null when no count is positive or _ige is null.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Reads NormParam.h_min under the t_f1_dt00 to t_f6_dt00 keys. Example: with ValidCountKp
        /// 0 and ValidCountKv 2, the lookup is Normatives[t_f2_dt00][h_min]. The order matters even
        /// when later counts are larger: ValidCountKp 1 and ValidCountNzv 40 still give t_f1_dt00.
        /// </summary>
        public double? MinShiftT00253 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_dt00][NormParam.h_min] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_dt00][NormParam.h_min] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_dt00][NormParam.h_min] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_dt00][NormParam.h_min] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_dt00][NormParam.h_min] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_dt00][NormParam.h_min]
                                : null;
        /// <summary>
        /// Same chain over the t_f*_dt50 keys with h_min. If _ige is null, the null-conditional
        /// operator stops the whole access. Neither indexer runs, and the result is null even when
        /// a count is positive, so callers must handle null in both cases.
        /// </summary>
        public double? MinShiftT0053 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_dt50][NormParam.h_min] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_dt50][NormParam.h_min] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_dt50][NormParam.h_min] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_dt50][NormParam.h_min] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_dt50][NormParam.h_min] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_dt50][NormParam.h_min]
                                : null;
        /// <summary>
        /// Reads h_min under the t_f*_dt100 keys. Each test is a strict "&gt; 0", so a count of
        /// zero, or a negative count, passes control to the next count. Only when all six fail does
        /// the property end in the final null.
        /// </summary>
        public double? MinShiftT00753 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_dt100][NormParam.h_min] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_dt100][NormParam.h_min] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_dt100][NormParam.h_min] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_dt100][NormParam.h_min] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_dt100][NormParam.h_min] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_dt100][NormParam.h_min]
                                : null;
        /// <summary>
        /// Despite the T013 name, this reads the t_f*_d1 keys with h_min. Trace: if every count is
        /// 0 except ValidCountNzv = 5, the first five tests fail and the lookup is
        /// Normatives[t_f6_d1][h_min].
        /// </summary>
        public double? MinShiftT013 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_d1][NormParam.h_min] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_d1][NormParam.h_min] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_d1][NormParam.h_min] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_d1][NormParam.h_min] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_d1][NormParam.h_min] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_d1][NormParam.h_min]
                                : null;
        /// <summary>
        /// Reads h_min under the t_f*_d10 keys. Every property here tests the counts in the same
        /// order, so values read at one moment all come from the same _fN group. Reordering the
        /// tests in only one property would mix groups within a single IgeInfo.
        /// </summary>
        public double? MinShiftT01253 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_d10][NormParam.h_min] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_d10][NormParam.h_min] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_d10][NormParam.h_min] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_d10][NormParam.h_min] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_d10][NormParam.h_min] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_d10][NormParam.h_min]
                                : null;
        /// <summary>
        /// Reads h_min under the t_f*_d15 keys. The conditional operator evaluates only up to the
        /// first positive count. When ValidCountKp is above zero, the other five counts are not
        /// read at all for this get.
        /// </summary>
        public double? MinShiftT0153 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_d15][NormParam.h_min] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_d15][NormParam.h_min] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_d15][NormParam.h_min] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_d15][NormParam.h_min] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_d15][NormParam.h_min] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_d15][NormParam.h_min]
                                : null;
        /// <summary>
        /// Reads h_min under the t_f*_d2 keys. The group is chosen from the counts alone. If the
        /// chosen entry yields no value, the chain does not fall back to a later group.
        /// </summary>
        public double? MinShiftT023 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_d2][NormParam.h_min] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_d2][NormParam.h_min] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_d2][NormParam.h_min] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_d2][NormParam.h_min] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_d2][NormParam.h_min] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_d2][NormParam.h_min]
                                : null;
        /// <summary>
        /// Reads h_min under the t_f*_d3 keys. Example: counts Kp 0, Kv 0, Kzv 0, Np 4 select
        /// t_f4_d3, whatever ValidCountNv and ValidCountNzv hold.
        /// </summary>
        public double? MinShiftT033 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_d3][NormParam.h_min] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_d3][NormParam.h_min] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_d3][NormParam.h_min] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_d3][NormParam.h_min] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_d3][NormParam.h_min] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_d3][NormParam.h_min]
                                : null;
        /// <summary>
        /// Last of the h_min properties, reading the t_f*_d5 keys. Because it is recomputed on each
        /// get, two reads can differ if the counts or the Normatives contents change between them.
        /// </summary>
        public double? MinShiftT053 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_d5][NormParam.h_min] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_d5][NormParam.h_min] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_d5][NormParam.h_min] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_d5][NormParam.h_min] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_d5][NormParam.h_min] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_d5][NormParam.h_min]
                                : null;

        /// <summary>
        /// The first property to switch from h_min to the NormParam.fc entry, here under the c_f1
        /// to c_f6 keys. The same six-step priority chain decides which key is used, and null comes
        /// back when no count is positive.
        /// </summary>
        public double? CountShiftC1 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.c_f1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.c_f2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.c_f3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.c_f4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.c_f5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.c_f6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the cn_f1 to cn_f6 keys. Example: ValidCountKp 0 and ValidCountKv 7 give
        /// Normatives[cn_f2][fc]. Any positive ValidCountKp overrides this and gives cn_f1 instead.
        /// </summary>
        public double? CountShiftC2 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.cn_f1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.cn_f2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.cn_f3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.cn_f4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.cn_f5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.cn_f6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the cII_f1 to cII_f6 keys. The second index is always fc here, so only
        /// the first key changes with the group the counts select.
        /// </summary>
        public double? CountShiftC3 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.cII_f1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.cII_f2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.cII_f3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.cII_f4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.cII_f5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.cII_f6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the fiLt_f1 to fiLt_f6 keys. When _ige is null the result is null rather
        /// than an exception, because of the null-conditional access on the first indexer.
        /// </summary>
        public double? CountShiftFi1 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.fiLt_f1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.fiLt_f2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.fiLt_f3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.fiLt_f4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.fiLt_f5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.fiLt_f6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the fiE_f1 to fiE_f6 keys. Example: all counts zero except ValidCountNv =
        /// 1 gives fiE_f5, since the Kp, Kv, Kzv and Np tests fail first.
        /// </summary>
        public double? CountShiftFi2 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.fiE_f1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.fiE_f2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.fiE_f3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.fiE_f4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.fiE_f5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.fiE_f6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the fiII_f1 to fiII_f6 keys. Zero in all six counts, including an IgeInfo
        /// whose counts are all zero, yields null without touching _ige.
        /// </summary>
        public double? CountShiftFi3 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.fiII_f1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.fiII_f2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.fiII_f3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.fiII_f4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.fiII_f5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.fiII_f6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the tan_phi_lt_f1 to tan_phi_lt_f6 keys. The group this uses matches the
        /// one CountShiftFi1 uses at the same moment, because both test the counts in the same
        /// order.
        /// </summary>
        public double? CountShiftTanFi1 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.tan_phi_lt_f1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.tan_phi_lt_f2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.tan_phi_lt_f3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.tan_phi_lt_f4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.tan_phi_lt_f5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.tan_phi_lt_f6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the tan_phi_e_f1 to tan_phi_e_f6 keys. Example: ValidCountKzv 3 with Kp
        /// and Kv at 0 selects tan_phi_e_f3.
        /// </summary>
        public double? CountShiftTanFi2 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.tan_phi_e_f1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.tan_phi_e_f2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.tan_phi_e_f3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.tan_phi_e_f4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.tan_phi_e_f5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.tan_phi_e_f6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the tan_phi_II_f1 to tan_phi_II_f6 keys. It follows the same order and
        /// null rules as the other tan_phi properties.
        /// </summary>
        public double? CountShiftTanFi3 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.tan_phi_II_f1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.tan_phi_II_f2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.tan_phi_II_f3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.tan_phi_II_f4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.tan_phi_II_f5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.tan_phi_II_f6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the t_f1_0 to t_f6_0 keys, which have no numeric suffix. The later
        /// CountShiftT properties add _0_1 through _0_8 to the same stem.
        /// </summary>
        public double? CountShiftT00251 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_0][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_0][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_0][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_0][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_0][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_0][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the t_f*_0_1 keys. Example: ValidCountKp 2 gives t_f1_0_1 even if every
        /// other count is positive too.
        /// </summary>
        public double? CountShiftT0051 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_0_1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_0_1][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_0_1][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_0_1][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_0_1][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_0_1][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the t_f*_0_2 keys. Each get re-runs the count tests, so the result
        /// follows the current values of the ValidCount properties.
        /// </summary>
        public double? CountShiftT00751 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_0_2][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_0_2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_0_2][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_0_2][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_0_2][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_0_2][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the t_f*_0_3 keys. A negative count fails its "&gt; 0" test just as zero
        /// does, and selection moves on to the next count.
        /// </summary>
        public double? CountShiftT011 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_0_3][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_0_3][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_0_3][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_0_3][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_0_3][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_0_3][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the t_f*_0_4 keys. Example: Kp, Kv and Kzv at 0 and ValidCountNp at 6
        /// select t_f4_0_4.
        /// </summary>
        public double? CountShiftT01251 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_0_4][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_0_4][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_0_4][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_0_4][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_0_4][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_0_4][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the t_f*_0_5 keys. As elsewhere, a null _ige makes the result null
        /// regardless of which count is positive.
        /// </summary>
        public double? CountShiftT0151 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_0_5][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_0_5][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_0_5][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_0_5][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_0_5][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_0_5][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the t_f*_0_6 keys. Only the first positive count matters; its size does
        /// not change the lookup, so a count of 1 and a count of 100 pick the same key.
        /// </summary>
        public double? CountShiftT021 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_0_6][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_0_6][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_0_6][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_0_6][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_0_6][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_0_6][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the t_f*_0_7 keys. With only ValidCountNzv positive, the lookup is
        /// Normatives[t_f6_0_7][fc].
        /// </summary>
        public double? CountShiftT031 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_0_7][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_0_7][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_0_7][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_0_7][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_0_7][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_0_7][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the t_f*_0_8 keys. This is the last of the t_f*_0 series, which runs from
        /// t_f*_0 through suffixes _0_1 to _0_8.
        /// </summary>
        public double? CountShiftT051 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.t_f1_0_8][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.t_f2_0_8][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.t_f3_0_8][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.t_f4_0_8][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.t_f5_0_8][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.t_f6_0_8][NormParam.fc]
                                : null;
        /// <summary>
        /// Switches to the cn_f*_0 stem, reading fc. Example: with ValidCountKv the first positive
        /// count, the lookup is Normatives[cn_f2_0][fc].
        /// </summary>
        public double? CountShiftT00252 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.cn_f1_0][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.cn_f2_0][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.cn_f3_0][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.cn_f4_0][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.cn_f5_0][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.cn_f6_0][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the cn_f*_0_1 keys, with the same group order and the same null result
        /// when no count is positive or _ige is null.
        /// </summary>
        public double? CountShiftT0052 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.cn_f1_0_1][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.cn_f2_0_1][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.cn_f3_0_1][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.cn_f4_0_1][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.cn_f5_0_1][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.cn_f6_0_1][NormParam.fc]
                                : null;
        /// <summary>
        /// Reads fc under the cn_f*_0_2 keys. It tests the counts in the same order as every
        /// property above, so it reports the same _fN group as they do.
        /// </summary>
        public double? CountShiftT00752 => ValidCountKp > 0 
            ? _ige?.Normatives[SoilProbeParams.cn_f1_0_2][NormParam.fc] 
            : ValidCountKv > 0 
                ? _ige?.Normatives[SoilProbeParams.cn_f2_0_2][NormParam.fc] 
                : ValidCountKzv > 0 
                    ? _ige?.Normatives[SoilProbeParams.cn_f3_0_2][NormParam.fc] 
                    : ValidCountNp > 0 
                        ? _ige?.Normatives[SoilProbeParams.cn_f4_0_2][NormParam.fc] 
                        : ValidCountNv > 0 
                            ? _ige?.Normatives[SoilProbeParams.cn_f5_0_2][NormParam.fc] 
                            : ValidCountNzv > 0 
                                ? _ige?.Normatives[SoilProbeParams.cn_f6_0_2][NormParam.fc]
                                : null;
    }
}
