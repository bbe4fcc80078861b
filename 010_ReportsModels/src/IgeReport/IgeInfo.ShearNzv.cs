/*
 * Exposes read-only nullable figures for the selected soil element held in _ige, taken from its
 * Normatives table. The table is indexed first by a SoilProbeParams key and then by a NormParam
 * key. Properties are grouped by NormParam key (count, max, min, average, variation and the
 * K-level calculated and safety entries), and each group is split into sets 1, 2 and 3 covering C,
 * Fi and the tangent of Fi. Several C lookups have a Kpa twin that multiplies the same entry by
 * Measure.MPAToKPA. Nothing is cached: every read repeats the lookup, and when _ige is null the
 * null-conditional chain makes every property return null.
 */
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
    /// <summary>
    /// Информация о выбранном ИГЭ
    /// </summary>
    public partial class IgeInfo
    {
        /// <summary>
        /// Reads the FromNZVCountK02 entry of ShiftTanFiNzv1. The ?. on _ige short-circuits the
        /// whole chain, including both indexers, so a null element yields null instead of throwing.
        /// A non-null element always runs both indexer lookups.
        /// </summary>
        public double? CountShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVCountK02];

        /// <summary>
        /// Set 2 properties read the CTauNZV2, FiNZV2 and TanFiNZV2 keys. Count entries are
        /// returned without any unit scaling.
        /// </summary>
        public double? CountShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVCountK02];

        public double? CountShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVCountK02];

        public double? CountShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVCountK02];

        public double? CountShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVCountK02];

        public double? CountShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVCountK02];

        public double? CountShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVCountK02];



        /// <summary>
        /// Max group: the same two-level lookup with NormParam.FromNZVMax. The C value is returned
        /// as stored, and its Kpa twin below derives its figure from that very entry, so the two
        /// always differ only by the factor.
        /// </summary>
        public double? MaxShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVMax];
        /// <summary>
        /// The multiplication is lifted over double?, so a null entry or a null _ige stays null
        /// rather than becoming zero. With a non-null entry the result is that entry times
        /// Measure.MPAToKPA, recomputed on every read.
        /// </summary>
        public double? MaxShiftCNzv1Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVMax] * Measure.MPAToKPA;
        public double? MaxShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVMax];
        /// <summary>
        /// Set 1 takes its tangent from the ShiftTanFiNzv1 key, whereas sets 2 and 3 use TanFiNZV2
        /// and TanFiNZV3. Remapping that key changes the row read by every set-1 tangent property
        /// in every group.
        /// </summary>
        public double? MaxShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVMax];

        /// <summary>
        /// Set 2 mirrors set 1 with the CTauNZV2, FiNZV2 and TanFiNZV2 keys, so any change to the
        /// lookup pattern must be repeated in each set and each group.
        /// </summary>
        public double? MaxShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVMax];
        public double? MaxShiftCNzv2Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVMax] * Measure.MPAToKPA;
        public double? MaxShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVMax];
        public double? MaxShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVMax];

        public double? MaxShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVMax];
        public double? MaxShiftCNzv3Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVMax] * Measure.MPAToKPA;
        public double? MaxShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVMax];
        public double? MaxShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVMax];




        /// <summary>
        /// Min group: the same shape as the max group, switching only to NormParam.FromNZVMin. Min
        /// and max are independent lookups, and nothing here checks that a min does not exceed its
        /// max.
        /// </summary>
        public double? MinShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVMin];
        /// <summary>
        /// For example, if _ige is null this is null too; otherwise it equals MinShiftCNzv1
        /// multiplied by Measure.MPAToKPA, because both read the same CTauNZV1 and FromNZVMin
        /// entry.
        /// </summary>
        public double? MinShiftCNzv1Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVMin] * Measure.MPAToKPA;
        public double? MinShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVMin];
        /// <summary>
        /// Angle and tangent values have no Kpa variant in any group and are passed through exactly
        /// as the table holds them.
        /// </summary>
        public double? MinShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVMin];

        public double? MinShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVMin];
        public double? MinShiftCNzv2Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVMin] * Measure.MPAToKPA;
        public double? MinShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVMin];
        public double? MinShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVMin];

        public double? MinShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVMin];
        public double? MinShiftCNzv3Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVMin] * Measure.MPAToKPA;
        public double? MinShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVMin];
        public double? MinShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVMin];




        /// <summary>
        /// Average group reads NormParam.FromNZVAverage. Each of its twelve properties performs its
        /// own lookup, so reading several of them repeats the indexer work every time.
        /// </summary>
        public double? AverageShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVAverage];
        public double? AverageShiftCNzv1Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVAverage] * Measure.MPAToKPA;
        public double? AverageShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVAverage];
        public double? AverageShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVAverage];

        public double? AverageShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVAverage];
        public double? AverageShiftCNzv2Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVAverage] * Measure.MPAToKPA;
        public double? AverageShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVAverage];
        public double? AverageShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVAverage];

        public double? AverageShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVAverage];
        public double? AverageShiftCNzv3Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVAverage] * Measure.MPAToKPA;
        public double? AverageShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVAverage];
        public double? AverageShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVAverage];




        /// <summary>
        /// Variation group reads NormParam.FromNZVVariation for each key, in the same three sets as
        /// the other groups.
        /// </summary>
        public double? VariationShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVVariation];
        public double? VariationShiftCNzv1Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVVariation];

        /// <summary>
        /// Angle and tangent variation come straight from the FiNZV1 and ShiftTanFiNzv1 entries,
        /// with no conversion.
        /// </summary>
        public double? VariationShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVVariation];
        public double? VariationShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVVariation];

        public double? VariationShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVVariation];
        public double? VariationShiftCNzv2Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVVariation];
        public double? VariationShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVVariation];
        public double? VariationShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVVariation];

        public double? VariationShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVVariation];
        public double? VariationShiftCNzv3Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVVariation];
        public double? VariationShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVVariation];
        public double? VariationShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVVariation];




        /// <summary>
        /// K085 group: each C key gets a calculated value from FromNZVK085, a scaled version of it,
        /// and a separate FromNZVSafetyK085 entry. The two NormParam keys are read independently,
        /// so this code never derives the calculated value from the safety entry or the reverse.
        /// </summary>
        public double? Calced085ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVK085];
        public double? Calced085ShiftCNzv1Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVK085] * Measure.MPAToKPA;
        /// <summary>
        /// The safety entry has no Kpa twin and is returned unscaled, even though it belongs to a C
        /// key.
        /// </summary>
        public double? SafetyK085ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVSafetyK085];

        /// <summary>
        /// Angle entries in the K groups come only as calculated and safety pairs, without a scaled
        /// member.
        /// </summary>
        public double? Calced085ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVK085];
        public double? SafetyK085ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVSafetyK085];

        /// <summary>
        /// Uses ShiftTanFiNzv1, like every other set-1 tangent property, for both the calculated
        /// and the safety entry.
        /// </summary>
        public double? Calced085ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVK085];
        public double? SafetyK085ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVSafetyK085];

        /// <summary>
        /// Set 2 repeats the triple for CTauNZV2: the calculated entry, the same entry times
        /// Measure.MPAToKPA, and the safety entry.
        /// </summary>
        public double? Calced085ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVK085];
        public double? Calced085ShiftCNzv2Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVK085] * Measure.MPAToKPA;
        public double? SafetyK085ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVSafetyK085];

        public double? Calced085ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVK085];
        public double? SafetyK085ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVSafetyK085];

        public double? Calced085ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVK085];
        public double? SafetyK085ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVSafetyK085];

        public double? Calced085ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVK085];
        public double? Calced085ShiftCNzv3Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVK085] * Measure.MPAToKPA;
        public double? SafetyK085ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVSafetyK085];

        public double? Calced085ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVK085];
        public double? SafetyK085ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVSafetyK085];

        public double? Calced085ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVK085];
        public double? SafetyK085ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVSafetyK085];




        /// <summary>
        /// K09 group: the same layout as the K085 group, with FromNZVK09 for calculated values and
        /// FromNZVSafetyK09 for safety entries. Property names spell the level as 090 while the
        /// NormParam keys use K09, so searches by key name will not match the property names.
        /// </summary>
        public double? Calced090ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVK09];
        public double? Calced090ShiftCNzv1Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVK09] * Measure.MPAToKPA;
        /// <summary>
        /// Unscaled, like every safety entry in the K groups.
        /// </summary>
        public double? SafetyK090ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVSafetyK09];

        public double? Calced090ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVK09];
        public double? SafetyK090ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVSafetyK09];

        /// <summary>
        /// The tangent pair again reads the ShiftTanFiNzv1 key rather than a TanFiNZV1 key.
        /// </summary>
        public double? Calced090ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVK09];
        public double? SafetyK090ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVSafetyK09];

        /// <summary>
        /// Set 2 of the K09 group follows the CTauNZV2, FiNZV2 and TanFiNZV2 keys, in the same
        /// calculated, scaled and safety order as set 1.
        /// </summary>
        public double? Calced090ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVK09];
        public double? Calced090ShiftCNzv2Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVK09] * Measure.MPAToKPA;
        public double? SafetyK090ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVSafetyK09];

        public double? Calced090ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVK09];
        public double? SafetyK090ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVSafetyK09];

        public double? Calced090ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVK09];
        public double? SafetyK090ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVSafetyK09];

        /// <summary>
        /// Set 3 uses the CTauNZV3, FiNZV3 and TanFiNZV3 keys; only the C calculated value gets the
        /// Measure.MPAToKPA product.
        /// </summary>
        public double? Calced090ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVK09];
        public double? Calced090ShiftCNzv3Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVK09] * Measure.MPAToKPA;
        public double? SafetyK090ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVSafetyK09];

        public double? Calced090ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVK09];
        public double? SafetyK090ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVSafetyK09];

        public double? Calced090ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVK09];
        public double? SafetyK090ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVSafetyK09];




        /// <summary>
        /// K095 group: the same layout again, keyed by FromNZVK095 for calculated values and
        /// FromNZVSafetyK095 for safety entries.
        /// </summary>
        public double? Calced095ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVK095];
        public double? Calced095ShiftCNzv1Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVK095] * Measure.MPAToKPA;
        /// <summary>
        /// A null _ige gives null here exactly as for the calculated entry, since both chains start
        /// with the same ?. access.
        /// </summary>
        public double? SafetyK095ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVSafetyK095];

        public double? Calced095ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVK095];
        public double? SafetyK095ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVSafetyK095];

        /// <summary>
        /// Set-1 tangent in the K095 group, again read from ShiftTanFiNzv1.
        /// </summary>
        public double? Calced095ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVK095];
        public double? SafetyK095ShiftTanFiNzv1 => _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.FromNZVSafetyK095];

        public double? Calced095ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVK095];
        public double? Calced095ShiftCNzv2Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVK095] * Measure.MPAToKPA;
        public double? SafetyK095ShiftCNzv2 => _ige?.Normatives[SoilProbeParams.CTauNZV2][NormParam.FromNZVSafetyK095];

        public double? Calced095ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVK095];
        public double? SafetyK095ShiftFiNzv2 => _ige?.Normatives[SoilProbeParams.FiNZV2][NormParam.FromNZVSafetyK095];

        public double? Calced095ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVK095];
        public double? SafetyK095ShiftTanFiNzv2 => _ige?.Normatives[SoilProbeParams.TanFiNZV2][NormParam.FromNZVSafetyK095];

        /// <summary>
        /// Set 3 of the K095 group reads CTauNZV3; the Kpa member below scales the same FromNZVK095
        /// entry.
        /// </summary>
        public double? Calced095ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVK095];
        public double? Calced095ShiftCNzv3Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVK095] * Measure.MPAToKPA;
        public double? SafetyK095ShiftCNzv3 => _ige?.Normatives[SoilProbeParams.CTauNZV3][NormParam.FromNZVSafetyK095];

        public double? Calced095ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVK095];
        public double? SafetyK095ShiftFiNzv3 => _ige?.Normatives[SoilProbeParams.FiNZV3][NormParam.FromNZVSafetyK095];

        public double? Calced095ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVK095];
        public double? SafetyK095ShiftTanFiNzv3 => _ige?.Normatives[SoilProbeParams.TanFiNZV3][NormParam.FromNZVSafetyK095];




        /// <summary>
        /// K0975 group: keyed by FromNZVK0975 for calculated values and FromNZVSafetyK0975 for
        /// safety entries. The C triple takes the same shape as in the other K groups.
        /// </summary>
        public double? Calced0975ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVK0975];
        /// <summary>
        /// Example: with a null entry the product stays null; otherwise it is Calced0975ShiftCNzv1
        /// times Measure.MPAToKPA.
        /// </summary>
        public double? Calced0975ShiftCNzv1Kpa => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVK0975] * Measure.MPAToKPA;
        /// <summary>
        /// Read from its own NormParam key and not scaled, like the other safety entries.
        /// </summary>
        public double? SafetyK0975ShiftCNzv1 => _ige?.Normatives[SoilProbeParams.CTauNZV1][NormParam.FromNZVSafetyK0975];

        /// <summary>
        /// The angle at this level is the FiNZV1 entry under FromNZVK0975, returned as stored.
        /// </summary>
        public double? Calced0975ShiftFiNzv1 => _ige?.Normatives[SoilProbeParams.FiNZV1][NormParam.FromNZVK0975];
    }
}
