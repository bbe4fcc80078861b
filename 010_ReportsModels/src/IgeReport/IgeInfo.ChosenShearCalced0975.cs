/*
 * Yields a set of getter-only nullable values, each read from the normative tables of the _ige
 * object. Every property follows one pattern. It tests the valid-count members in the fixed order
 * Kp, Kv, Kzv, Np, Nv, Nzv and takes the first kind whose count is above zero. It then reads that
 * kind's SoilProbeParams row from Normatives and the NormParam column of that row. The ShiftT
 * properties read the t0975 column, while the ShiftC and ShiftFi properties read t098. Nothing is
 * cached, so each read reflects the counts and the _ige reference as they stand at that moment,
 * and no call order is required.
 */
using Common.Data;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        #region Доверительный интервал

        /// <summary>
        /// Priority example: with ValidCountKp = 0, ValidCountKv = 0 and ValidCountKzv = 4, the
        /// first two tests fail and the value comes from Normatives[KzvShiftT00751][t0975]. Later
        /// kinds are never consulted, even if their counts are also positive. When all six counts
        /// are zero or below, the result is null.
        /// </summary>
        public double? Calced0975ShiftT00751 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT00751][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT00751][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT00751][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT00751][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT00751][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00751][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// The ?. on _ige short-circuits the whole chain, both indexers included, so a null _ige
        /// gives null rather than an exception even when a count is positive. A count above zero
        /// therefore does not by itself guarantee a value.
        /// </summary>
        public double? Calced0975ShiftT011 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT011][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT011][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT011][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT011][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT011][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT011][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Only one kind's data reaches the result. If Kp and Np both have valid samples, the Kp
        /// entry is returned and the Np entry for T01251 is ignored, so the order of the tests
        /// decides which probe kind wins.
        /// </summary>
        public double? Calced0975ShiftT01251 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT01251][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT01251][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT01251][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT01251][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT01251][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT01251][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// The counts are compared with &gt; 0, so a negative count is treated exactly like zero
        /// and skips that kind. The branch is decided only by the counts, not by whether the chosen
        /// Normatives entry holds a value.
        /// </summary>
        public double? Calced0975ShiftT0151 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0151][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0151][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0151][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0151][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0151][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0151][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Each branch pairs a count with the key of the same kind, for example ValidCountNv with
        /// NvShiftT021. When editing a branch, the count and the key prefix must stay matched, or a
        /// kind could be chosen on another kind's samples.
        /// </summary>
        public double? Calced0975ShiftT021 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT021][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT021][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT021][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT021][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT021][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT021][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Being expression-bodied, the comparisons and the lookup run again on every read. A
        /// caller reading several of these properties in a row would get values from different
        /// kinds should the counts change between the reads.
        /// </summary>
        public double? Calced0975ShiftT031 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT031][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT031][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT031][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT031][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT031][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT031][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// The trailing (double?)null gives the last branch a nullable type, so the result is null,
        /// not 0, when no kind qualifies. Callers can therefore tell "no data" apart from a real
        /// zero.
        /// </summary>
        public double? Calced0975ShiftT051 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT051][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT051][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT051][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT051][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT051][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT051][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Starts the group whose keys end in 2. Kind selection is identical to the group ending in
        /// 1, so at any one moment all these properties draw from the same probe kind.
        /// </summary>
        public double? Calced0975ShiftT00252 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT00252][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT00252][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT00252][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT00252][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT00252][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00252][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Example: ValidCountKp = 0 and ValidCountKv = 2 select Normatives[KvShiftT0052][t0975].
        /// Whatever that lookup gives is returned, and the Kzv, Np, Nv and Nzv tables are not tried
        /// as a fallback.
        /// </summary>
        public double? Calced0975ShiftT0052 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0052][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0052][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0052][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0052][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0052][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0052][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Uses the same six-way selection with the T00752 keys. A seventh probe kind would have to
        /// be inserted into every property of this file at the same position in the order;
        /// otherwise the properties would disagree on which kind is in use.
        /// </summary>
        public double? Calced0975ShiftT00752 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT00752][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT00752][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT00752][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT00752][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT00752][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00752][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Reads T012 from the t0975 column, like every ShiftT property here. Only the ShiftC and
        /// ShiftFi properties at the end switch to the t098 column.
        /// </summary>
        public double? Calced0975ShiftT012 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT012][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT012][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT012][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT012][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT012][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT012][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// When every count is zero, no Normatives lookup is attempted at all. Each indexer sits
        /// inside a branch that runs only after its own count test passes.
        /// </summary>
        public double? Calced0975ShiftT01252 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT01252][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT01252][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT01252][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT01252][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT01252][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT01252][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// With ValidCountKp = 5 the Kp branch is taken at once and the remaining five counts are
        /// not evaluated. The conditional operator evaluates conditions only up to the first true
        /// one.
        /// </summary>
        public double? Calced0975ShiftT0152 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0152][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0152][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0152][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0152][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0152][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0152][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Returns the T022 entry for the chosen kind. As with its neighbours, a null result can
        /// come from no kind having a positive count or from _ige being null.
        /// </summary>
        public double? Calced0975ShiftT022 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT022][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT022][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT022][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT022][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT022][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT022][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// The six keys share the ShiftT032 suffix and differ only in the kind prefix. Renaming the
        /// suffix means changing all six keys in this property together.
        /// </summary>
        public double? Calced0975ShiftT032 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT032][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT032][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT032][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT032][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT032][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT032][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Closes the suffix-2 group with T052. The value is returned exactly as Normatives holds
        /// it, with no rounding or unit conversion here, so any formatting is left to the caller.
        /// </summary>
        public double? Calced0975ShiftT052 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT052][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT052][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT052][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT052][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT052][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT052][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Starts the group whose keys end in 3. It uses the t0975 column and the same Kp-first
        /// priority, so its values come from the same kind as the groups ending in 1 and 2.
        /// </summary>
        public double? Calced0975ShiftT00253 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT00253][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT00253][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT00253][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT00253][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT00253][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00253][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// This property adds no guard of its own around the lookup. If a count is positive but the
        /// kind's T0053 entry is absent, the outcome depends entirely on the Normatives indexer.
        /// </summary>
        public double? Calced0975ShiftT0053 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0053][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0053][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0053][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0053][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0053][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0053][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Worked case: counts Kp = 0, Kv = 0, Kzv = 0, Np = 0, Nv = 0 and Nzv = 1 fall through to
        /// the last test, which passes, so the value is Normatives[NzvShiftT00753][t0975]. With Nzv
        /// = 0 as well, the result is null.
        /// </summary>
        public double? Calced0975ShiftT00753 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT00753][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT00753][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT00753][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT00753][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT00753][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT00753][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// The N kinds are reached only when all three K counts are zero. An IGE with any valid K
        /// samples never shows N data in these properties.
        /// </summary>
        public double? Calced0975ShiftT013 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT013][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT013][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT013][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT013][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT013][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT013][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Reading T01253 has no side effects, so it can be read any number of times and in any
        /// order relative to the other properties.
        /// </summary>
        public double? Calced0975ShiftT01253 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT01253][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT01253][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT01253][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT01253][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT01253][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT01253][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// The test order here must stay identical to the other properties, so that values read
        /// together come from one probe kind.
        /// </summary>
        public double? Calced0975ShiftT0153 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT0153][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT0153][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT0153][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT0153][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT0153][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT0153][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// The row key is chosen by kind first, and the column key is fixed per property, so the
        /// two indexers are applied in that order.
        /// </summary>
        public double? Calced0975ShiftT023 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT023][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT023][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT023][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT023][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT023][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT023][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Returns the T033 entry from the t0975 column for the first kind with a positive valid
        /// count, or null when there is none or _ige is null.
        /// </summary>
        public double? Calced0975ShiftT033 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT033][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT033][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT033][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT033][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT033][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT033][NormParam.t0975] : (double?)null;
        
        /// <summary>
        /// Last of the ShiftT properties. From here on the selection logic is unchanged, but the
        /// column switches from t0975 to t098.
        /// </summary>
        public double? Calced0975ShiftT053 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftT053][NormParam.t0975] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftT053][NormParam.t0975] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftT053][NormParam.t0975] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftT053][NormParam.t0975] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftT053][NormParam.t0975] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftT053][NormParam.t0975] : (double?)null;

        /// <summary>
        /// Reads ShiftC1 from the t098 column instead of t0975. The kind priority is the same, so
        /// for a given state of the counts, C1 comes from the same kind as every ShiftT value
        /// above.
        /// </summary>
        public double? Calced098ShiftC1 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftC1][NormParam.t098] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftC1][NormParam.t098] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftC1][NormParam.t098] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftC1][NormParam.t098] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftC1][NormParam.t098] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftC1][NormParam.t098] : (double?)null;
        
        /// <summary>
        /// Example: ValidCountKp = 0 and ValidCountKv = 3 give Normatives[KvShiftC2][t098].
        /// Changing t098 to t0975 here would read a different column of the same row, not a
        /// different kind.
        /// </summary>
        public double? Calced098ShiftC2 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftC2][NormParam.t098] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftC2][NormParam.t098] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftC2][NormParam.t098] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftC2][NormParam.t098] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftC2][NormParam.t098] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftC2][NormParam.t098] : (double?)null;
        
        /// <summary>
        /// ShiftC3 uses t098 like C1 and C2. A new property of this kind must name its column
        /// explicitly, since nothing in the pattern derives the column from the key name.
        /// </summary>
        public double? Calced098ShiftC3 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftC3][NormParam.t098] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftC3][NormParam.t098] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftC3][NormParam.t098] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftC3][NormParam.t098] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftC3][NormParam.t098] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftC3][NormParam.t098] : (double?)null;
        
        /// <summary>
        /// ShiftFi1 also uses t098 with the same Kp, Kv, Kzv, Np, Nv, Nzv priority. It returns null
        /// when no count is positive or _ige is null.
        /// </summary>
        public double? Calced098ShiftFi1 =>
            ValidCountKp > 0 ? _ige?.Normatives[SoilProbeParams.KpShiftFi1][NormParam.t098] :
            ValidCountKv > 0 ? _ige?.Normatives[SoilProbeParams.KvShiftFi1][NormParam.t098] :
            ValidCountKzv > 0 ? _ige?.Normatives[SoilProbeParams.KzvShiftFi1][NormParam.t098] :
            ValidCountNp > 0 ? _ige?.Normatives[SoilProbeParams.NpShiftFi1][NormParam.t098] :
            ValidCountNv > 0 ? _ige?.Normatives[SoilProbeParams.NvShiftFi1][NormParam.t098] :
            ValidCountNzv > 0 ? _ige?.Normatives[SoilProbeParams.NzvShiftFi1][NormParam.t098] : (double?)null;
       
        #endregion
    }
}
