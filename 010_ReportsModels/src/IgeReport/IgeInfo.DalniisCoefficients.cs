/*
 * Exposes, as nullable properties, values held in the two-level Normatives lookup of the wrapped
 * _ige object. Each value is keyed first by a SoilProbeParams member and then by a NormParam
 * member. Every getter is the same expression with a different pair of keys, so callers read one
 * named property per value instead of indexing the lookup themselves. The null-conditional
 * operator on _ige short-circuits the whole chain, so each property yields null when _ige is null.
 * Nothing is cached: every read indexes the lookup again and reflects whatever _ige holds at that
 * moment.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Only _ige is guarded. When _ige is non-null, its Normatives must be non-null as well,
        /// because the ?. operator does not protect the indexers that follow it. What an absent key
        /// does is decided by the indexer types, not by this code.
        /// </summary>
        public double? SafetyK0975Wadm090 => _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.SafetyK0975];
        /// <summary>
        /// Each property performs its own pair of index operations. Reading many of these values in
        /// a loop repeats the lookups on every access; no value is kept between reads.
        /// </summary>
        public double? Calced098Wadm090 => _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Calced098];
        public double? SafetyK098Wadm090 => _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.SafetyK098];

        /// <summary>
        /// For Wadm090 the outer key stays fixed while the inner key walks through the suffixes.
        /// Calced099 and SafetyK099 are the last pair of this parameter.
        /// </summary>
        public double? Calced099Wadm090 => _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.Calced099];

        public double? SafetyK099Wadm090 => _ige?.Normatives[SoilProbeParams.Wadm090][NormParam.SafetyK099];

        /// <summary>
        /// The Mt block sets the layout reused for every parameter below. It runs Normative, Count,
        /// Max, Min, Average and Variation, then a Calced and SafetyK pair for each suffix 085,
        /// 090, 095, 0975, 098 and 099. A new block has to keep both keys of each getter in step
        /// with its property name.
        /// </summary>
        public double? NormativeMt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Normative];

        /// <summary>
        /// Count is exposed as double? like every other value here. A caller that needs an integer
        /// count must convert it itself, and null still means _ige was null.
        /// </summary>
        public double? CountMt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Count];

        /// <summary>
        /// Max and Min are forwarded from the lookup as stored. Nothing here compares them or
        /// checks that Min does not exceed Max.
        /// </summary>
        public double? MaxMt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Max];

        public double? MinMt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Min];

        /// <summary>
        /// Average and Variation are not computed from probe values in this class. The getter only
        /// returns what the lookup already holds under these keys.
        /// </summary>
        public double? AverageMt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Average];

        public double? VariationMt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Variation];

        /// <summary>
        /// Calced085 and SafetyK085 use the same SoilProbeParams key and differ only in the
        /// NormParam member, so each Calced getter and its SafetyK getter read neighbouring entries
        /// of one inner lookup.
        /// </summary>
        public double? Calced085Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Calced085];

        public double? SafetyK085Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.SafetyK085];

        public double? Calced090Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Calced090];

        public double? SafetyK090Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.SafetyK090];

        public double? Calced095Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Calced095];

        public double? SafetyK095Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.SafetyK095];

        /// <summary>
        /// The 0975 suffix has four digits where the others have three. The property name and the
        /// NormParam member always carry the same suffix, which is how a name maps to its key.
        /// </summary>
        public double? Calced0975Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Calced0975];

        public double? SafetyK0975Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.SafetyK0975];

        public double? Calced098Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Calced098];

        public double? SafetyK098Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.SafetyK098];

        public double? Calced099Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.Calced099];

        /// <summary>
        /// Traced example: with _ige null, SafetyK099Mt returns null without touching Normatives.
        /// With _ige set, it returns the entry at
        /// Normatives[SoilProbeParams.Mt][NormParam.SafetyK099].
        /// </summary>
        public double? SafetyK099Mt => _ige?.Normatives[SoilProbeParams.Mt][NormParam.SafetyK099];

        /// <summary>
        /// Kfi repeats the Mt layout with only the SoilProbeParams key changed. A copied block must
        /// have every outer key replaced, because a leftover Mt key still compiles and would return
        /// Mt values under a Kfi name.
        /// </summary>
        public double? NormativeKfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Normative];

        public double? CountKfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Count];

        public double? MaxKfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Max];

        public double? MinKfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Min];

        /// <summary>
        /// Renaming any of these public properties changes the names callers bind to. The lookup
        /// keys are unaffected by such a rename.
        /// </summary>
        public double? AverageKfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Average];

        public double? VariationKfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Variation];

        /// <summary>
        /// The inner key decides which statistic is returned. Swapping Calced085 for SafetyK085
        /// here would compile and silently exchange the two values.
        /// </summary>
        public double? Calced085Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Calced085];

        public double? SafetyK085Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.SafetyK085];

        public double? Calced090Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Calced090];

        public double? SafetyK090Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.SafetyK090];

        public double? Calced095Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Calced095];

        public double? SafetyK095Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.SafetyK095];

        public double? Calced0975Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Calced0975];

        public double? SafetyK0975Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.SafetyK0975];

        public double? Calced098Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Calced098];

        public double? SafetyK098Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.SafetyK098];

        public double? Calced099Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.Calced099];

        public double? SafetyK099Kfi => _ige?.Normatives[SoilProbeParams.Kfi][NormParam.SafetyK099];

        // Ke

        public double? NormativeKe => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Normative];

        public double? CountKe => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Count];

        public double? MaxKe => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Max];

        public double? MinKe => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Min];

        public double? AverageKe => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Average];

        /// <summary>
        /// Variation, like the other statistics, is read and never recomputed. Any rounding or
        /// formatting is left to the caller.
        /// </summary>
        public double? VariationKe => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Variation];

        public double? Calced085Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Calced085];

        public double? SafetyK085Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.SafetyK085];

        public double? Calced090Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Calced090];

        public double? SafetyK090Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.SafetyK090];

        public double? Calced095Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Calced095];

        public double? SafetyK095Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.SafetyK095];

        public double? Calced0975Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Calced0975];

        public double? SafetyK0975Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.SafetyK0975];

        public double? Calced098Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Calced098];

        /// <summary>
        /// Calced098Ke and SafetyK098Ke are independent reads. Obtaining one does not fetch or
        /// check the other.
        /// </summary>
        public double? SafetyK098Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.SafetyK098];

        public double? Calced099Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.Calced099];

        public double? SafetyK099Ke => _ige?.Normatives[SoilProbeParams.Ke][NormParam.SafetyK099];

        // Kl

        public double? NormativeKl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Normative];

        public double? CountKl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Count];

        public double? MaxKl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Max];

        public double? MinKl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Min];

        public double? AverageKl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Average];

        public double? VariationKl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Variation];

        /// <summary>
        /// Traced example: Calced085Kl with _ige set reads Normatives[SoilProbeParams.Kl], then
        /// that result's [NormParam.Calced085]. The outer indexing happens first, so a failure
        /// there comes before the inner key is used.
        /// </summary>
        public double? Calced085Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Calced085];

        public double? SafetyK085Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.SafetyK085];

        public double? Calced090Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Calced090];

        public double? SafetyK090Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.SafetyK090];

        public double? Calced095Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Calced095];

        public double? SafetyK095Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.SafetyK095];

        public double? Calced0975Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Calced0975];

        public double? SafetyK0975Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.SafetyK0975];

        public double? Calced098Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Calced098];

        public double? SafetyK098Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.SafetyK098];

        public double? Calced099Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.Calced099];

        public double? SafetyK099Kl => _ige?.Normatives[SoilProbeParams.Kl][NormParam.SafetyK099];

        // Kp

        public double? NormativeKp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Normative];

        public double? CountKp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Count];

        public double? MaxKp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Max];

        public double? MinKp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Min];

        public double? AverageKp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Average];

        /// <summary>
        /// Because the getter has no body beyond the lookup, VariationKp carries no validation of
        /// range or sign.
        /// </summary>
        public double? VariationKp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Variation];

        public double? Calced085Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Calced085];

        public double? SafetyK085Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.SafetyK085];

        public double? Calced090Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Calced090];

        public double? SafetyK090Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.SafetyK090];

        public double? Calced095Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Calced095];

        public double? SafetyK095Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.SafetyK095];

        public double? Calced0975Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Calced0975];

        public double? SafetyK0975Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.SafetyK0975];

        public double? Calced098Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Calced098];

        public double? SafetyK098Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.SafetyK098];

        public double? Calced099Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.Calced099];

        public double? SafetyK099Kp => _ige?.Normatives[SoilProbeParams.Kp][NormParam.SafetyK099];

        // K1

        public double? NormativeK1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Normative];

        public double? CountK1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Count];

        public double? MaxK1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Max];

        public double? MinK1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Min];

        public double? AverageK1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Average];

        public double? VariationK1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Variation];

        /// <summary>
        /// Calced085K1 pairs with SafetyK085K1 just below it. Every suffix in this block follows
        /// that Calced-then-SafetyK order.
        /// </summary>
        public double? Calced085K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Calced085];

        public double? SafetyK085K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.SafetyK085];

        public double? Calced090K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Calced090];

        public double? SafetyK090K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.SafetyK090];

        public double? Calced095K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Calced095];

        public double? SafetyK095K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.SafetyK095];

        public double? Calced0975K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Calced0975];

        public double? SafetyK0975K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.SafetyK0975];

        public double? Calced098K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Calced098];

        public double? SafetyK098K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.SafetyK098];

        public double? Calced099K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.Calced099];

        public double? SafetyK099K1 => _ige?.Normatives[SoilProbeParams.K1][NormParam.SafetyK099];

        // K2

        public double? NormativeK2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Normative];

        public double? CountK2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Count];

        public double? MaxK2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Max];

        public double? MinK2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Min];

        public double? AverageK2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Average];

        /// <summary>
        /// VariationK2 returns null when _ige is null. Otherwise it returns whatever the Variation
        /// entry under K2 holds.
        /// </summary>
        public double? VariationK2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Variation];

        public double? Calced085K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Calced085];

        public double? SafetyK085K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.SafetyK085];

        public double? Calced090K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Calced090];

        public double? SafetyK090K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.SafetyK090];

        public double? Calced095K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Calced095];

        public double? SafetyK095K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.SafetyK095];

        public double? Calced0975K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Calced0975];

        public double? SafetyK0975K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.SafetyK0975];

        public double? Calced098K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Calced098];

        public double? SafetyK098K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.SafetyK098];

        public double? Calced099K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.Calced099];

        public double? SafetyK099K2 => _ige?.Normatives[SoilProbeParams.K2][NormParam.SafetyK099];

        // Fin1

        public double? NormativeFin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Normative];

        public double? CountFin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Count];

        public double? MaxFin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Max];

        public double? MinFin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Min];

        public double? AverageFin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Average];

        public double? VariationFin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Variation];

        /// <summary>
        /// For Fin1 the 085 pair starts the Calced and SafetyK sequence, which then climbs through
        /// 090, 095, 0975 and 098 up to 099.
        /// </summary>
        public double? Calced085Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Calced085];

        public double? SafetyK085Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.SafetyK085];

        public double? Calced090Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Calced090];

        public double? SafetyK090Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.SafetyK090];

        public double? Calced095Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Calced095];

        public double? SafetyK095Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.SafetyK095];

        public double? Calced0975Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Calced0975];

        public double? SafetyK0975Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.SafetyK0975];

        public double? Calced098Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Calced098];

        public double? SafetyK098Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.SafetyK098];

        public double? Calced099Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.Calced099];

        public double? SafetyK099Fin1 => _ige?.Normatives[SoilProbeParams.Fin1][NormParam.SafetyK099];

        // Fin2

        public double? NormativeFin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Normative];

        public double? CountFin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Count];

        public double? MaxFin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Max];

        public double? MinFin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Min];

        public double? AverageFin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Average];

        /// <summary>
        /// Traced example: VariationFin2 with _ige set reads
        /// Normatives[SoilProbeParams.Fin2][NormParam.Variation]. With _ige null, it yields null.
        /// </summary>
        public double? VariationFin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Variation];

        public double? Calced085Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Calced085];

        public double? SafetyK085Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.SafetyK085];

        public double? Calced090Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Calced090];

        public double? SafetyK090Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.SafetyK090];

        public double? Calced095Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Calced095];

        public double? SafetyK095Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.SafetyK095];

        public double? Calced0975Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Calced0975];

        public double? SafetyK0975Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.SafetyK0975];

        public double? Calced098Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Calced098];

        /// <summary>
        /// SafetyK098Fin2 reads the same outer entry as Calced098Fin2 above it. Only the inner
        /// NormParam member differs.
        /// </summary>
        public double? SafetyK098Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.SafetyK098];

        public double? Calced099Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.Calced099];

        public double? SafetyK099Fin2 => _ige?.Normatives[SoilProbeParams.Fin2][NormParam.SafetyK099];

        // Cn1

        public double? NormativeCn1 => _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Normative];

        public double? CountCn1 => _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Count];

        public double? MaxCn1 => _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Max];

        public double? MinCn1 => _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Min];

        /// <summary>
        /// AverageCn1 forwards the stored average unchanged. As elsewhere, nothing in this class
        /// derives it from individual values.
        /// </summary>
        public double? AverageCn1 => _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Average];

        public double? VariationCn1 => _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Variation];

        /// <summary>
        /// Traced example: with _ige set, Calced085Cn1 returns
        /// Normatives[SoilProbeParams.Cn1][NormParam.Calced085]. With _ige null, the chain stops at
        /// ?. and the result is null.
        /// </summary>
        public double? Calced085Cn1 => _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Calced085];
    }
}
