/*
 * Reports a fixed set of statistics for the _ige object as read-only nullable double properties,
 * in four groups that read different Normatives keys: C, Fi, An_C and An_Fi. Each property applies
 * the same precedence: it tests ValidCountKd, then ValidCountKn, then ValidCountNn, and uses the
 * parameter set of the first count above zero. It then reads one NormParam entry from the
 * two-level Normatives lookup of _ige for that set. Nothing is cached, so the counts and _ige are
 * read again on every access and the values follow the object's state at that moment.
 */
using JetBrains.Annotations;
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region C

        /// <summary>
        /// Worked case: ValidCountKd = 0, ValidCountKn = 4 and ValidCountNn = 7 fail the first test
        /// and pass the second, so the SafetyCoefficient085 entry under TriaxKn is returned. The
        /// larger Nn count is never looked at, because the first positive count wins and not the
        /// largest.
        /// </summary>
        public double? SafetyK085TriaxC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxKd][NormParam.SafetyCoefficient085]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxKn][NormParam.SafetyCoefficient085]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxNn][NormParam.SafetyCoefficient085]
                    : null;

        /// <summary>
        /// When all three counts are zero or negative, the innermost branch yields null before _ige
        /// is touched. An object with no valid counts therefore never indexes Normatives through
        /// this property, whatever Normatives holds.
        /// </summary>
        public double? SafetyK090TriaxC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxKd][NormParam.SafetyCoefficient090]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxKn][NormParam.SafetyCoefficient090]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxNn][NormParam.SafetyCoefficient090]
                    : null;

        /// <summary>
        /// If _ige is null, the null-conditional operator skips both indexers and the property
        /// yields null even when a count is positive. For example, ValidCountKd = 3 with a null
        /// _ige gives null, not an exception, so callers must treat null as "no value" in both
        /// cases.
        /// </summary>
        public double? SafetyK095TriaxC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxKd][NormParam.SafetyCoefficient095]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxKn][NormParam.SafetyCoefficient095]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxNn][NormParam.SafetyCoefficient095]
                    : null;

        /// <summary>
        /// In this group the Normatives keys are the plain TriaxKd, TriaxKn and TriaxNn, without
        /// the Fi or Effective part used by the other groups. Editing the key in one branch and not
        /// the other two would report different parameter sets depending on which count happens to
        /// be positive.
        /// </summary>
        public double? SafetyK0975TriaxC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxKd][NormParam.SafetyCoefficient0975]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxKn][NormParam.SafetyCoefficient0975]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxNn][NormParam.SafetyCoefficient0975]
                    : null;

        /// <summary>
        /// Across the SafetyK properties of this group, only the NormParam key changes while the
        /// precedence stays the same. Any change to the order of the count tests must be copied
        /// into every property, or report columns from one object could come from different sets.
        /// </summary>
        public double? SafetyK098TriaxC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxKd][NormParam.SafetyCoefficient098]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxKn][NormParam.SafetyCoefficient098]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxNn][NormParam.SafetyCoefficient098]
                    : null;

        /// <summary>
        /// The 099 suffix maps directly to SafetyCoefficient099, and the SafetyK names keep their
        /// leading zero in the key. The Calced properties below use keys without that zero except
        /// for 0975, so take care when copying a property to a new level.
        /// </summary>
        public double? SafetyK099TriaxC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxKd][NormParam.SafetyCoefficient099]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxKn][NormParam.SafetyCoefficient099]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxNn][NormParam.SafetyCoefficient099]
                    : null;

        #endregion

        #region Fi

        /// <summary>
        /// The Fi group uses the same Kd, Kn, Nn precedence but reads the TriaxFiKd, TriaxFiKn and
        /// TriaxFiNn sets. With the same count values, it picks the same level that the C group
        /// picked. Normative comes from the NormParam.Normative entry and is not computed here.
        /// </summary>
        public double? NormativeTriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.Normative]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.Normative]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.Normative]
                    : null;

        /// <summary>
        /// Max and Min are two separate lookups. They describe the same set only because both
        /// evaluate the same counts in the same order. If the counts change between the two reads,
        /// they can come from different levels.
        /// </summary>
        public double? MaxTriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.Max]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.Max]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.Max]
                    : null;

        /// <summary>
        /// Example: ValidCountKd = 2 reads NormParam.Min under TriaxFiKd. ValidCountKn and
        /// ValidCountNn are not even evaluated, because the conditional operator stops at the first
        /// true test.
        /// </summary>
        public double? MinTriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.Min]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.Min]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.Min]
                    : null;

        /// <summary>
        /// The count is returned as a nullable double like every other statistic here, so an
        /// integer consumer must convert it. It is read from the Normatives entry and not from the
        /// ValidCount value that chose the set.
        /// </summary>
        public double? CountTriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.Count]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.Count]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.Count]
                    : null;

        /// <summary>
        /// With ValidCountKd = 0, ValidCountKn = 0 and ValidCountNn = 5, both outer tests fail and
        /// the Average entry under TriaxFiNn is returned.
        /// </summary>
        public double? AverageTriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.Average]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.Average]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.Average]
                    : null;

        /// <summary>
        /// Variation is taken from the same set that Average uses for identical counts, so the two
        /// can be shown side by side as one level's figures.
        /// </summary>
        public double? VariationTriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.Variation]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.Variation]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.Variation]
                    : null;

        /// <summary>
        /// The 085 suffix maps to NormParam.CalcedNormative85, without the leading zero, while
        /// SafetyK085 below maps to SafetyCoefficient085, with it. The two enum spellings must not
        /// be swapped when editing.
        /// </summary>
        public double? Calced085TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.CalcedNormative85]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.CalcedNormative85]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.CalcedNormative85]
                    : null;

        /// <summary>
        /// CalcedNormative90 is read with the same three-way fallback. A null here can mean a null
        /// _ige, no positive count, or a null value stored for that key.
        /// </summary>
        public double? Calced090TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.CalcedNormative90]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.CalcedNormative90]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.CalcedNormative90]
                    : null;

        /// <summary>
        /// The 095 suffix maps to CalcedNormative95. Like the other Calced values, it is only
        /// looked up and never derived from Average or Variation in this class.
        /// </summary>
        public double? Calced095TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.CalcedNormative95]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.CalcedNormative95]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.CalcedNormative95]
                    : null;

        /// <summary>
        /// Unlike its neighbours, the 0975 suffix keeps its leading zero in the key:
        /// CalcedNormative0975.
        /// </summary>
        public double? Calced0975TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.CalcedNormative0975]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.CalcedNormative0975]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.CalcedNormative0975]
                    : null;

        /// <summary>
        /// The 098 suffix maps to CalcedNormative98. Only the selected level's entry is read, so a
        /// value stored under TriaxFiKn is ignored whenever ValidCountKd is positive.
        /// </summary>
        public double? Calced098TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.CalcedNormative98]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.CalcedNormative98]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.CalcedNormative98]
                    : null;

        /// <summary>
        /// The 099 suffix maps to CalcedNormative99, the last of the six Calced levels in this
        /// group. The same six levels repeat in both effective groups.
        /// </summary>
        public double? Calced099TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.CalcedNormative99]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.CalcedNormative99]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.CalcedNormative99]
                    : null;

        /// <summary>
        /// Each SafetyK property in the Fi group pairs with the Calced property of the same level
        /// above. Both read from the same selected set, so a report row stays on one count level.
        /// </summary>
        public double? SafetyK085TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.SafetyCoefficient085]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.SafetyCoefficient085]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.SafetyCoefficient085]
                    : null;

        /// <summary>
        /// SafetyCoefficient090 under the chosen TriaxFi key. With ValidCountKd = 0 and
        /// ValidCountKn = 1, the Kn set is used even when only one value counted.
        /// </summary>
        public double? SafetyK090TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.SafetyCoefficient090]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.SafetyCoefficient090]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.SafetyCoefficient090]
                    : null;

        /// <summary>
        /// SafetyCoefficient095 is read with no range check, so whatever the selected entry holds
        /// is passed straight to the report.
        /// </summary>
        public double? SafetyK095TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.SafetyCoefficient095]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.SafetyCoefficient095]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.SafetyCoefficient095]
                    : null;

        /// <summary>
        /// The 0975 key keeps its zero here as well: SafetyCoefficient0975.
        /// </summary>
        public double? SafetyK0975TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.SafetyCoefficient0975]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.SafetyCoefficient0975]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.SafetyCoefficient0975]
                    : null;

        /// <summary>
        /// SafetyCoefficient098 follows the same fallback. A negative count is treated like zero,
        /// because the tests compare with &gt; 0.
        /// </summary>
        public double? SafetyK098TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.SafetyCoefficient098]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.SafetyCoefficient098]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.SafetyCoefficient098]
                    : null;

        /// <summary>
        /// SafetyCoefficient099 closes the Fi group. The next group switches to the TriaxEffective
        /// keys but keeps the same gates.
        /// </summary>
        public double? SafetyK099TriaxFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxFiKd][NormParam.SafetyCoefficient099]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxFiKn][NormParam.SafetyCoefficient099]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxFiNn][NormParam.SafetyCoefficient099]
                    : null;

        #endregion

        #region An_C

        /// <summary>
        /// The An_C group reads the TriaxEffectiveKd, TriaxEffectiveKn and TriaxEffectiveNn sets.
        /// It is still gated by ValidCountKd, ValidCountKn and ValidCountNn, with no count of its
        /// own, so a positive Kd count selects the Kd effective set.
        /// </summary>
        public double? NormativeTriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.Normative]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.Normative]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.Normative]
                    : null;

        /// <summary>
        /// The maximum is taken from the selected TriaxEffective set. Example: counts 0, 3 and 0
        /// read NormParam.Max under TriaxEffectiveKn.
        /// </summary>
        public double? MaxTriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.Max]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.Max]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.Max]
                    : null;

        /// <summary>
        /// Minimum for the same set as MaxTriaxEffectC, provided the counts do not change between
        /// the two reads.
        /// </summary>
        public double? MinTriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.Min]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.Min]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.Min]
                    : null;

        /// <summary>
        /// The stored Count of the effective set is returned as a double and is independent of the
        /// ValidCount values that picked the set.
        /// </summary>
        public double? CountTriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.Count]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.Count]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.Count]
                    : null;

        /// <summary>
        /// Average of the selected effective set. When all counts are zero, this yields null even
        /// if Normatives holds an average.
        /// </summary>
        public double? AverageTriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.Average]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.Average]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.Average]
                    : null;

        /// <summary>
        /// Variation for the effective set, read with the same precedence as Average so the two
        /// match for any given counts.
        /// </summary>
        public double? VariationTriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.Variation]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.Variation]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.Variation]
                    : null;

        /// <summary>
        /// CalcedNormative85, without the leading zero, under the selected TriaxEffective key.
        /// </summary>
        public double? Calced085TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.CalcedNormative85]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.CalcedNormative85]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.CalcedNormative85]
                    : null;

        /// <summary>
        /// CalcedNormative90 follows the same fallback. Only one of the three keys is ever indexed
        /// per read.
        /// </summary>
        public double? Calced090TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.CalcedNormative90]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.CalcedNormative90]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.CalcedNormative90]
                    : null;

        /// <summary>
        /// CalcedNormative95 for the effective set. A null _ige short-circuits to null before
        /// either indexer runs.
        /// </summary>
        public double? Calced095TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.CalcedNormative95]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.CalcedNormative95]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.CalcedNormative95]
                    : null;

        /// <summary>
        /// CalcedNormative0975 keeps its leading zero, unlike the other Calced keys.
        /// </summary>
        public double? Calced0975TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.CalcedNormative0975]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.CalcedNormative0975]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.CalcedNormative0975]
                    : null;

        /// <summary>
        /// CalcedNormative98 under the selected TriaxEffective key. With counts 0, 0 and 2, the Nn
        /// set is read.
        /// </summary>
        public double? Calced098TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.CalcedNormative98]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.CalcedNormative98]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.CalcedNormative98]
                    : null;

        /// <summary>
        /// CalcedNormative99 for the effective set, the last Calced level of the An_C group.
        /// </summary>
        public double? Calced099TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.CalcedNormative99]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.CalcedNormative99]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.CalcedNormative99]
                    : null;

        /// <summary>
        /// SafetyCoefficient085 of the selected effective set, which pairs with
        /// Calced085TriaxEffectC for the same counts.
        /// </summary>
        public double? SafetyK085TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.SafetyCoefficient085]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.SafetyCoefficient085]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.SafetyCoefficient085]
                    : null;

        /// <summary>
        /// SafetyCoefficient090, gated by the same three counts as every other property in this
        /// group.
        /// </summary>
        public double? SafetyK090TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.SafetyCoefficient090]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.SafetyCoefficient090]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.SafetyCoefficient090]
                    : null;

        /// <summary>
        /// SafetyCoefficient095 is read straight from Normatives. Nothing here clamps or rounds it.
        /// </summary>
        public double? SafetyK095TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.SafetyCoefficient095]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.SafetyCoefficient095]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.SafetyCoefficient095]
                    : null;

        /// <summary>
        /// SafetyCoefficient0975 under the chosen TriaxEffective key.
        /// </summary>
        public double? SafetyK0975TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.SafetyCoefficient0975]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.SafetyCoefficient0975]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.SafetyCoefficient0975]
                    : null;

        /// <summary>
        /// SafetyCoefficient098 for the effective set. With ValidCountKd = 1, the Kd key is used
        /// even if the Kn count is larger.
        /// </summary>
        public double? SafetyK098TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.SafetyCoefficient098]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.SafetyCoefficient098]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.SafetyCoefficient098]
                    : null;

        /// <summary>
        /// SafetyCoefficient099 closes the An_C group.
        /// </summary>
        public double? SafetyK099TriaxEffectC => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKd][NormParam.SafetyCoefficient099]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveKn][NormParam.SafetyCoefficient099]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveNn][NormParam.SafetyCoefficient099]
                    : null;

        #endregion

        #region An_Fi

        /// <summary>
        /// The An_Fi group reads the TriaxEffectiveFiKd, TriaxEffectiveFiKn and TriaxEffectiveFiNn
        /// sets under the same count gates. For given counts, all four groups select the same
        /// level.
        /// </summary>
        public double? NormativeTriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.Normative]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.Normative]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.Normative]
                    : null;

        /// <summary>
        /// The maximum comes from the selected TriaxEffectiveFi set. Example: counts 5, 0 and 0
        /// read NormParam.Max under TriaxEffectiveFiKd.
        /// </summary>
        public double? MaxTriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.Max]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.Max]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.Max]
                    : null;

        /// <summary>
        /// The minimum is taken from the same level as MaxTriaxEffectFi when the counts are
        /// unchanged between reads.
        /// </summary>
        public double? MinTriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.Min]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.Min]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.Min]
                    : null;

        /// <summary>
        /// The stored Count for the effective Fi set, returned as a double.
        /// </summary>
        public double? CountTriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.Count]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.Count]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.Count]
                    : null;

        /// <summary>
        /// Average of the selected effective Fi set. It is null when _ige is null or no count is
        /// positive.
        /// </summary>
        public double? AverageTriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.Average]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.Average]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.Average]
                    : null;

        /// <summary>
        /// Variation under the same key that AverageTriaxEffectFi reads for identical counts.
        /// </summary>
        public double? VariationTriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.Variation]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.Variation]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.Variation]
                    : null;

        /// <summary>
        /// CalcedNormative85 under the chosen TriaxEffectiveFi key.
        /// </summary>
        public double? Calced085TriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.CalcedNormative85]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.CalcedNormative85]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.CalcedNormative85]
                    : null;

        /// <summary>
        /// CalcedNormative90, read with the Kd, Kn, Nn precedence shared by the whole file.
        /// </summary>
        public double? Calced090TriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.CalcedNormative90]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.CalcedNormative90]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.CalcedNormative90]
                    : null;

        /// <summary>
        /// CalcedNormative95 for the effective Fi set. A zero Kd count with a positive Kn count
        /// selects TriaxEffectiveFiKn.
        /// </summary>
        public double? Calced095TriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.CalcedNormative95]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.CalcedNormative95]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.CalcedNormative95]
                    : null;

        /// <summary>
        /// CalcedNormative0975 keeps its leading zero in the enum name.
        /// </summary>
        public double? Calced0975TriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.CalcedNormative0975]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.CalcedNormative0975]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.CalcedNormative0975]
                    : null;

        /// <summary>
        /// CalcedNormative98 under the selected TriaxEffectiveFi key.
        /// </summary>
        public double? Calced098TriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.CalcedNormative98]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.CalcedNormative98]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.CalcedNormative98]
                    : null;

        /// <summary>
        /// CalcedNormative99 is the last statistic of the file and follows the same three-way
        /// fallback ending in null.
        /// </summary>
        public double? Calced099TriaxEffectFi => ValidCountKd > 0
            ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKd][NormParam.CalcedNormative99]
            : ValidCountKn > 0
                ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiKn][NormParam.CalcedNormative99]
                : ValidCountNn > 0
                    ? _ige?.Normatives[SoilProbeParams.TriaxEffectiveFiNn][NormParam.CalcedNormative99]
                    : null;

        #endregion
    }
}
