/*
 * Exposes, as read-only nullable double properties of a report model, per-band statistics kept in
 * the Normatives table of the _ige field. Each getter does the same two-step lookup. A
 * SoilProbeParams band key selects an inner table, and then a NormParam key selects one value from
 * it. Nothing is cached or stored here, so every read repeats both lookups and reflects what _ige
 * holds at that moment. Within a band, the properties run through the normative, count, max, min,
 * average and variation values, then through Calc and SafetyK pairs per level. When _ige is null,
 * every property yields null instead of throwing.
 */
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// First group, keyed by SoilProbeParams.TO60to200. The ?. on _ige short-circuits the whole
        /// expression, so with no _ige both indexers are skipped and the result is null. Only the
        /// _ige reference is guarded. A null Normatives table, or an exception from either indexer,
        /// is not converted to null by this code.
        /// </summary>
        public double? NormativeDiameterFrom60To200 {
            // With _ige set, the read resolves to Normatives[TO60to200] first and then to that
            // inner table's StrengthNormativeDiameter entry. Swapping the two keys would index the
            // outer table with a NormParam value.
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthNormativeDiameter]; }
        }
        /// <summary>
        /// The count comes back as double?, like every value in this class, so a report field that
        /// needs an integer count has to convert it.
        /// </summary>
        public double? CountDiameterFrom60To200 {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthCountDiameter]; }
        }
        /// <summary>
        /// Max and Min read two independent keys. This code does not check that Max is at least
        /// Min, so any ordering between them comes from whatever filled the table.
        /// </summary>
        public double? MaxDiameterFrom60To200 {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthMaxDiameter]; }
        }
        public double? MinDiameterFrom60To200 {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthMinDiameter]; }
        }
        /// <summary>
        /// The average is read back, not computed from the count, max or min values above. Changing
        /// those entries does not change this one unless the table's producer recomputes it.
        /// </summary>
        public double? AverageDiameterFrom60To200 {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthAverageDiameter]; }
        }
        /// <summary>
        /// The property name says Variation, but the key is StrengthVarCoefDiameter. Match the key,
        /// not the property name, when searching for where this value is set.
        /// </summary>
        public double? VariationDiameterFrom60To200 {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthVarCoefDiameter]; }
        }
        /// <summary>
        /// From here the getters come in Calc/SafetyK pairs for the levels 085, 090, 095, 0975, 098
        /// and 099. Each pair reads two separate keys of the same band table, and neither value is
        /// derived from the other in this code.
        /// </summary>
        public double? Calced085DiameterFrom60To200 {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthCalc085Diameter]; }
        }
        /// <summary>
        /// Key names are not uniform. This property is SafetyK085, but its key is
        /// StrengthSafetyK85Diameter without the leading zero, while the Calc key above keeps it
        /// (StrengthCalc085Diameter). Copy key names exactly when adding or editing a level.
        /// </summary>
        public double? SafetyK085DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthSafetyK85Diameter]; }
        }
        public double? Calced090DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthCalc090Diameter]; }
        }
        /// <summary>
        /// As with 085, the SafetyK key for 090 drops the leading zero (StrengthSafetyK90Diameter)
        /// while the property name keeps it.
        /// </summary>
        public double? SafetyK090DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthSafetyK90Diameter]; }
        }
        public double? Calced095DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthCalc095Diameter]; }
        }
        public double? SafetyK095DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthSafetyK95Diameter]; }
        }
        /// <summary>
        /// The 0975 level keeps all digits in both keys, StrengthCalc0975Diameter and
        /// StrengthSafetyK0975Diameter. This differs from the SafetyK keys of the two-digit levels.
        /// </summary>
        public double? Calced0975DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthCalc0975Diameter]; }
        }
        /// <summary>
        /// Here the property name and the key both spell 0975 in full. A pattern-based edit that
        /// strips leading zeros from SafetyK keys would produce StrengthSafetyK975Diameter, which
        /// is not the name used.
        /// </summary>
        public double? SafetyK0975DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthSafetyK0975Diameter]; }
        }
        public double? Calced098DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthCalc098Diameter]; }
        }
        public double? SafetyK098DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthSafetyK98Diameter]; }
        }
        /// <summary>
        /// For the 099 level, for example, a null _ige gives null. Otherwise the value is
        /// Normatives[TO60to200][StrengthCalc099Diameter], and the SafetyK getter below reads
        /// StrengthSafetyK99Diameter from the same inner table.
        /// </summary>
        public double? Calced099DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthCalc099Diameter]; }
        }
        public double? SafetyK099DiameterFrom60To200
        {
            get { return _ige?.Normatives[SoilProbeParams.TO60to200][NormParam.StrengthSafetyK99Diameter]; }
        }


        /// <summary>
        /// Second group, with the same member layout and keys as the TO60to200 group but the outer
        /// key switched to SoilProbeParams.TO5to10. Every getter in a group must use that group's
        /// band key. A copied getter that keeps the previous band key still compiles and would
        /// quietly report the other band's figures.
        /// </summary>
        public double? NormativeDiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthNormativeDiameter]; }
        }
        public double? CountDiameterFrom5To10
        {
            // The count for TO5to10 is read from this band's inner table only. Counts of different
            // bands are separate entries and are never summed here.
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthCountDiameter]; }
        }
        public double? MaxDiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthMaxDiameter]; }
        }
        public double? MinDiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthMinDiameter]; }
        }
        public double? AverageDiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthAverageDiameter]; }
        }
        public double? VariationDiameterFrom5To10
        {
            // As in the first group, the variation value comes from the StrengthVarCoefDiameter
            // key of this band.
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthVarCoefDiameter]; }
        }
        public double? Calced085DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthCalc085Diameter]; }
        }
        /// <summary>
        /// Same key spelling rule as in the first group: the Calc key keeps 085 and the SafetyK key
        /// uses 85.
        /// </summary>
        public double? SafetyK085DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthSafetyK85Diameter]; }
        }
        public double? Calced090DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthCalc090Diameter]; }
        }
        public double? SafetyK090DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthSafetyK90Diameter]; }
        }
        public double? Calced095DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthCalc095Diameter]; }
        }
        public double? SafetyK095DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthSafetyK95Diameter]; }
        }
        public double? Calced0975DiameterFrom5To10
        {
            // For example, with _ige set, this getter returns
            // Normatives[TO5to10][StrengthCalc0975Diameter], and the getter below returns
            // StrengthSafetyK0975Diameter from the same inner table.
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthCalc0975Diameter]; }
        }
        public double? SafetyK0975DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthSafetyK0975Diameter]; }
        }
        public double? Calced098DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthCalc098Diameter]; }
        }
        public double? SafetyK098DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthSafetyK98Diameter]; }
        }
        public double? Calced099DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthCalc099Diameter]; }
        }
        /// <summary>
        /// Last pair of the TO5to10 group. Its SafetyK key for 099 is StrengthSafetyK99Diameter, so
        /// the two-digit spelling rule holds up to the end of the group.
        /// </summary>
        public double? SafetyK099DiameterFrom5To10
        {
            get { return _ige?.Normatives[SoilProbeParams.TO5to10][NormParam.StrengthSafetyK99Diameter]; }
        }


        /// <summary>
        /// Third group, keyed by SoilProbeParams.TO2to5 and built like the groups above. For
        /// example, MaxDiameterFrom2To5 yields null when _ige is null and otherwise returns
        /// Normatives[TO2to5][StrengthMaxDiameter].
        /// </summary>
        public double? NormativeDiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthNormativeDiameter]; }
        }
        public double? CountDiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthCountDiameter]; }
        }
        public double? MaxDiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthMaxDiameter]; }
        }
        public double? MinDiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthMinDiameter]; }
        }
        public double? AverageDiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthAverageDiameter]; }
        }
        public double? VariationDiameterFrom2To5
        {
            // The variation key is again StrengthVarCoefDiameter, this time read from the TO2to5
            // table.
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthVarCoefDiameter]; }
        }
        public double? Calced085DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthCalc085Diameter]; }
        }
        public double? SafetyK085DiameterFrom2To5
        {
            // SafetyK85, not SafetyK085, is the key for this band as well.
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthSafetyK85Diameter]; }
        }
        public double? Calced090DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthCalc090Diameter]; }
        }
        public double? SafetyK090DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthSafetyK90Diameter]; }
        }
        public double? Calced095DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthCalc095Diameter]; }
        }
        public double? SafetyK095DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthSafetyK95Diameter]; }
        }
        public double? Calced0975DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthCalc0975Diameter]; }
        }
        public double? SafetyK0975DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthSafetyK0975Diameter]; }
        }
        public double? Calced098DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthCalc098Diameter]; }
        }
        public double? SafetyK098DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthSafetyK98Diameter]; }
        }
        public double? Calced099DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthCalc099Diameter]; }
        }
        /// <summary>
        /// The TO2to5 group closes with the 099 SafetyK getter, read from the same inner table as
        /// the Calc099 getter just above it.
        /// </summary>
        public double? SafetyK099DiameterFrom2To5
        {
            get { return _ige?.Normatives[SoilProbeParams.TO2to5][NormParam.StrengthSafetyK99Diameter]; }
        }


        /// <summary>
        /// Fourth group, keyed by SoilProbeParams.TO1to2, with the same NormParam keys in the same
        /// order as the groups above. Keeping that order across groups makes a wrong band key stand
        /// out when groups are compared side by side.
        /// </summary>
        public double? NormativeDiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthNormativeDiameter]; }
        }
        public double? CountDiameterFrom1To2
        {
            // A null _ige gives a null count here, the same as every other getter. Callers cannot
            // tell a missing _ige apart from a null entry stored in the table.
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthCountDiameter]; }
        }
        public double? MaxDiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthMaxDiameter]; }
        }
        public double? MinDiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthMinDiameter]; }
        }
        public double? AverageDiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthAverageDiameter]; }
        }
        public double? VariationDiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthVarCoefDiameter]; }
        }
        public double? Calced085DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthCalc085Diameter]; }
        }
        public double? SafetyK085DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthSafetyK85Diameter]; }
        }
        /// <summary>
        /// The 090 pair reads StrengthCalc090Diameter and StrengthSafetyK90Diameter from the TO1to2
        /// table.
        /// </summary>
        public double? Calced090DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthCalc090Diameter]; }
        }
        public double? SafetyK090DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthSafetyK90Diameter]; }
        }
        public double? Calced095DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthCalc095Diameter]; }
        }
        public double? SafetyK095DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthSafetyK95Diameter]; }
        }
        public double? Calced0975DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthCalc0975Diameter]; }
        }
        public double? SafetyK0975DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthSafetyK0975Diameter]; }
        }
        public double? Calced098DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthCalc098Diameter]; }
        }
        public double? SafetyK098DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthSafetyK98Diameter]; }
        }
        public double? Calced099DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthCalc099Diameter]; }
        }
        /// <summary>
        /// Last getter of the TO1to2 group, using the two-digit SafetyK key
        /// StrengthSafetyK99Diameter.
        /// </summary>
        public double? SafetyK099DiameterFrom1To2
        {
            get { return _ige?.Normatives[SoilProbeParams.TO1to2][NormParam.StrengthSafetyK99Diameter]; }
        }


        /// <summary>
        /// Fifth group, keyed by SoilProbeParams.TO05to1. The member names use 05To1 while the key
        /// uses 05to1, so a search for the band key has to match the key's casing, not the property
        /// name's.
        /// </summary>
        public double? NormativeDiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthNormativeDiameter]; }
        }
        public double? CountDiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthCountDiameter]; }
        }
        public double? MaxDiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthMaxDiameter]; }
        }
        public double? MinDiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthMinDiameter]; }
        }
        public double? AverageDiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthAverageDiameter]; }
        }
        /// <summary>
        /// The variation value for this band also comes from the StrengthVarCoefDiameter key.
        /// </summary>
        public double? VariationDiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthVarCoefDiameter]; }
        }
        public double? Calced085DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthCalc085Diameter]; }
        }
        public double? SafetyK085DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthSafetyK85Diameter]; }
        }
        public double? Calced090DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthCalc090Diameter]; }
        }
        public double? SafetyK090DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthSafetyK90Diameter]; }
        }
        public double? Calced095DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthCalc095Diameter]; }
        }
        public double? SafetyK095DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthSafetyK95Diameter]; }
        }
        /// <summary>
        /// The 0975 pair of TO05to1 reads two keys that keep all four digits, unlike the SafetyK
        /// keys for 085 to 099.
        /// </summary>
        public double? Calced0975DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthCalc0975Diameter]; }
        }
        public double? SafetyK0975DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthSafetyK0975Diameter]; }
        }
        public double? Calced098DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthCalc098Diameter]; }
        }
        public double? SafetyK098DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthSafetyK98Diameter]; }
        }
        public double? Calced099DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthCalc099Diameter]; }
        }

        /// <summary>
        /// The blank line above is only layout. This getter follows the same pattern and reads
        /// StrengthSafetyK99Diameter from the TO05to1 table.
        /// </summary>
        public double? SafetyK099DiameterFrom05To1
        {
            get { return _ige?.Normatives[SoilProbeParams.TO05to1][NormParam.StrengthSafetyK99Diameter]; }
        }


        /// <summary>
        /// Sixth group, keyed by SoilProbeParams.TO025to05. For example, AverageDiameterFrom025To05
        /// with _ige set returns Normatives[TO025to05][StrengthAverageDiameter]. With _ige null it
        /// returns null without touching Normatives.
        /// </summary>
        public double? NormativeDiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthNormativeDiameter]; }
        }
        public double? CountDiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthCountDiameter]; }
        }
        public double? MaxDiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthMaxDiameter]; }
        }
        public double? MinDiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthMinDiameter]; }
        }
        public double? AverageDiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthAverageDiameter]; }
        }
        public double? VariationDiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthVarCoefDiameter]; }
        }
        public double? Calced085DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthCalc085Diameter]; }
        }
        /// <summary>
        /// As in every group that has the 085 level, the SafetyK key here is
        /// StrengthSafetyK85Diameter.
        /// </summary>
        public double? SafetyK085DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthSafetyK85Diameter]; }
        }
        public double? Calced090DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthCalc090Diameter]; }
        }
        public double? SafetyK090DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthSafetyK90Diameter]; }
        }
        public double? Calced095DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthCalc095Diameter]; }
        }
        public double? SafetyK095DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthSafetyK95Diameter]; }
        }
        public double? Calced0975DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthCalc0975Diameter]; }
        }
        public double? SafetyK0975DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthSafetyK0975Diameter]; }
        }
        public double? Calced098DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthCalc098Diameter]; }
        }
        public double? SafetyK098DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthSafetyK98Diameter]; }
        }
        public double? Calced099DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthCalc099Diameter]; }
        }
        /// <summary>
        /// Last getter of the TO025to05 group, reading the 099 SafetyK key from the same inner
        /// table as the rest of the group.
        /// </summary>
        public double? SafetyK099DiameterFrom025To05
        {
            get { return _ige?.Normatives[SoilProbeParams.TO025to05][NormParam.StrengthSafetyK99Diameter]; }
        }


        /// <summary>
        /// Seventh group, keyed by SoilProbeParams.TO01to025. Each getter again guards only _ige,
        /// so the inner table for TO01to025 is indexed directly once _ige is non-null.
        /// </summary>
        public double? NormativeDiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthNormativeDiameter]; }
        }
        public double? CountDiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthCountDiameter]; }
        }
        public double? MaxDiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthMaxDiameter]; }
        }
        public double? MinDiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthMinDiameter]; }
        }
        public double? AverageDiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthAverageDiameter]; }
        }
        /// <summary>
        /// The variation value of this band also comes from the StrengthVarCoefDiameter key.
        /// </summary>
        public double? VariationDiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthVarCoefDiameter]; }
        }
        public double? Calced085DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthCalc085Diameter]; }
        }
        public double? SafetyK085DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthSafetyK85Diameter]; }
        }
        public double? Calced090DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthCalc090Diameter]; }
        }
        public double? SafetyK090DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthSafetyK90Diameter]; }
        }
        public double? Calced095DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthCalc095Diameter]; }
        }
        public double? SafetyK095DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthSafetyK95Diameter]; }
        }
        /// <summary>
        /// The 0975 pair of TO01to025 uses the four-digit keys StrengthCalc0975Diameter and
        /// StrengthSafetyK0975Diameter.
        /// </summary>
        public double? Calced0975DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthCalc0975Diameter]; }
        }
        public double? SafetyK0975DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthSafetyK0975Diameter]; }
        }
        public double? Calced098DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthCalc098Diameter]; }
        }
        public double? SafetyK098DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthSafetyK98Diameter]; }
        }
        public double? Calced099DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthCalc099Diameter]; }
        }
        public double? SafetyK099DiameterFrom01To025
        {
            get { return _ige?.Normatives[SoilProbeParams.TO01to025][NormParam.StrengthSafetyK99Diameter]; }
        }


        /// <summary>
        /// Eighth group, keyed by SoilProbeParams.TO005to01, with the same key order as the earlier
        /// groups. Its getters read only the TO005to01 table and never fall back to a neighbouring
        /// band when a value is null.
        /// </summary>
        public double? NormativeDiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthNormativeDiameter]; }
        }
        public double? CountDiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthCountDiameter]; }
        }
        public double? MaxDiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthMaxDiameter]; }
        }
        public double? MinDiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthMinDiameter]; }
        }
        public double? AverageDiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthAverageDiameter]; }
        }
        public double? VariationDiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthVarCoefDiameter]; }
        }
        public double? Calced085DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthCalc085Diameter]; }
        }
        /// <summary>
        /// The SafetyK085 getter of this band reads the StrengthSafetyK85Diameter key, like every
        /// other band.
        /// </summary>
        public double? SafetyK085DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthSafetyK85Diameter]; }
        }
        public double? Calced090DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthCalc090Diameter]; }
        }
        public double? SafetyK090DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthSafetyK90Diameter]; }
        }
        public double? Calced095DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthCalc095Diameter]; }
        }
        public double? SafetyK095DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthSafetyK95Diameter]; }
        }
        public double? Calced0975DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthCalc0975Diameter]; }
        }
        public double? SafetyK0975DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthSafetyK0975Diameter]; }
        }
        public double? Calced098DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthCalc098Diameter]; }
        }
        public double? SafetyK098DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthSafetyK98Diameter]; }
        }
        public double? Calced099DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthCalc099Diameter]; }
        }
        /// <summary>
        /// Last getter of the TO005to01 group, reading StrengthSafetyK99Diameter from its inner
        /// table.
        /// </summary>
        public double? SafetyK099DiameterFrom005To01
        {
            get { return _ige?.Normatives[SoilProbeParams.TO005to01][NormParam.StrengthSafetyK99Diameter]; }
        }


        /// <summary>
        /// Ninth group, keyed by SoilProbeParams.TO001to005. Its getters end with the 0975 pair, so
        /// the file exposes no 098 or 099 value for this band.
        /// </summary>
        public double? NormativeDiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthNormativeDiameter]; }
        }
        public double? CountDiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthCountDiameter]; }
        }
        public double? MaxDiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthMaxDiameter]; }
        }
        public double? MinDiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthMinDiameter]; }
        }
        public double? AverageDiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthAverageDiameter]; }
        }
        /// <summary>
        /// The variation value for TO001to005 comes from the StrengthVarCoefDiameter key, as in
        /// every other group.
        /// </summary>
        public double? VariationDiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthVarCoefDiameter]; }
        }
        public double? Calced085DiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthCalc085Diameter]; }
        }
        public double? SafetyK085DiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthSafetyK85Diameter]; }
        }
        public double? Calced090DiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthCalc090Diameter]; }
        }
        public double? SafetyK090DiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthSafetyK90Diameter]; }
        }
        public double? Calced095DiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthCalc095Diameter]; }
        }
        public double? SafetyK095DiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthSafetyK95Diameter]; }
        }
        /// <summary>
        /// For example, with _ige set, this getter returns
        /// Normatives[TO001to005][StrengthCalc0975Diameter], and the getter below returns
        /// StrengthSafetyK0975Diameter from the same table. With _ige null, both return null.
        /// </summary>
        public double? Calced0975DiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthCalc0975Diameter]; }
        }
        /// <summary>
        /// Final getter of the file. It follows the same null-conditional two-key pattern, and its
        /// key keeps the full 0975 spelling.
        /// </summary>
        public double? SafetyK0975DiameterFrom001To005
        {
            get { return _ige?.Normatives[SoilProbeParams.TO001to005][NormParam.StrengthSafetyK0975Diameter]; }
        }
    }
}
