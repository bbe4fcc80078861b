/*
 * Exposes statistics for one soil element as nullable numbers for a report, each read straight
 * from the wrapped `_ige` object's `Normatives` table by a pair of keys: a `SoilProbeParams` entry
 * naming the measured quantity and a `NormParam` entry naming the statistic. Nothing is stored or
 * cached here, so every read indexes the table again and reflects its current contents. The
 * `_ige?.` chain makes each getter return null when no element is attached, instead of throwing.
 * Most properties are fixed lookups, but the shear group (cohesion C, angle Fi and tan Fi for
 * three integrities) chooses among six `ValidCount*` counters in a fixed priority order before
 * reading.
 */
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region Кардинально
        /// <summary>
        /// Reads the `Cardinal` entry. This group starts at the `safe085` key and pairs the
        /// `calced*` and `safe*` keys from 090 up to 099. There are no count, min, max, average or
        /// variation accessors for `Cardinal` in this group.
        /// </summary>
        public double? SafetyK085Cf
        {
            // When `_ige` is null, the `?.` short-circuits the whole chain, both indexers
            // included, and the getter yields null. Otherwise the result is whatever the two-level
            // lookup returns for this key pair.
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.safe085]; }
        }
        /// <summary>
        /// Each suffix in these property names matches the `NormParam` key it reads, so
        /// `Calced090Cf` maps to `calced090` and `SafetyK090Cf` maps to `safe090`. Keep the names
        /// and keys aligned when adding or renaming a level.
        /// </summary>
        public double? Calced090Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.calced090]; }
        }
        public double? SafetyK090Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.safe090]; }
        }
        public double? Calced095Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.calced095]; }
        }
        public double? SafetyK095Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.safe095]; }
        }
        public double? Calced0975Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.calced0975]; }
        }
        public double? SafetyK0975Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.safe0975]; }
        }
        public double? Calced098Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.calced098]; }
        }
        public double? SafetyK098Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.safe098]; }
        }
        public double? Calced099Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.calced099]; }
        }
        /// <summary>
        /// Highest level in the Cardinal group. It reads `safe099`, the last of the `safe*` keys
        /// used in this file.
        /// </summary>
        public double? SafetyK099Cf
        {
            get { return _ige?.Normatives[SoilProbeParams.Cardinal][NormParam.safe099]; }
        }
        #endregion

        #region Замороженные
        #region Пористость
        /// <summary>
        /// Porosity of the frozen state. This is the first of four frozen groups that share one
        /// layout: normative, count, max, min, average, variation, then `calced`/`safe` pairs for
        /// 085, 090, 095, 0975, 098 and 099.
        /// </summary>
        public double? NormativePFrozen
        {
            // Only the first key changes between the frozen groups; here it is `PorosityFrozen`.
            // Copying a group for a new quantity means swapping that key in all eighteen getters.
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.normative]; }
        }
        /// <summary>
        /// The count comes back as `double?` like every other statistic, because it shares the same
        /// `Normatives` lookup. Convert it before using it as an integer.
        /// </summary>
        public double? CountPFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.count]; }
        }
        /// <summary>
        /// The max, min, average and variation getters are plain lookups. Nothing here checks that
        /// min ≤ average ≤ max; the values come from the table exactly as stored.
        /// </summary>
        public double? MaxPFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.max]; }
        }
        public double? MinPFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.min]; }
        }
        public double? AveragePFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.average]; }
        }
        /// <summary>
        /// Returns the stored `variation` statistic without recomputing it from min, max or
        /// average.
        /// </summary>
        public double? VariationPFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.variation]; }
        }
        /// <summary>
        /// The `calced*` and `safe*` getters come in pairs per level. Both halves of a pair use the
        /// same first key and differ only in the second.
        /// </summary>
        public double? Calced085PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.calced085]; }
        }
        /// <summary>
        /// Reads `safe085` for porosity. Its partner, `Calced085PFrozen` above, reads `calced085`.
        /// </summary>
        public double? SafetyK085PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.safe085]; }
        }
        public double? Calced090PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.calced090]; }
        }
        public double? SafetyK090PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.safe090]; }
        }
        public double? Calced095PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.calced095]; }
        }
        public double? SafetyK095PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.safe095]; }
        }
        public double? Calced0975PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.calced0975]; }
        }
        public double? SafetyK0975PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.safe0975]; }
        }
        public double? Calced098PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.calced098]; }
        }
        public double? SafetyK098PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.safe098]; }
        }
        public double? Calced099PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.calced099]; }
        }
        /// <summary>
        /// Last getter of the frozen porosity group; it reads `safe099` under `PorosityFrozen`.
        /// </summary>
        public double? SafetyK099PFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityFrozen][NormParam.safe099]; }
        }
        #endregion
        #region коэффициент пористости
        /// <summary>
        /// Porosity coefficient of the frozen state. The `Pd` infix in these names selects the
        /// `PorosityCoeffFrozen` key, whereas `P` alone selects `PorosityFrozen`. Mixing the two
        /// names silently reports the other quantity.
        /// </summary>
        public double? NormativePdFrozen
        {
            // The same null-propagating two-key lookup as the porosity group, with
            // `PorosityCoeffFrozen` as the first index.
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.normative]; }
        }
        /// <summary>
        /// The count of values behind this coefficient, read from the table and not computed here.
        /// </summary>
        public double? CountPdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.count]; }
        }
        public double? MaxPdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.max]; }
        }
        public double? MinPdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.min]; }
        }
        public double? AveragePdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.average]; }
        }
        /// <summary>
        /// Returns the stored `variation` entry for `PorosityCoeffFrozen`.
        /// </summary>
        public double? VariationPdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.variation]; }
        }
        /// <summary>
        /// The 085 pair opens the per-level values for the coefficient. The order of the later
        /// pairs follows the porosity group exactly.
        /// </summary>
        public double? Calced085PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.calced085]; }
        }
        public double? SafetyK085PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.safe085]; }
        }
        public double? Calced090PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.calced090]; }
        }
        public double? SafetyK090PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.safe090]; }
        }
        public double? Calced095PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.calced095]; }
        }
        public double? SafetyK095PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.safe095]; }
        }
        public double? Calced0975PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.calced0975]; }
        }
        public double? SafetyK0975PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.safe0975]; }
        }
        public double? Calced098PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.calced098]; }
        }
        public double? SafetyK098PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.safe098]; }
        }
        public double? Calced099PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.calced099]; }
        }
        /// <summary>
        /// Closes the coefficient group with the `safe099` key.
        /// </summary>
        public double? SafetyK099PdFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.PorosityCoeffFrozen][NormParam.safe099]; }
        }
        #endregion

        #region Коэффициент относительной сжимаемости
        /// <summary>
        /// Relative compressibility of the frozen state. The `E` infix selects
        /// `RelativeCompactibilityFrozen`, and the group uses the same eighteen-getter layout as
        /// the other frozen groups.
        /// </summary>
        public double? NormativeEFrozen
        {
            // Returns null both when `_ige` is absent and when the table's value for this pair is
            // null. A caller cannot tell the two cases apart from this getter alone.
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.normative]; }
        }
        public double? CountEFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.count]; }
        }
        public double? MaxEFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.max]; }
        }
        public double? MinEFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.min]; }
        }
        public double? AverageEFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.average]; }
        }
        /// <summary>
        /// Variation for `RelativeCompactibilityFrozen`, passed through unchanged.
        /// </summary>
        public double? VariationEFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.variation]; }
        }
        /// <summary>
        /// First per-level pair for compressibility; it reads `calced085`.
        /// </summary>
        public double? Calced085EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.calced085]; }
        }
        public double? SafetyK085EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.safe085]; }
        }
        public double? Calced090EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.calced090]; }
        }
        public double? SafetyK090EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.safe090]; }
        }
        public double? Calced095EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.calced095]; }
        }
        public double? SafetyK095EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.safe095]; }
        }
        public double? Calced0975EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.calced0975]; }
        }
        public double? SafetyK0975EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.safe0975]; }
        }
        public double? Calced098EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.calced098]; }
        }
        public double? SafetyK098EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.safe098]; }
        }
        public double? Calced099EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.calced099]; }
        }
        /// <summary>
        /// Last compressibility getter; it reads `safe099`.
        /// </summary>
        public double? SafetyK099EFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.RelativeCompactibilityFrozen][NormParam.safe099]; }
        }
        #endregion

        #region Удельное сцепление
        /// <summary>
        /// Specific cohesion of the frozen state. The `Cps` infix selects `SpecificAdhesionFrozen`,
        /// and this is the last of the four frozen groups.
        /// </summary>
        public double? NormativeCpsFrozen
        {
            // The normative value for `SpecificAdhesionFrozen`. Unlike the shear C getters further
            // down, it depends on no `ValidCount*` check.
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.normative]; }
        }
        public double? CountCpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.count]; }
        }
        public double? MaxCpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.max]; }
        }
        public double? MinCpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.min]; }
        }
        public double? AverageCpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.average]; }
        }
        /// <summary>
        /// Returns the stored `variation` value for frozen cohesion.
        /// </summary>
        public double? VariationCpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.variation]; }
        }
        /// <summary>
        /// The per-level pairs for frozen cohesion begin here with `calced085`.
        /// </summary>
        public double? Calced085CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.calced085]; }
        }
        public double? SafetyK085CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.safe085]; }
        }
        public double? Calced090CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.calced090]; }
        }
        public double? SafetyK090CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.safe090]; }
        }
        public double? Calced095CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.calced095]; }
        }
        public double? SafetyK095CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.safe095]; }
        }
        public double? Calced0975CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.calced0975]; }
        }
        public double? SafetyK0975CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.safe0975]; }
        }
        public double? Calced098CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.calced098]; }
        }
        public double? SafetyK098CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.safe098]; }
        }
        public double? Calced099CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.calced099]; }
        }
        /// <summary>
        /// Ends the frozen block with `safe099` under `SpecificAdhesionFrozen`.
        /// </summary>
        public double? SafetyK099CpsFrozen
        {
            get { return _ige?.Normatives[SoilProbeParams.SpecificAdhesionFrozen][NormParam.safe099]; }
        }
        #endregion
        #endregion Замороженные

        #region ShiftPart
        #region Integrities
        /// <summary>
        /// Shearing resistance for integrity 1. These getters have the `P1` suffix and read
        /// `ShearingResistanceIntegrity1`. Despite the letter P, this group is not tied to the
        /// porosity groups above.
        /// </summary>
        public double? NormativeP1
        {
            // These are direct lookups with no counter checks, unlike the `NormativeShift*`
            // properties further on, which pick a key by their counters.
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.normative]; }
        }
        public double? CountP1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.count]; }
        }
        public double? MaxP1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.max]; }
        }
        public double? MinP1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.min]; }
        }
        public double? AverageP1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.average]; }
        }
        public double? VariationP1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.variation]; }
        }
        /// <summary>
        /// The integrity 1 per-level pairs follow the same order as the frozen groups, from 085 to
        /// 099.
        /// </summary>
        public double? Calced085P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.calced085]; }
        }
        public double? SafetyK085P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.safe085]; }
        }
        public double? Calced090P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.calced090]; }
        }
        public double? SafetyK090P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.safe090]; }
        }
        public double? Calced095P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.calced095]; }
        }
        public double? SafetyK095P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.safe095]; }
        }
        public double? Calced0975P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.calced0975]; }
        }
        public double? SafetyK0975P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.safe0975]; }
        }
        public double? Calced098P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.calced098]; }
        }
        public double? SafetyK098P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.safe098]; }
        }
        public double? Calced099P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.calced099]; }
        }
        /// <summary>
        /// Last integrity 1 getter, reading `safe099`.
        /// </summary>
        public double? SafetyK099P1
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity1][NormParam.safe099]; }
        }
        #endregion
        #region Integrities
        /// <summary>
        /// Shearing resistance for integrity 2 reads `ShearingResistanceIntegrity2`, and its names
        /// end in `P2`. The region label repeats the one above, so go by the key to tell the groups
        /// apart.
        /// </summary>
        public double? NormativeP2
        {
            // Normative value for integrity 2, returned as a plain two-key lookup.
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.normative]; }
        }
        public double? CountP2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.count]; }
        }
        public double? MaxP2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.max]; }
        }
        public double? MinP2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.min]; }
        }
        public double? AverageP2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.average]; }
        }
        public double? VariationP2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.variation]; }
        }
        /// <summary>
        /// The integrity 2 per-level pairs start here and keep the same order as integrity 1.
        /// </summary>
        public double? Calced085P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.calced085]; }
        }
        public double? SafetyK085P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.safe085]; }
        }
        public double? Calced090P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.calced090]; }
        }
        public double? SafetyK090P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.safe090]; }
        }
        public double? Calced095P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.calced095]; }
        }
        public double? SafetyK095P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.safe095]; }
        }
        public double? Calced0975P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.calced0975]; }
        }
        public double? SafetyK0975P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.safe0975]; }
        }
        public double? Calced098P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.calced098]; }
        }
        public double? SafetyK098P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.safe098]; }
        }
        public double? Calced099P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.calced099]; }
        }
        /// <summary>
        /// Final integrity 2 getter, reading `safe099`.
        /// </summary>
        public double? SafetyK099P2
        {
            get { return _ige?.Normatives[SoilProbeParams.ShearingResistanceIntegrity2][NormParam.safe099]; }
        }
        #endregion
        #region Зчепление С1
        /// <summary>
        /// Cohesion C1 for shear. It checks `ValidCountKp`, `Kv`, `Kzv`, `Np`, `Nv` and `Nzv` in
        /// that order and reads the `normative` of the first variant whose counter is positive. For
        /// example, with `ValidCountKp` = 0, `ValidCountKv` = 2 and `ValidCountNp` = 5, it returns
        /// `ShiftC1Kv`, because `Kv` comes before `Np`.
        /// </summary>
        public double? NormativeShiftC1
        {
            get
            {
                // The first positive counter decides the key and nothing later is tried. If
                // `ShiftC1Kp` holds null while `ValidCountKp` > 0, the result is null even though
                // a later variant might have a value.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC1Kp][NormParam.normative];
                // Reached only when `ValidCountKp` ≤ 0. Counters that are zero or negative are
                // both treated as "no data" by the `> 0` tests.
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC1Kv][NormParam.normative];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC1Kzv][NormParam.normative];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC1Np][NormParam.normative];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC1Nv][NormParam.normative];
                // The last variant in the order. It is reached only when the five counters before
                // it are all ≤ 0.
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC1Nzv][NormParam.normative];

                // Returned when every counter is ≤ 0. The counters are checked before `_ige`, but
                // the `?.` in each branch still gives null if `_ige` is absent.
                return null;
            }
        }
        #endregion
        #region Зчепление С2
        /// <summary>
        /// Cohesion C2 uses the same priority order as C1 (Kp, Kv, Kzv, Np, Nv, Nzv) over the
        /// `ShiftC2*` keys. Because the order is shared, C1, C2 and C3 always come from the same
        /// variant for a given set of counters.
        /// </summary>
        public double? NormativeShiftC2
        {
            get
            {
                // Picks `ShiftC2Kp` when its counter is positive, skipping all later variants.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC2Kp][NormParam.normative];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC2Kv][NormParam.normative];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC2Kzv][NormParam.normative];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC2Np][NormParam.normative];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC2Nv][NormParam.normative];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC2Nzv][NormParam.normative];

                // Null when no counter is positive.
                return null;
            }
        }
        #endregion
        #region Зчепление С3
        /// <summary>
        /// Cohesion C3 uses the same ordered selection over the `ShiftC3*` keys. If the order in
        /// one shift property is changed, the others need the same change, or the report would mix
        /// variants.
        /// </summary>
        public double? NormativeShiftC3
        {
            get
            {
                // `Kp` takes priority here as well; a positive `ValidCountKp` fixes the key as
                // `ShiftC3Kp`.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC3Kp][NormParam.normative];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC3Kv][NormParam.normative];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC3Kzv][NormParam.normative];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC3Np][NormParam.normative];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC3Nv][NormParam.normative];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftC3Nzv][NormParam.normative];

                // No positive counter, so no C3 value.
                return null;
            }
        }
        #endregion
        #region Фи 1
        /// <summary>
        /// Angle Fi for integrity 1 follows the same counter order over the `ShiftF1*` keys. Here
        /// the key infix is `F`, while the property name uses `Fi`.
        /// </summary>
        public double? NormativeShiftFi1
        {
            get
            {
                // `ValidCountKp` > 0 selects `ShiftF1Kp` and ends the search.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF1Kp][NormParam.normative];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF1Kv][NormParam.normative];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF1Kzv][NormParam.normative];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF1Np][NormParam.normative];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF1Nv][NormParam.normative];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF1Nzv][NormParam.normative];

                // Null when all six counters are ≤ 0.
                return null;
            }
        }
        #endregion
        #region Фи 2
        /// <summary>
        /// Angle Fi 2 reads the `ShiftF2*` keys in the same Kp→Nzv order.
        /// </summary>
        public double? NormativeShiftFi2
        {
            get
            {
                // A positive `Kp` counter short-circuits to `ShiftF2Kp`.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF2Kp][NormParam.normative];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF2Kv][NormParam.normative];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF2Kzv][NormParam.normative];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF2Np][NormParam.normative];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF2Nv][NormParam.normative];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF2Nzv][NormParam.normative];

                // Null when none of the counters is positive.
                return null;
            }
        }
        #endregion
        #region Фи 3
        /// <summary>
        /// Angle Fi 3 reads the `ShiftF3*` keys and follows the shared order.
        /// </summary>
        public double? NormativeShiftFi3
        {
            get
            {
                // The first branch, selecting `ShiftF3Kp` when `ValidCountKp` is positive.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF3Kp][NormParam.normative];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF3Kv][NormParam.normative];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF3Kzv][NormParam.normative];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF3Np][NormParam.normative];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF3Nv][NormParam.normative];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftF3Nzv][NormParam.normative];

                // Null result when every counter is ≤ 0.
                return null;
            }
        }
        #endregion
        #region tan Фи 1
        /// <summary>
        /// Reads `ShiftTanF1*`, the stored tangent entry for integrity 1. The value comes from the
        /// table and is not derived from `NormativeShiftFi1`. The same counter order applies, so it
        /// reports the same variant as Fi 1.
        /// </summary>
        public double? NormativeShiftTanFi1
        {
            get
            {
                // Selects `ShiftTanF1Kp` when `ValidCountKp` > 0.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF1Kp][NormParam.normative];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF1Kv][NormParam.normative];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF1Kzv][NormParam.normative];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF1Np][NormParam.normative];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF1Nv][NormParam.normative];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF1Nzv][NormParam.normative];

                // Null when no variant has a positive counter.
                return null;
            }
        }
        #endregion
        #region tan Фи 2
        /// <summary>
        /// Tangent for integrity 2, read from `ShiftTanF2*` using the shared priority order.
        /// </summary>
        public double? NormativeShiftTanFi2
        {
            get
            {
                // The `Kp` branch, checked before every other variant.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF2Kp][NormParam.normative];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF2Kv][NormParam.normative];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF2Kzv][NormParam.normative];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF2Np][NormParam.normative];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF2Nv][NormParam.normative];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF2Nzv][NormParam.normative];

                // Null when all counters are ≤ 0.
                return null;
            }
        }
        #endregion
        #region tan Фи 3
        /// <summary>
        /// Tangent for integrity 3 over `ShiftTanF3*`, the last of the nine counter-driven shear
        /// properties.
        /// </summary>
        public double? NormativeShiftTanFi3
        {
            get
            {
                // `ShiftTanF3Kp` is read when `ValidCountKp` > 0, and the remaining branches are
                // skipped.
                if (ValidCountKp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF3Kp][NormParam.normative];
                if (ValidCountKv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF3Kv][NormParam.normative];
                if (ValidCountKzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF3Kzv][NormParam.normative];
                if (ValidCountNp > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF3Np][NormParam.normative];
                if (ValidCountNv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF3Nv][NormParam.normative];
                if (ValidCountNzv > 0)
                    return _ige?.Normatives[SoilProbeParams.ShiftTanF3Nzv][NormParam.normative];

                // Returned when no counter is positive, which makes this property null alongside
                // the other shear values.
                return null;
            }
        }
        #endregion
        #endregion ShiftPart
    }
}
