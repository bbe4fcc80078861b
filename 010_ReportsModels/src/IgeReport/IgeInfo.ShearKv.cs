/*
 * Exposes numbers from the normative table of the `_ige` object as read-only nullable properties.
 * Each property does a two-step lookup: first by a `SoilProbeParams` key that picks the parameter
 * row, then by a `NormParam` key that picks the statistic. The C parameters also have Kpa variants
 * that multiply the same lookup by `Measure.MPAToKPA`. Nothing is cached or stored here, so every
 * read repeats the lookup against whatever `_ige` holds at that moment. When `_ige` is null every
 * property returns null.
 */
using Common.Data;
using Sybedor.Iges;
using JetBrains.Annotations;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region props

        /// <summary>
        /// Reads the AverageMean entry of the TanFiKv1 row. The `?.` operator short-circuits the
        /// whole chain, including both indexers, when `_ige` is null, so the getter returns null
        /// instead of throwing. Only `_ige` itself is null-checked. Once it exists, the
        /// `Normatives` object and its row are indexed directly, and a missing key behaves however
        /// the `Normatives` indexers define it.
        /// </summary>
        public double? AverageShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.AverageMean];
        /// <summary>
        /// The AverageMean block goes on with the Kv2 and Kv3 codes. Each code takes C, then Fi,
        /// then TanFi, and each C entry comes as a pair: the value as stored, then the Kpa form.
        /// </summary>
        public double? AverageShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.AverageMean];
        /// <summary>
        /// Same lookup as `AverageShiftCKv2`, then multiplied by `Measure.MPAToKPA`. The left
        /// operand is a nullable double, so the lifted `*` operator gives null when `_ige` is null
        /// and never throws here. A stored value v becomes v times the factor.
        /// </summary>
        public double? AverageShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.AverageMean] * Measure.MPAToKPA;
        /// <summary>
        /// Fi and TanFi values are returned exactly as stored. No factor is applied to any Fi or
        /// TanFi property in this file.
        /// </summary>
        public double? AverageShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.AverageMean];
        public double? AverageShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.AverageMean];
        public double? AverageShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.AverageMean];
        public double? AverageShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.AverageMean] * Measure.MPAToKPA;
        public double? AverageShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.AverageMean];
        public double? AverageShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.AverageMean];
        /// <summary>
        /// The VariationValue block covers all nine parameters: C, Fi and TanFi for each of Kv1 to
        /// Kv3. Each getter writes out its own lookup instead of calling a shared helper, so
        /// changing a key here changes only that one property.
        /// </summary>
        public double? VariationShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.VariationValue];
        /// <summary>
        /// Returns exactly the same VariationValue lookup as `VariationShiftCKv1`, with no factor
        /// applied. The two properties therefore always give equal values, null included.
        /// </summary>
        public double? VariationShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.VariationValue];
        public double? VariationShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.VariationValue];
        public double? VariationShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.VariationValue];
        /// <summary>
        /// Kv2 variation entries follow the Kv1 order: C, C Kpa, Fi, TanFi. Every VariationValue
        /// getter, Kpa names included, returns the raw stored entry.
        /// </summary>
        public double? VariationShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.VariationValue];
        public double? VariationShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.VariationValue];
        public double? VariationShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.VariationValue];
        public double? VariationShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.VariationValue];
        public double? VariationShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.VariationValue];
        public double? VariationShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.VariationValue];
        public double? VariationShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.VariationValue];
        public double? VariationShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.VariationValue];
        /// <summary>
        /// From here the properties come in level blocks: 085, 090, 095, 0975 and 098. Within a
        /// block each parameter gives its Calced entry, then the matching SafetyK entry, running
        /// through C, Fi and TanFi for Kv1, Kv2 and Kv3. Only C gets a Kpa form.
        /// </summary>
        public double? Calced085ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced085];
        /// <summary>
        /// Kpa form of `Calced085ShiftCKv1`, scaled by `Measure.MPAToKPA` through the lifted
        /// multiplication, so null stays null. No SafetyK property has a Kpa form, and SafetyK
        /// entries are never scaled.
        /// </summary>
        public double? Calced085ShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced085] * Measure.MPAToKPA;
        /// <summary>
        /// The SafetyK085 entry comes from the same CKv1 row as the Calced085 value above. The two
        /// are separate lookups, so this class derives neither value from the other.
        /// </summary>
        public double? SafetyK085ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.SafetyK085];
        public double? Calced085ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.Calced085];
        public double? SafetyK085ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.SafetyK085];
        public double? Calced085ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.Calced085];
        public double? SafetyK085ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.SafetyK085];
        /// <summary>
        /// The Kv2 entries of the 085 level use the same seven-property pattern as Kv1: C, C Kpa,
        /// SafetyK C, Fi, SafetyK Fi, TanFi, SafetyK TanFi.
        /// </summary>
        public double? Calced085ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced085];
        public double? Calced085ShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced085] * Measure.MPAToKPA;
        public double? SafetyK085ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.SafetyK085];
        public double? Calced085ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.Calced085];
        public double? SafetyK085ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.SafetyK085];
        public double? Calced085ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.Calced085];
        public double? SafetyK085ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.SafetyK085];
        public double? Calced085ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced085];
        public double? Calced085ShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced085] * Measure.MPAToKPA;
        public double? SafetyK085ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.SafetyK085];
        public double? Calced085ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.Calced085];
        public double? SafetyK085ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.SafetyK085];
        public double? Calced085ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.Calced085];
        public double? SafetyK085ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.SafetyK085];
        /// <summary>
        /// The 090 level has the same layout as the 085 block, with the `NormParam` keys switched
        /// to `Calced090` and `SafetyK090`. When a level is added or edited, both keys in every
        /// line must change together, because each getter writes out its parameter key and its norm
        /// key separately.
        /// </summary>
        public double? Calced090ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced090];
        public double? Calced090ShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced090] * Measure.MPAToKPA;
        public double? SafetyK090ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.SafetyK090];
        public double? Calced090ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.Calced090];
        public double? SafetyK090ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.SafetyK090];
        public double? Calced090ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.Calced090];
        public double? SafetyK090ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.SafetyK090];
        /// <summary>
        /// Kv2 at level 090 keeps the same C, Kpa, SafetyK order. The Kpa getter repeats the full
        /// lookup rather than reading `Calced090ShiftCKv2`.
        /// </summary>
        public double? Calced090ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced090];
        public double? Calced090ShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced090] * Measure.MPAToKPA;
        public double? SafetyK090ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.SafetyK090];
        public double? Calced090ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.Calced090];
        public double? SafetyK090ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.SafetyK090];
        public double? Calced090ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.Calced090];
        public double? SafetyK090ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.SafetyK090];
        public double? Calced090ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced090];
        public double? Calced090ShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced090] * Measure.MPAToKPA;
        public double? SafetyK090ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.SafetyK090];
        public double? Calced090ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.Calced090];
        public double? SafetyK090ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.SafetyK090];
        public double? Calced090ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.Calced090];
        public double? SafetyK090ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.SafetyK090];
        /// <summary>
        /// The 095 level repeats the pattern with the `Calced095` and `SafetyK095` keys, again for
        /// all three Kv codes.
        /// </summary>
        public double? Calced095ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced095];
        public double? Calced095ShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced095] * Measure.MPAToKPA;
        public double? SafetyK095ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.SafetyK095];
        public double? Calced095ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.Calced095];
        public double? SafetyK095ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.SafetyK095];
        public double? Calced095ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.Calced095];
        public double? SafetyK095ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.SafetyK095];
        public double? Calced095ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced095];
        public double? Calced095ShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced095] * Measure.MPAToKPA;
        public double? SafetyK095ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.SafetyK095];
        public double? Calced095ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.Calced095];
        public double? SafetyK095ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.SafetyK095];
        public double? Calced095ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.Calced095];
        public double? SafetyK095ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.SafetyK095];
        /// <summary>
        /// Kv3 at level 095: the same three parameters, with the Kpa form for C only.
        /// </summary>
        public double? Calced095ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced095];
        public double? Calced095ShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced095] * Measure.MPAToKPA;
        public double? SafetyK095ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.SafetyK095];
        public double? Calced095ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.Calced095];
        public double? SafetyK095ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.SafetyK095];
        public double? Calced095ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.Calced095];
        public double? SafetyK095ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.SafetyK095];
        /// <summary>
        /// The 0975 level uses the `Calced0975` and `SafetyK0975` keys. The property names follow
        /// the key names digit for digit, so the level is easy to find by search.
        /// </summary>
        public double? Calced0975ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced0975];
        public double? Calced0975ShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced0975] * Measure.MPAToKPA;
        public double? SafetyK0975ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.SafetyK0975];
        public double? Calced0975ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.Calced0975];
        public double? SafetyK0975ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.SafetyK0975];
        public double? Calced0975ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.Calced0975];
        public double? SafetyK0975ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.SafetyK0975];
        public double? Calced0975ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced0975];
        public double? Calced0975ShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced0975] * Measure.MPAToKPA;
        public double? SafetyK0975ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.SafetyK0975];
        public double? Calced0975ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.Calced0975];
        public double? SafetyK0975ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.SafetyK0975];
        public double? Calced0975ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.Calced0975];
        public double? SafetyK0975ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.SafetyK0975];
        /// <summary>
        /// Kv3 rows of the 0975 level. Like every getter here, each returns null whenever `_ige` is
        /// null.
        /// </summary>
        public double? Calced0975ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced0975];
        public double? Calced0975ShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced0975] * Measure.MPAToKPA;
        public double? SafetyK0975ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.SafetyK0975];
        public double? Calced0975ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.Calced0975];
        public double? SafetyK0975ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.SafetyK0975];
        public double? Calced0975ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.Calced0975];
        public double? SafetyK0975ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.SafetyK0975];
        /// <summary>
        /// The 098 level is the last block in the region and uses the `Calced098` and `SafetyK098`
        /// keys.
        /// </summary>
        public double? Calced098ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced098];
        public double? Calced098ShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.Calced098] * Measure.MPAToKPA;
        public double? SafetyK098ShiftCKv1 => _ige?.Normatives[SoilProbeParams.CKv1][NormParam.SafetyK098];
        public double? Calced098ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.Calced098];
        public double? SafetyK098ShiftFiKv1 => _ige?.Normatives[SoilProbeParams.FiKv1][NormParam.SafetyK098];
        public double? Calced098ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.Calced098];
        public double? SafetyK098ShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.TanFiKv1][NormParam.SafetyK098];
        public double? Calced098ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced098];
        public double? Calced098ShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.Calced098] * Measure.MPAToKPA;
        public double? SafetyK098ShiftCKv2 => _ige?.Normatives[SoilProbeParams.CKv2][NormParam.SafetyK098];
        public double? Calced098ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.Calced098];
        public double? SafetyK098ShiftFiKv2 => _ige?.Normatives[SoilProbeParams.FiKv2][NormParam.SafetyK098];
        public double? Calced098ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.Calced098];
        public double? SafetyK098ShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.TanFiKv2][NormParam.SafetyK098];
        /// <summary>
        /// Kv3 entries at level 098 close the region. `Calced098ShiftCKv3Kpa` is the last scaled
        /// property.
        /// </summary>
        public double? Calced098ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced098];
        public double? Calced098ShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.Calced098] * Measure.MPAToKPA;
        public double? SafetyK098ShiftCKv3 => _ige?.Normatives[SoilProbeParams.CKv3][NormParam.SafetyK098];
        public double? Calced098ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.Calced098];
        public double? SafetyK098ShiftFiKv3 => _ige?.Normatives[SoilProbeParams.FiKv3][NormParam.SafetyK098];
        public double? Calced098ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.Calced098];
        /// <summary>
        /// Last getter of the region. Each level block holds 21 properties: nine Calced, nine
        /// SafetyK and three Kpa. The AverageMean block holds nine properties and the
        /// VariationValue block twelve.
        /// </summary>
        public double? SafetyK098ShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.TanFiKv3][NormParam.SafetyK098];
        #endregion
    }
}
