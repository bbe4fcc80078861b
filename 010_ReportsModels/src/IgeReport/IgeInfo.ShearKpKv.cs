/*
 * Exposes the shear-strength values of one stored object as flat, read-only nullable-double
 * properties, one per pair of a SoilProbeParams key and a NormParam key. Each getter runs the same
 * two-step lookup, `_ige?.Normatives[param][normParam]`, so the class holds no copies of its own
 * and every read reflects the current contents of `_ige`. The Kp groups 1 to 3 expose a Calced and
 * a SafetyK value at the levels 095, 0975, 098 and 099. The Kv groups 1 to 3 expose Normative,
 * Count, Max, Min and Average. Properties ending in Kpa scale the cohesion (C) values by
 * `Measure.MPAToKPA`.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// The null-conditional `?.` covers the whole indexer chain. When `_ige` is null, neither
        /// indexer runs and the property returns null instead of throwing. When `_ige` is set, the
        /// result is whatever the two indexers on `Normatives` return for this key pair. Their
        /// behaviour for a missing key belongs to that collection, not to this class.
        /// </summary>
        public double? Calced095ShiftCKp2 => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.Calced095];
        /// <summary>
        /// Kpa variant of the property above. It uses the same lookup, then multiplies by
        /// `Measure.MPAToKPA`. The left operand is a `double?`, so the multiplication is the lifted
        /// operator: a null lookup, or a null `_ige`, gives null rather than zero. Any other stored
        /// value v gives v × `Measure.MPAToKPA`. The lookup runs again here rather than reading
        /// `Calced095ShiftCKp2`, so the two properties stay consistent only because they use
        /// identical keys.
        /// </summary>
        public double? Calced095ShiftCKp2Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.Calced095] * Measure.MPAToKPA;
        /// <summary>
        /// Reads the `SafetyK095` entry for the same parameter key used by the Calced095 pair
        /// above. The value is returned as stored, with no unit scaling; only C-parameter Calced,
        /// Normative, Max, Min and Average values get a Kpa twin in this file.
        /// </summary>
        public double? SafetyK095ShiftCKp2 => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.SafetyK095];

        /// <summary>
        /// Fi values have no Kpa twin: the stored number is passed through unchanged, whatever unit
        /// it is kept in.
        /// </summary>
        public double? Calced095ShiftFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.Calced095];
        public double? SafetyK095ShiftFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.SafetyK095];

        /// <summary>
        /// TanFi is read from its own `ShiftTanFiKp2` key rather than computed from the Fi property
        /// above. If the stored entries disagree, these getters pass both values through unchanged
        /// without checking one against the other.
        /// </summary>
        public double? Calced095ShiftTanFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.Calced095];
        public double? SafetyK095ShiftTanFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.SafetyK095];

        /// <summary>
        /// Group 3 at level 095 repeats the group 2 layout exactly: Calced, Calced in Kpa, then
        /// SafetyK for C, followed by Fi and TanFi pairs. When adding a parameter, keep the key and
        /// `NormParam` pairing in step across all three members of a triple.
        /// </summary>
        public double? Calced095ShiftCKp3 => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.Calced095];
        public double? Calced095ShiftCKp3Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.Calced095] * Measure.MPAToKPA;
        public double? SafetyK095ShiftCKp3 => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.SafetyK095];

        public double? Calced095ShiftFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.Calced095];
        public double? SafetyK095ShiftFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.SafetyK095];

        public double? Calced095ShiftTanFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.Calced095];
        public double? SafetyK095ShiftTanFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.SafetyK095];

        /// <summary>
        /// The 0975 block starts at group 1, while the 095 block in this file starts at group 2.
        /// Each property stands alone, so the report sees exactly the set of names declared here; a
        /// name absent from this file is simply not available through it.
        /// </summary>
        public double? Calced0975ShiftCKp1 => _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.Calced0975];
        public double? Calced0975ShiftCKp1Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.Calced0975] * Measure.MPAToKPA;
        /// <summary>
        /// `SafetyK0975` is paired with `Calced0975` on the same `ShiftCKp1` key. Pairing one
        /// level's Calced value with another level's SafetyK would read two unrelated entries
        /// without any error.
        /// </summary>
        public double? SafetyK0975ShiftCKp1 => _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.SafetyK0975];

        public double? Calced0975ShiftFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftFiKp1][NormParam.Calced0975];
        public double? SafetyK0975ShiftFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftFiKp1][NormParam.SafetyK0975];

        public double? Calced0975ShiftTanFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp1][NormParam.Calced0975];
        public double? SafetyK0975ShiftTanFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp1][NormParam.SafetyK0975];

        public double? Calced0975ShiftCKp2 => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.Calced0975];
        public double? Calced0975ShiftCKp2Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.Calced0975] * Measure.MPAToKPA;
        public double? SafetyK0975ShiftCKp2 => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.SafetyK0975];

        public double? Calced0975ShiftFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.Calced0975];
        public double? SafetyK0975ShiftFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.SafetyK0975];

        public double? Calced0975ShiftTanFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.Calced0975];
        public double? SafetyK0975ShiftTanFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.SafetyK0975];

        public double? Calced0975ShiftCKp3 => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.Calced0975];
        public double? Calced0975ShiftCKp3Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.Calced0975] * Measure.MPAToKPA;
        public double? SafetyK0975ShiftCKp3 => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.SafetyK0975];

        public double? Calced0975ShiftFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.Calced0975];
        public double? SafetyK0975ShiftFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.SafetyK0975];

        public double? Calced0975ShiftTanFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.Calced0975];
        public double? SafetyK0975ShiftTanFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.SafetyK0975];

        /// <summary>
        /// The 098 block follows the same nine-key layout as 0975: C, Fi and TanFi for each of
        /// groups 1 to 3, with Kpa only on C. The only differences are the `NormParam.Calced098`
        /// and `NormParam.SafetyK098` keys.
        /// </summary>
        public double? Calced098ShiftCKp1 => _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.Calced098];
        public double? Calced098ShiftCKp1Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.Calced098] * Measure.MPAToKPA;
        public double? SafetyK098ShiftCKp1 => _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.SafetyK098];

        public double? Calced098ShiftFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftFiKp1][NormParam.Calced098];
        public double? SafetyK098ShiftFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftFiKp1][NormParam.SafetyK098];

        public double? Calced098ShiftTanFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp1][NormParam.Calced098];
        public double? SafetyK098ShiftTanFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp1][NormParam.SafetyK098];

        public double? Calced098ShiftCKp2 => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.Calced098];
        public double? Calced098ShiftCKp2Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.Calced098] * Measure.MPAToKPA;
        public double? SafetyK098ShiftCKp2 => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.SafetyK098];

        public double? Calced098ShiftFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.Calced098];
        public double? SafetyK098ShiftFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.SafetyK098];

        public double? Calced098ShiftTanFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.Calced098];
        public double? SafetyK098ShiftTanFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.SafetyK098];

        public double? Calced098ShiftCKp3 => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.Calced098];
        public double? Calced098ShiftCKp3Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.Calced098] * Measure.MPAToKPA;
        public double? SafetyK098ShiftCKp3 => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.SafetyK098];

        public double? Calced098ShiftFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.Calced098];
        public double? SafetyK098ShiftFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.SafetyK098];

        public double? Calced098ShiftTanFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.Calced098];
        public double? SafetyK098ShiftTanFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.SafetyK098];

        /// <summary>
        /// The 099 block is the last level set for the Kp groups. Its structure matches the 0975
        /// and 098 blocks line for line, so a search-and-replace on the level suffix must also
        /// change the `NormParam` member, not just the property name.
        /// </summary>
        public double? Calced099ShiftCKp1 => _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.Calced099];
        public double? Calced099ShiftCKp1Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.Calced099] * Measure.MPAToKPA;
        public double? SafetyK099ShiftCKp1 => _ige?.Normatives[SoilProbeParams.ShiftCKp1][NormParam.SafetyK099];

        public double? Calced099ShiftFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftFiKp1][NormParam.Calced099];
        public double? SafetyK099ShiftFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftFiKp1][NormParam.SafetyK099];

        public double? Calced099ShiftTanFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp1][NormParam.Calced099];
        public double? SafetyK099ShiftTanFiKp1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp1][NormParam.SafetyK099];

        public double? Calced099ShiftCKp2 => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.Calced099];
        public double? Calced099ShiftCKp2Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.Calced099] * Measure.MPAToKPA;
        public double? SafetyK099ShiftCKp2 => _ige?.Normatives[SoilProbeParams.ShiftCKp2][NormParam.SafetyK099];

        public double? Calced099ShiftFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.Calced099];
        public double? SafetyK099ShiftFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftFiKp2][NormParam.SafetyK099];

        public double? Calced099ShiftTanFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.Calced099];
        public double? SafetyK099ShiftTanFiKp2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp2][NormParam.SafetyK099];

        public double? Calced099ShiftCKp3 => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.Calced099];
        public double? Calced099ShiftCKp3Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.Calced099] * Measure.MPAToKPA;
        public double? SafetyK099ShiftCKp3 => _ige?.Normatives[SoilProbeParams.ShiftCKp3][NormParam.SafetyK099];

        public double? Calced099ShiftFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.Calced099];
        public double? SafetyK099ShiftFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftFiKp3][NormParam.SafetyK099];

        public double? Calced099ShiftTanFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.Calced099];
        public double? SafetyK099ShiftTanFiKp3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKp3][NormParam.SafetyK099];

        /// <summary>
        /// Kv properties switch from level-specific Calced/SafetyK keys to single statistics.
        /// `NormParam.Normative` is read once per parameter, with no confidence-level variants.
        /// </summary>
        public double? NormativeShiftCKv1 => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Normative];
        /// <summary>
        /// Same lifted multiplication as the Kp Kpa properties. For example, if the stored
        /// `Normative` entry is null, the result is null, not 0 × `Measure.MPAToKPA`.
        /// </summary>
        public double? NormativeShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Normative] * Measure.MPAToKPA;
        public double? NormativeShiftFiKv1 => _ige?.Normatives[SoilProbeParams.ShiftFiKv1][NormParam.Normative];
        public double? NormativeShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv1][NormParam.Normative];

        public double? NormativeShiftCKv2 => _ige?.Normatives[SoilProbeParams.ShiftCKv2][NormParam.Normative];
        public double? NormativeShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv2][NormParam.Normative] * Measure.MPAToKPA;
        public double? NormativeShiftFiKv2 => _ige?.Normatives[SoilProbeParams.ShiftFiKv2][NormParam.Normative];
        public double? NormativeShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv2][NormParam.Normative];

        public double? NormativeShiftCKv3 => _ige?.Normatives[SoilProbeParams.ShiftCKv3][NormParam.Normative];
        public double? NormativeShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv3][NormParam.Normative] * Measure.MPAToKPA;
        public double? NormativeShiftFiKv3 => _ige?.Normatives[SoilProbeParams.ShiftFiKv3][NormParam.Normative];
        public double? NormativeShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv3][NormParam.Normative];

        /// <summary>
        /// Count is exposed as `double?` like every other entry, because it comes from the same
        /// `Normatives` table. Callers that need an integer must convert it themselves. There is no
        /// Kpa variant, since a count has no pressure unit.
        /// </summary>
        public double? CountShiftCKv1 => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Count];
        public double? CountShiftFiKv1 => _ige?.Normatives[SoilProbeParams.ShiftFiKv1][NormParam.Count];
        public double? CountShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv1][NormParam.Count];

        public double? CountShiftCKv2 => _ige?.Normatives[SoilProbeParams.ShiftCKv2][NormParam.Count];
        public double? CountShiftFiKv2 => _ige?.Normatives[SoilProbeParams.ShiftFiKv2][NormParam.Count];
        public double? CountShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv2][NormParam.Count];

        public double? CountShiftCKv3 => _ige?.Normatives[SoilProbeParams.ShiftCKv3][NormParam.Count];
        public double? CountShiftFiKv3 => _ige?.Normatives[SoilProbeParams.ShiftFiKv3][NormParam.Count];
        public double? CountShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv3][NormParam.Count];

        /// <summary>
        /// Max, Min and Average are read as stored entries, not computed here from raw values.
        /// These getters do not enforce any ordering such as Min ≤ Average ≤ Max.
        /// </summary>
        public double? MaxShiftCKv1 => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Max];
        public double? MaxShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Max] * Measure.MPAToKPA;
        public double? MaxShiftFiKv1 => _ige?.Normatives[SoilProbeParams.ShiftFiKv1][NormParam.Max];
        public double? MaxShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv1][NormParam.Max];

        public double? MaxShiftCKv2 => _ige?.Normatives[SoilProbeParams.ShiftCKv2][NormParam.Max];
        public double? MaxShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv2][NormParam.Max] * Measure.MPAToKPA;
        public double? MaxShiftFiKv2 => _ige?.Normatives[SoilProbeParams.ShiftFiKv2][NormParam.Max];
        public double? MaxShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv2][NormParam.Max];

        public double? MaxShiftCKv3 => _ige?.Normatives[SoilProbeParams.ShiftCKv3][NormParam.Max];
        public double? MaxShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv3][NormParam.Max] * Measure.MPAToKPA;
        public double? MaxShiftFiKv3 => _ige?.Normatives[SoilProbeParams.ShiftFiKv3][NormParam.Max];
        public double? MaxShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv3][NormParam.Max];

        /// <summary>
        /// Min mirrors the Max block: a Kpa variant is provided for C only, and each of groups 1 to
        /// 3 reads its own `ShiftCKvN`, `ShiftFiKvN` and `ShiftTanFiKvN` keys.
        /// </summary>
        public double? MinShiftCKv1 => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Min];
        public double? MinShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Min] * Measure.MPAToKPA;
        public double? MinShiftFiKv1 => _ige?.Normatives[SoilProbeParams.ShiftFiKv1][NormParam.Min];
        public double? MinShiftTanFiKv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv1][NormParam.Min];

        public double? MinShiftCKv2 => _ige?.Normatives[SoilProbeParams.ShiftCKv2][NormParam.Min];
        public double? MinShiftCKv2Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv2][NormParam.Min] * Measure.MPAToKPA;
        public double? MinShiftFiKv2 => _ige?.Normatives[SoilProbeParams.ShiftFiKv2][NormParam.Min];
        public double? MinShiftTanFiKv2 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv2][NormParam.Min];

        public double? MinShiftCKv3 => _ige?.Normatives[SoilProbeParams.ShiftCKv3][NormParam.Min];
        public double? MinShiftCKv3Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv3][NormParam.Min] * Measure.MPAToKPA;
        public double? MinShiftFiKv3 => _ige?.Normatives[SoilProbeParams.ShiftFiKv3][NormParam.Min];
        public double? MinShiftTanFiKv3 => _ige?.Normatives[SoilProbeParams.ShiftTanFiKv3][NormParam.Min];

        /// <summary>
        /// Average follows the same pattern and covers group 1 only: `AverageShiftCKv1`, its Kpa
        /// variant and `AverageShiftFiKv1`. Any other Average value has to be read from the
        /// `Normatives` table with the matching key pair.
        /// </summary>
        public double? AverageShiftCKv1 => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Average];
        public double? AverageShiftCKv1Kpa => _ige?.Normatives[SoilProbeParams.ShiftCKv1][NormParam.Average] * Measure.MPAToKPA;
        /// <summary>
        /// Like every Fi property here, the result is null whenever `_ige` is null. It is never
        /// scaled.
        /// </summary>
        public double? AverageShiftFiKv1 => _ige?.Normatives[SoilProbeParams.ShiftFiKv1][NormParam.Average];
    }
}
