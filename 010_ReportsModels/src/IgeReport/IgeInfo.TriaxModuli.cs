/*
 * Exposes read-only nullable statistics for one IgeInfo by looking them up in the two-level
 * Normatives table of the shared _ige field, which is keyed first by a SoilProbeParams entry and
 * then by a NormParam entry. Most properties read one fixed key pair. The SafetyK...TriaxEffectFi
 * and ...ShiftC1Kpa properties first pick a source key by testing ValidCount... values in a fixed
 * priority order, and give null when none of them is positive. Each lookup goes through _ige?., so
 * a null _ige makes every property null. Nothing is cached, and each get repeats the lookup.
 */
using Common.Data;
using Sybedor.Iges;
namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Picks one of three source rows by priority, KD first, then KN, then NN. It then returns
        /// that row's SafetyK085 entry. The first count above zero wins, even if a later row also
        /// holds data.
        /// </summary>
        public double? SafetyK085TriaxEffectFi
        {
            get
            {
                // Worked case: with ValidCountKd = 0, ValidCountKn = 4 and ValidCountNn = 7, the
                // KD test fails and the KN test passes. The value comes from Normatives[KN], and
                // NN is never consulted.
                if (ValidCountKd > 0)
                    return _ige?.Normatives[SoilProbeParams.KD][NormParam.SafetyK085];
                if (ValidCountKn > 0)
                    return _ige?.Normatives[SoilProbeParams.KN][NormParam.SafetyK085];
                if (ValidCountNn > 0)
                    return _ige?.Normatives[SoilProbeParams.NN][NormParam.SafetyK085];
                // This is reached only when all three counts are zero or negative, so the property
                // is null regardless of what the table holds.
                return null;
            }
        }

        /// <summary>
        /// This uses the same KD, KN, NN cascade as SafetyK085TriaxEffectFi, reading the SafetyK090
        /// entry. All six EffectFi getters test the counts in one shared order. Changing the order
        /// in one of them would let a report mix values taken from different rows.
        /// </summary>
        public double? SafetyK090TriaxEffectFi
        {
            get
            {
                if (ValidCountKd > 0)
                    return _ige?.Normatives[SoilProbeParams.KD][NormParam.SafetyK090];
                if (ValidCountKn > 0)
                    return _ige?.Normatives[SoilProbeParams.KN][NormParam.SafetyK090];
                if (ValidCountNn > 0)
                    return _ige?.Normatives[SoilProbeParams.NN][NormParam.SafetyK090];
                return null;
            }
        }

        /// <summary>
        /// This uses the same three-step cascade and returns the SafetyK095 entry of the first row
        /// whose count is positive.
        /// </summary>
        public double? SafetyK095TriaxEffectFi
        {
            get
            {
                if (ValidCountKd > 0)
                    return _ige?.Normatives[SoilProbeParams.KD][NormParam.SafetyK095];
                if (ValidCountKn > 0)
                    return _ige?.Normatives[SoilProbeParams.KN][NormParam.SafetyK095];
                if (ValidCountNn > 0)
                    return _ige?.Normatives[SoilProbeParams.NN][NormParam.SafetyK095];
                return null;
            }
        }

        /// <summary>
        /// This uses the same three-step cascade and returns the SafetyK0975 entry of the first row
        /// whose count is positive.
        /// </summary>
        public double? SafetyK0975TriaxEffectFi
        {
            get
            {
                if (ValidCountKd > 0)
                    return _ige?.Normatives[SoilProbeParams.KD][NormParam.SafetyK0975];
                if (ValidCountKn > 0)
                    return _ige?.Normatives[SoilProbeParams.KN][NormParam.SafetyK0975];
                if (ValidCountNn > 0)
                    return _ige?.Normatives[SoilProbeParams.NN][NormParam.SafetyK0975];
                return null;
            }
        }

        /// <summary>
        /// This uses the same three-step cascade and returns the SafetyK098 entry of the first row
        /// whose count is positive.
        /// </summary>
        public double? SafetyK098TriaxEffectFi
        {
            get
            {
                if (ValidCountKd > 0)
                    return _ige?.Normatives[SoilProbeParams.KD][NormParam.SafetyK098];
                if (ValidCountKn > 0)
                    return _ige?.Normatives[SoilProbeParams.KN][NormParam.SafetyK098];
                if (ValidCountNn > 0)
                    return _ige?.Normatives[SoilProbeParams.NN][NormParam.SafetyK098];
                return null;
            }
        }

        /// <summary>
        /// This uses the same three-step cascade and returns the SafetyK099 entry of the first row
        /// whose count is positive. It is null when no count is positive.
        /// </summary>
        public double? SafetyK099TriaxEffectFi
        {
            get
            {
                if (ValidCountKd > 0)
                    return _ige?.Normatives[SoilProbeParams.KD][NormParam.SafetyK099];
                if (ValidCountKn > 0)
                    return _ige?.Normatives[SoilProbeParams.KN][NormParam.SafetyK099];
                if (ValidCountNn > 0)
                    return _ige?.Normatives[SoilProbeParams.NN][NormParam.SafetyK099];
                return null;
            }
        }

        /// <summary>
        /// The Cu group reads every statistic from the KugK row without checking any ValidCount
        /// value. The only null path visible here is a null _ige. Otherwise the result is whatever
        /// the table stores for that NormParam.
        /// </summary>
        public double? NormativeTriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Normative];
        /// <summary>
        /// Count is passed through as a double? taken straight from the table. Callers that need an
        /// integer must convert it themselves.
        /// </summary>
        public double? CountTriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Count];
        public double? MaxTriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Max];
        public double? MinTriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Min];
        public double? AverageTriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Average];
        public double? VariationTriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Variation];
        /// <summary>
        /// The Calced/SafetyK pairs come in six levels named 085, 090, 095, 0975, 098 and 099. Each
        /// pair reads two separate NormParam entries of the same row, and nothing here computes one
        /// from the other.
        /// </summary>
        public double? Calced085TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Calced085];
        public double? SafetyK085TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.SafetyK085];
        public double? Calced090TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Calced090];
        public double? SafetyK090TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.SafetyK090];
        public double? Calced095TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Calced095];
        public double? SafetyK095TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.SafetyK095];
        public double? Calced0975TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Calced0975];
        public double? SafetyK0975TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.SafetyK0975];
        public double? Calced098TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Calced098];
        public double? SafetyK098TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.SafetyK098];
        public double? Calced099TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.Calced099];
        public double? SafetyK099TriaxCu => _ige?.Normatives[SoilProbeParams.KugK][NormParam.SafetyK099];

        /// <summary>
        /// The Module group mirrors the Cu group line for line, but reads the TrMK row. It has the
        /// same unconditional lookups and the same null-only-on-null-_ige behaviour.
        /// </summary>
        public double? NormativeTriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Normative];
        public double? CountTriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Count];
        public double? MaxTriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Max];
        public double? MinTriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Min];
        public double? AverageTriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Average];
        public double? VariationTriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Variation];
        public double? Calced085TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Calced085];
        public double? SafetyK085TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.SafetyK085];
        public double? Calced090TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Calced090];
        public double? SafetyK090TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.SafetyK090];
        public double? Calced095TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Calced095];
        public double? SafetyK095TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.SafetyK095];
        public double? Calced0975TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Calced0975];
        public double? SafetyK0975TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.SafetyK0975];
        public double? Calced098TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Calced098];
        public double? SafetyK098TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.SafetyK098];
        public double? Calced099TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.Calced099];
        public double? SafetyK099TriaxModule => _ige?.Normatives[SoilProbeParams.TrMK][NormParam.SafetyK099];

        /// <summary>
        /// The V group reads the TrK row. Property suffixes and row names differ across these
        /// groups, so match them by the key in the indexer, not by the suffix.
        /// </summary>
        public double? NormativeTriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Normative];
        public double? CountTriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Count];
        public double? MaxTriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Max];
        public double? MinTriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Min];
        public double? AverageTriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Average];
        public double? VariationTriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Variation];
        public double? Calced085TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Calced085];
        public double? SafetyK085TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.SafetyK085];
        public double? Calced090TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Calced090];
        public double? SafetyK090TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.SafetyK090];
        public double? Calced095TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Calced095];
        public double? SafetyK095TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.SafetyK095];
        public double? Calced0975TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Calced0975];
        public double? SafetyK0975TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.SafetyK0975];
        public double? Calced098TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Calced098];
        public double? SafetyK098TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.SafetyK098];
        public double? Calced099TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.Calced099];
        public double? SafetyK099TriaxV => _ige?.Normatives[SoilProbeParams.TrK][NormParam.SafetyK099];

        /// <summary>
        /// The G group reads the TrG row, with the same eighteen statistics and the same lookup
        /// pattern as the groups above it.
        /// </summary>
        public double? NormativeTriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Normative];
        public double? CountTriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Count];
        public double? MaxTriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Max];
        public double? MinTriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Min];
        public double? AverageTriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Average];
        public double? VariationTriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Variation];
        public double? Calced085TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Calced085];
        public double? SafetyK085TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.SafetyK085];
        public double? Calced090TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Calced090];
        public double? SafetyK090TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.SafetyK090];
        public double? Calced095TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Calced095];
        public double? SafetyK095TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.SafetyK095];
        public double? Calced0975TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Calced0975];
        public double? SafetyK0975TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.SafetyK0975];
        public double? Calced098TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Calced098];
        public double? SafetyK098TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.SafetyK098];
        public double? Calced099TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.Calced099];
        public double? SafetyK099TriaxG => _ige?.Normatives[SoilProbeParams.TrG][NormParam.SafetyK099];

        /// <summary>
        /// The properties with the TriaxK suffix read the TrU row. The TrK row feeds the TriaxV
        /// group instead, so editing by name alone would pick the wrong key.
        /// </summary>
        public double? NormativeTriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Normative];
        public double? CountTriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Count];
        public double? MaxTriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Max];
        public double? MinTriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Min];
        public double? AverageTriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Average];
        public double? VariationTriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Variation];
        public double? Calced085TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Calced085];
        public double? SafetyK085TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.SafetyK085];
        public double? Calced090TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Calced090];
        public double? SafetyK090TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.SafetyK090];
        public double? Calced095TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Calced095];
        public double? SafetyK095TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.SafetyK095];
        public double? Calced0975TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Calced0975];
        public double? SafetyK0975TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.SafetyK0975];
        public double? Calced098TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Calced098];
        public double? SafetyK098TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.SafetyK098];
        public double? Calced099TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.Calced099];
        public double? SafetyK099TriaxK => _ige?.Normatives[SoilProbeParams.TrU][NormParam.SafetyK099];

        /// <summary>
        /// Picks a source by six counts in order: Kp, then Kv, Kzv, Np, Nv and Nzv. The first
        /// positive count chooses the row: IsspytOtsKsihK, TbvOtsKsihK, TbzvOtsKsihK,
        /// IsspytOtsKsihN, TbvOtsKsihN or TbzvOtsKsihN. The row's Normative entry is multiplied by
        /// Measure.MPAToKPA. Example: with ValidCountKp = 0 and ValidCountKv = 3, a stored
        /// TbvOtsKsihK value x becomes x × Measure.MPAToKPA. Because double? multiplication is
        /// lifted, a null table value or null _ige stays null rather than becoming zero.
        /// </summary>
        public double? NormativeShiftC1Kpa => ValidCountKp > 0
            ? _ige?.Normatives[SoilProbeParams.IsspytOtsKsihK][NormParam.Normative] * Measure.MPAToKPA
            : ValidCountKv > 0
                ? _ige?.Normatives[SoilProbeParams.TbvOtsKsihK][NormParam.Normative] * Measure.MPAToKPA
                : ValidCountKzv > 0
                    ? _ige?.Normatives[SoilProbeParams.TbzvOtsKsihK][NormParam.Normative] * Measure.MPAToKPA
                    : ValidCountNp > 0
                        ? _ige?.Normatives[SoilProbeParams.IsspytOtsKsihN][NormParam.Normative] * Measure.MPAToKPA
                        : ValidCountNv > 0
                            ? _ige?.Normatives[SoilProbeParams.TbvOtsKsihN][NormParam.Normative] * Measure.MPAToKPA
                            : ValidCountNzv > 0
                                ? _ige?.Normatives[SoilProbeParams.TbzvOtsKsihN][NormParam.Normative] * Measure.MPAToKPA
                                : null;

        /// <summary>
        /// Max uses the same six-step priority and scaling as NormativeShiftC1Kpa. Keeping the
        /// count order identical across all four ShiftC1 properties makes Normative, Max, Min and
        /// Count describe the same row.
        /// </summary>
        public double? MaxShiftC1Kpa => ValidCountKp > 0
            ? _ige?.Normatives[SoilProbeParams.IsspytOtsKsihK][NormParam.Max] * Measure.MPAToKPA
            : ValidCountKv > 0
                ? _ige?.Normatives[SoilProbeParams.TbvOtsKsihK][NormParam.Max] * Measure.MPAToKPA
                : ValidCountKzv > 0
                    ? _ige?.Normatives[SoilProbeParams.TbzvOtsKsihK][NormParam.Max] * Measure.MPAToKPA
                    : ValidCountNp > 0
                        ? _ige?.Normatives[SoilProbeParams.IsspytOtsKsihN][NormParam.Max] * Measure.MPAToKPA
                        : ValidCountNv > 0
                            ? _ige?.Normatives[SoilProbeParams.TbvOtsKsihN][NormParam.Max] * Measure.MPAToKPA
                            : ValidCountNzv > 0
                                ? _ige?.Normatives[SoilProbeParams.TbzvOtsKsihN][NormParam.Max] * Measure.MPAToKPA
                                : null;

        /// <summary>
        /// Min uses the same six-step priority and scaling. It returns null when every one of the
        /// six counts is zero or below.
        /// </summary>
        public double? MinShiftC1Kpa => ValidCountKp > 0
            ? _ige?.Normatives[SoilProbeParams.IsspytOtsKsihK][NormParam.Min] * Measure.MPAToKPA
            : ValidCountKv > 0
                ? _ige?.Normatives[SoilProbeParams.TbvOtsKsihK][NormParam.Min] * Measure.MPAToKPA
                : ValidCountKzv > 0
                    ? _ige?.Normatives[SoilProbeParams.TbzvOtsKsihK][NormParam.Min] * Measure.MPAToKPA
                    : ValidCountNp > 0
                        ? _ige?.Normatives[SoilProbeParams.IsspytOtsKsihN][NormParam.Min] * Measure.MPAToKPA
                        : ValidCountNv > 0
                            ? _ige?.Normatives[SoilProbeParams.TbvOtsKsihN][NormParam.Min] * Measure.MPAToKPA
                            : ValidCountNzv > 0
                                ? _ige?.Normatives[SoilProbeParams.TbzvOtsKsihN][NormParam.Min] * Measure.MPAToKPA
                                : null;

        /// <summary>
        /// Count follows the same six-step priority but is not multiplied by Measure.MPAToKPA. This
        /// keeps it a plain tally of values rather than a pressure.
        /// </summary>
        public double? CountShiftC1Kpa => ValidCountKp > 0
            ? _ige?.Normatives[SoilProbeParams.IsspytOtsKsihK][NormParam.Count]
            : ValidCountKv > 0
                ? _ige?.Normatives[SoilProbeParams.TbvOtsKsihK][NormParam.Count]
                : ValidCountKzv > 0
                    ? _ige?.Normatives[SoilProbeParams.TbzvOtsKsihK][NormParam.Count]
                    : ValidCountNp > 0
                        ? _ige?.Normatives[SoilProbeParams.IsspytOtsKsihN][NormParam.Count]
                        : ValidCountNv > 0
                            ? _ige?.Normatives[SoilProbeParams.TbvOtsKsihN][NormParam.Count]
                            : ValidCountNzv > 0
                                ? _ige?.Normatives[SoilProbeParams.TbzvOtsKsihN][NormParam.Count]
                                : null;
    }
}
