/*
 * Publishes the statistics of one soil element as read-only nullable doubles for report fields,
 * with one getter per pair of soil parameter and statistic. Every getter reads the shared _ige
 * field and indexes its Normatives, first by a SoilProbeParams key and then by a NormParam key.
 * Nothing is cached, so the lookup runs again on each read. The cohesion entry is published twice:
 * once as stored, and once with the value-like statistics multiplied by 10. Counts, variations and
 * safety factors are the same in both sets. The getters share no state except _ige and can be read
 * in any order.
 */
namespace Reports.Models.IgeReport
{
    using Common.Data;
    using Sybedor.Iges;
    using JetBrains.Annotations;

    public partial class IgeInfo
    {
        /// <summary>
        /// Every member of this class follows one pattern. It returns null when _ige is null, and
        /// otherwise indexes Normatives by soil parameter and then by statistic. The
        /// null-conditional only covers _ige itself. If Normatives, the parameter entry or the
        /// statistic lookup fails, the failure surfaces here when the report binds the field.
        /// </summary>
        public double? CountPsat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Count]; } }
                                  
        /// <summary>
        /// MaxPsat and MinPsat read separate keys, and nothing here compares them. Whatever pair
        /// the Normatives entry holds is printed as it is, even if Min is larger than Max.
        /// </summary>
        public double? MaxPsat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Max]; } }

        public double? MinPsat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Min]; } }

        /// <summary>
        /// The average is read from its own key. It is not derived from Min and Max or from the
        /// Calced values, so changing one stored statistic does not move the others in this group.
        /// </summary>
        public double? AveragePsat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Average]; } }

        /// <summary>
        /// No scaling is applied, so the printed variation is exactly the number stored under the
        /// Psat entry.
        /// </summary>
        public double? VariationPsat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Variation]; } }

        /// <summary>
        /// Each CalcedNNN value pairs with the SafetyKNNN value of the same confidence level. For
        /// example, Calced085 goes with SafetyK085. Report columns must keep those suffixes
        /// matched, or a design value will be printed beside the wrong factor.
        /// </summary>
        public double? Calced085Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Calced085]; } }

        /// <summary>
        /// The factor is fetched as a separate key, not recomputed from Calced085Psat. Both values
        /// come from whatever filled the Psat entry, and this getter cannot tell whether they
        /// agree.
        /// </summary>
        public double? SafetyK085Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.SafetyK085]; } }

        /// <summary>
        /// The level keys in each group of this file run in increasing order: 085, 090, 095, 0975,
        /// 098 and 099. Each level has one Calced getter and one SafetyK getter.
        /// </summary>
        public double? Calced090Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Calced090]; } }

        public double? SafetyK090Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.SafetyK090]; } }

        /// <summary>
        /// Calced095Psat uses the same two-step lookup as every other getter in this group. Only
        /// the NormParam key changes from one level to the next.
        /// </summary>
        public double? Calced095Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Calced095]; } }

        public double? SafetyK095Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.SafetyK095]; } }

        /// <summary>
        /// The 0975 suffix corresponds to the 0.975 level, by analogy with 085, 090, 095, 098 and
        /// 099. It is kept as four digits so the names sort and read consistently with the
        /// three-digit levels.
        /// </summary>
        public double? Calced0975Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Calced0975]; } }

        /// <summary>
        /// This getter pairs with Calced0975Psat above, and both names keep the four-digit suffix.
        /// No property in this file has a three-digit 975 suffix, so a binding spelled that way
        /// will not find this value.
        /// </summary>
        public double? SafetyK0975Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.SafetyK0975]; } }

        public double? Calced098Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Calced098]; } }

        public double? SafetyK098Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.SafetyK098]; } }

        public double? Calced099Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.Calced099]; } }

        /// <summary>
        /// SafetyK099Psat closes the Psat group. The cohesion region that follows repeats the same
        /// statistic keys against the Coh entry.
        /// </summary>
        public double? SafetyK099Psat { get { return _ige?.Normatives[SoilProbeParams.Psat][NormParam.SafetyK099]; } }

        #region Ceq свойства

        /// <summary>
        /// Ceq members read the SoilProbeParams.Coh entry, not a separate Ceq key. Renaming or
        /// splitting the Coh parameter changes both the base-unit and the Kgs members below.
        /// </summary>
        public double? NormativeCeq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Normative]; } }

        /// <summary>
        /// The count comes from the Coh entry. CountCeqKgs returns the same value, because neither
        /// getter applies the factor of 10.
        /// </summary>
        public double? CountCeq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Count]; } }

        /// <summary>
        /// MaxCeq returns the stored value, and MaxCeqKgs multiplies this same lookup by 10. For a
        /// stored 0.03, the two getters print 0.03 and 0.3.
        /// </summary>
        public double? MaxCeq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Max]; } }

        public double? MinCeq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Min]; } }

        /// <summary>
        /// AverageCeq is the unscaled twin of AverageCeqKgs. A report row that mixes the two sets
        /// will show values that differ by a factor of 10.
        /// </summary>
        public double? AverageCeq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Average]; } }

        public double? VariationCeq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Variation]; } }

        /// <summary>
        /// This is the unscaled design value at the 085 level. Its Kgs twin is the same lookup
        /// times 10, while SafetyK085Ceq is shared unchanged by both sets.
        /// </summary>
        public double? Calced085Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced085]; } }

        public double? SafetyK085Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK085]; } }

        public double? Calced090Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced090]; } }

        public double? SafetyK090Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK090]; } }

        /// <summary>
        /// The cohesion levels follow the same order as in Psat, so each Calced getter here has a
        /// SafetyK getter directly below it with the same suffix.
        /// </summary>
        public double? Calced095Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced095]; } }

        public double? SafetyK095Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK095]; } }

        public double? Calced0975Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced0975]; } }

        public double? SafetyK0975Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK0975]; } }

        /// <summary>
        /// Calced098Ceq reads the Coh entry under the 098 key. As with every getter in the unscaled
        /// cohesion set, no arithmetic is applied.
        /// </summary>
        public double? Calced098Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced098]; } }

        public double? SafetyK098Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK098]; } }

        public double? Calced099Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced099]; } }

        /// <summary>
        /// SafetyK099Ceq ends the unscaled cohesion set. The Kgs getters below read the same keys
        /// again, with their own rules about which values are scaled.
        /// </summary>
        public double? SafetyK099Ceq { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK099]; } }

        /// <summary>
        /// Kgs variants convert the stored cohesion to a second unit by multiplying by 10. For
        /// example, a stored normative of 0.025 is reported as 0.25. Any change to the conversion
        /// factor has to be applied to every scaled member in this group, or the report will mix
        /// units within one row.
        /// </summary>
        public double? NormativeCeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Normative] * 10;

        /// <summary>
        /// Count is passed through unscaled because it is a number of tests, not a cohesion value.
        /// Multiplying it by 10 would report ten times as many samples.
        /// </summary>
        public double? CountCeqKgs { get { return _ige?.Normatives[SoilProbeParams.Coh][NormParam.Count]; } }

        /// <summary>
        /// The multiplication is lifted over double?, so null stays null. When _ige is null the
        /// lookup yields null, null * 10 is still null, and the Kgs getter prints blank just like
        /// the unscaled one.
        /// </summary>
        public double? MaxCeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Max] * 10;

        /// <summary>
        /// Multiplying by a positive 10 keeps the order of the values. MinCeqKgs therefore stays no
        /// larger than MaxCeqKgs whenever the stored Min and Max are in order.
        /// </summary>
        public double? MinCeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Min] * 10;

        /// <summary>
        /// The average is scaled because it is in the same unit as the individual values. A stored
        /// average of 0.018 prints as 0.18.
        /// </summary>
        public double? AverageCeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Average] * 10;

        /// <summary>
        /// The variation is a dimensionless ratio, so it is not scaled like the other values here
        /// and equals VariationCeq.
        /// </summary>
        public double? VariationCeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Variation];

        /// <summary>
        /// The design value is scaled, but its factor SafetyK085CeqKgs is not. A stored Calced085
        /// of 0.02 with a factor of 1.1 prints as 0.2 beside 1.1.
        /// </summary>
        public double? Calced085CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced085] * 10;

        /// <summary>
        /// Safety factors are dimensionless, so the Kgs variants return them unscaled.
        /// SafetyK085CeqKgs therefore always equals SafetyK085Ceq. The same holds for every SafetyK
        /// member in this group.
        /// </summary>
        public double? SafetyK085CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK085];

        /// <summary>
        /// The 090 design value is scaled the same way. A stored 0.015 prints as 0.15, while
        /// SafetyK090CeqKgs returns its stored factor unchanged.
        /// </summary>
        public double? Calced090CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced090] * 10;

        public double? SafetyK090CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK090];

        public double? Calced095CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced095] * 10;

        public double? SafetyK095CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK095];

        /// <summary>
        /// The 0975 level is scaled exactly like the three-digit levels. The width of the suffix
        /// has no effect on the arithmetic.
        /// </summary>
        public double? Calced0975CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced0975] * 10;

        public double? SafetyK0975CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK0975];

        public double? Calced098CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced098] * 10;

        public double? SafetyK098CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK098];

        public double? Calced099CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.Calced099] * 10;

        /// <summary>
        /// SafetyK099CeqKgs closes the scaled set. No getter after this point in the file
        /// multiplies its lookup.
        /// </summary>
        public double? SafetyK099CeqKgs => _ige?.Normatives[SoilProbeParams.Coh][NormParam.SafetyK099];

        #endregion
        
        #region Модуль деформации тау2 относительный

        /// <summary>
        /// The FreezingSmRaf, FreezingScRaf and FreezingSsRaf groups each expose the full set of
        /// statistics. These run from Normative and Count through the six Calced and SafetyK
        /// confidence pairs. Adding a confidence level means adding a pair to each group as well as
        /// to the Psat and Coh groups.
        /// </summary>
        public double? NormativeFreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Normative]; } }

        /// <summary>
        /// The region title names this a relative tau2 deformation modulus, but the key is
        /// FreezingSmRaf. Match report fields by the key in the getter body, not by the title.
        /// </summary>
        public double? CountFreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Count]; } }

        /// <summary>
        /// Max and Min are taken straight from the stored entry. No sign or range check is applied,
        /// so a negative stored value is printed as it is.
        /// </summary>
        public double? MaxFreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Max]; } }

        public double? MinFreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Min]; } }

        public double? AverageFreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Average]; } }

        public double? VariationFreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Variation]; } }

        /// <summary>
        /// Calced085FreezingSmRaf and SafetyK085FreezingSmRaf read different keys under the same
        /// parameter. If the key in only one of them is changed, the report prints a design value
        /// and a factor from different levels.
        /// </summary>
        public double? Calced085FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Calced085]; } }

        public double? SafetyK085FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.SafetyK085]; } }

        public double? Calced090FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Calced090]; } }

        public double? SafetyK090FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.SafetyK090]; } }

        public double? Calced095FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Calced095]; } }

        public double? SafetyK095FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.SafetyK095]; } }

        public double? Calced0975FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Calced0975]; } }

        public double? SafetyK0975FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.SafetyK0975]; } }

        public double? Calced098FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Calced098]; } }

        public double? SafetyK098FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.SafetyK098]; } }

        public double? Calced099FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.Calced099]; } }

        /// <summary>
        /// SafetyK099FreezingSmRaf ends the tau2 region, which holds a Normative, a Count, four
        /// plain statistics and six Calced and SafetyK pairs.
        /// </summary>
        public double? SafetyK099FreezingSmRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSmRaf][NormParam.SafetyK099]; } }
        #endregion
        
        #region Модуль деформации тау3 относительный

        /// <summary>
        /// The tau3 region reads the FreezingScRaf key and otherwise matches the tau2 group key for
        /// key. When copying a region, change the SoilProbeParams member on every line.
        /// </summary>
        public double? NormativeFreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Normative]; } }

        public double? CountFreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Count]; } }

        public double? MaxFreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Max]; } }

        public double? MinFreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Min]; } }

        public double? AverageFreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Average]; } }

        /// <summary>
        /// VariationFreezingScRaf is unscaled, as is every getter in this file outside the cohesion
        /// Kgs set.
        /// </summary>
        public double? VariationFreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Variation]; } }

        public double? Calced085FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Calced085]; } }

        public double? SafetyK085FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.SafetyK085]; } }

        public double? Calced090FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Calced090]; } }

        public double? SafetyK090FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.SafetyK090]; } }

        public double? Calced095FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Calced095]; } }

        public double? SafetyK095FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.SafetyK095]; } }

        public double? Calced0975FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Calced0975]; } }

        public double? SafetyK0975FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.SafetyK0975]; } }

        public double? Calced098FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Calced098]; } }

        public double? SafetyK098FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.SafetyK098]; } }

        public double? Calced099FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.Calced099]; } }

        /// <summary>
        /// SafetyK099FreezingScRaf closes the tau3 region. The tau4 region below is built the same
        /// way against a third key.
        /// </summary>
        public double? SafetyK099FreezingScRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingScRaf][NormParam.SafetyK099]; } }
        #endregion
        
        #region Модуль деформации тау4 относительный

        /// <summary>
        /// The three Freezing regions differ only in their parameter key. A field bound to the
        /// wrong region therefore shows another modulus, and no error is raised.
        /// </summary>
        public double? NormativeFreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Normative]; } }

        public double? CountFreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Count]; } }

        public double? MaxFreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Max]; } }

        public double? MinFreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Min]; } }

        public double? AverageFreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Average]; } }

        /// <summary>
        /// Variation for FreezingSsRaf is read unscaled from its own key, like the variations of
        /// the other Freezing regions.
        /// </summary>
        public double? VariationFreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Variation]; } }

        public double? Calced085FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Calced085]; } }

        public double? SafetyK085FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.SafetyK085]; } }

        public double? Calced090FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Calced090]; } }

        public double? SafetyK090FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.SafetyK090]; } }

        public double? Calced095FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Calced095]; } }

        public double? SafetyK095FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.SafetyK095]; } }

        public double? Calced0975FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Calced0975]; } }

        public double? SafetyK0975FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.SafetyK0975]; } }

        public double? Calced098FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Calced098]; } }

        public double? SafetyK098FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.SafetyK098]; } }

        public double? Calced099FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.Calced099]; } }

        /// <summary>
        /// SafetyK099FreezingSsRaf is the last getter that reads the FreezingSsRaf entry.
        /// </summary>
        public double? SafetyK099FreezingSsRaf { get { return _ige?.Normatives[SoilProbeParams.FreezingSsRaf][NormParam.SafetyK099]; } }
        #endregion

        // ef
        #region Модуль сжатия мерзлого грунта Eef

        public double? NormativeCompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Normative]; } }

        /// <summary>
        /// CompressFrozenEf values are passed through without unit scaling, unlike the cohesion Kgs
        /// variants.
        /// </summary>
        public double? CountCompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Count]; } }

        /// <summary>
        /// The region title names this the compression modulus of frozen soil, Eef. Max is returned
        /// in whatever unit the entry stores.
        /// </summary>
        public double? MaxCompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Max]; } }

        public double? MinCompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Min]; } }

        public double? AverageCompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Average]; } }

        public double? VariationCompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Variation]; } }

        /// <summary>
        /// Calced085CompressFrozenEf is read directly and is not multiplied by
        /// SafetyK085CompressFrozenEf here. Each value is printed exactly as stored.
        /// </summary>
        public double? Calced085CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Calced085]; } }

        public double? SafetyK085CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.SafetyK085]; } }

        public double? Calced090CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Calced090]; } }

        public double? SafetyK090CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.SafetyK090]; } }

        public double? Calced095CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Calced095]; } }

        public double? SafetyK095CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.SafetyK095]; } }

        public double? Calced0975CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Calced0975]; } }

        public double? SafetyK0975CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.SafetyK0975]; } }

        public double? Calced098CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Calced098]; } }

        public double? SafetyK098CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.SafetyK098]; } }

        public double? Calced099CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.Calced099]; } }

        /// <summary>
        /// SafetyK099CompressFrozenEf ends the Eef region. Every getter in that region reads the
        /// CompressFrozenEf key.
        /// </summary>
        public double? SafetyK099CompressFrozenEf { get { return _ige?.Normatives[SoilProbeParams.CompressFrozenEf][NormParam.SafetyK099]; } }
        #endregion

        #region Давление, соотвествующее релаксации сжимающих напряжений до 0,02 МПа p_sig_pr
        
        /// <summary>
        /// The region title describes pressure at relaxation of compressive stress down to 0.02
        /// MPa. That threshold is applied wherever CompressPSigPr is computed, not in these
        /// members, which only read the stored statistics.
        /// </summary>
        public double? NormativeCompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Normative]; } }

        /// <summary>
        /// Like every Count getter in this file, this one returns double?. A report that shows the
        /// count as an integer has to format or convert it.
        /// </summary>
        public double? CountCompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Count]; } }

        public double? MaxCompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Max]; } }

        public double? MinCompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Min]; } }

        public double? AverageCompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Average]; } }

        /// <summary>
        /// Variation for CompressPSigPr is read from its own key and is not recomputed from Average
        /// or from the individual values.
        /// </summary>
        public double? VariationCompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Variation]; } }

        public double? Calced085CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Calced085]; } }

        public double? SafetyK085CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.SafetyK085]; } }

        public double? Calced090CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Calced090]; } }

        public double? SafetyK090CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.SafetyK090]; } }

        /// <summary>
        /// The 095 pair for CompressPSigPr follows the same level order as the other regions. The
        /// design value and its factor sit on adjacent getters.
        /// </summary>
        public double? Calced095CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Calced095]; } }

        public double? SafetyK095CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.SafetyK095]; } }

        public double? Calced0975CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Calced0975]; } }

        public double? SafetyK0975CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.SafetyK0975]; } }

        public double? Calced098CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Calced098]; } }

        public double? SafetyK098CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.SafetyK098]; } }

        public double? Calced099CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.Calced099]; } }

        /// <summary>
        /// SafetyK099CompressPSigPr closes the last region that carries all six confidence pairs.
        /// </summary>
        public double? SafetyK099CompressPSigPr { get { return _ige?.Normatives[SoilProbeParams.CompressPSigPr][NormParam.SafetyK099]; } }
        #endregion
        
        #region Коэффициент, характеризующий скорость нарастания консолидации Cnu

        /// <summary>
        /// The Cnu group exposes only Normative, Count, Max and Min. Average, Variation and the
        /// confidence-level values for ConsolSqrtTimeCnu are not reachable through this class. A
        /// report field bound to one of them will fail to resolve.
        /// </summary>
        public double? NormativeConsolSqrtTimeCnu { get { return _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Normative]; } }

        /// <summary>
        /// The region title describes this as the coefficient for the rate of consolidation growth,
        /// Cnu. Its getters read the ConsolSqrtTimeCnu key.
        /// </summary>
        public double? CountConsolSqrtTimeCnu { get { return _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Count]; } }

        public double? MaxConsolSqrtTimeCnu { get { return _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Max]; } }

        /// <summary>
        /// MinConsolSqrtTimeCnu is read without comparison to MaxConsolSqrtTimeCnu, so an entry
        /// with Min above Max is printed as stored.
        /// </summary>
        public double? MinConsolSqrtTimeCnu { get { return _ige?.Normatives[SoilProbeParams.ConsolSqrtTimeCnu][NormParam.Min]; } }
        #endregion
    }
}
