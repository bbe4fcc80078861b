/*
 * Turns one bound soil layer's statistics into flat nullable double properties that a report can
 * bind column by column. Each getter reads `_ige.Normatives` with two keys: a `SoilProbeParams`
 * entry, then a `NormParam` statistic. A null `_ige` gives null. C values also get a kilopascal
 * copy, made by multiplying with `Measure.MPAToKPA`. The properties keep no state beyond the
 * shared `_ige` field and cache nothing, so they can be read in any order and any number of times.
 * The Nv sets carry a calculated value and a safety factor per confidence level. The Nzv sets
 * carry normative values and, for Nzv1, counts.
 */
using Sybedor.Iges;
using Common.Data;
using JetBrains.Annotations;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Naming rule for this class: the prefix picks the NormParam entry, with Calced for the
        /// calculated value and SafetyK for its safety factor, and the digits give the confidence
        /// level (085 through 099). The rest of the name picks the SoilProbeParams entry. A
        /// property must keep its name and its key pair in agreement, because the report binds
        /// columns by name.
        /// </summary>
        public double? SafetyK085ShiftTanFiNv2
        {
            get
            {
                // Every property here is a read-only view over _ige.Normatives, indexed first by
                // soil parameter and then by statistic. The null-conditional returns null for the
                // whole chain when no layer is bound, so the report shows an empty cell. Only the
                // _ige reference is guarded; the two indexer lookups are not.
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.SafetyK085];
            }
        }
        /// <summary>
        /// Reads the ShiftCNv3 entry at the Calced085 statistic. Calced085ShiftCNv3Kpa repeats this
        /// exact lookup, so any change to this key pair has to be made in both properties.
        /// </summary>
        public double? Calced085ShiftCNv3
        {
            // When `_ige` is bound, the value is passed through as read, with no rounding or unit
            // change; only the Kpa properties rescale.
            get { return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced085];
            }
        }
        /// <summary>
        /// Report-facing copy of Calced085ShiftCNv3 multiplied by 1000 for the kilopascal column.
        /// For example, a stored 0.025 is shown as 25.
        /// </summary>
        public double? Calced085ShiftCNv3Kpa
        {
             get
            {
                // Must read the same SoilProbeParams and NormParam pair as Calced085ShiftCNv3, so
                // that the two columns always describe one value in two scales.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced085];
                // Lifted nullable multiplication: when _ige is null, value is null and the result
                // stays null rather than becoming 0. Keep it this way so empty report cells are
                // not printed as zero.
                return value * Measure.MPAToKPA;
            }

        }
       /// <summary>
       /// The safety factor for C is read unscaled. No SafetyK property has a kilopascal form; only
       /// Calced and Normative C values get a Kpa twin.
       /// </summary>
       public double? SafetyK085ShiftCNv3
        {
            get {return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.SafetyK085];
            }
        }
        /// <summary>
        /// Fi and TanFi are read from two separate SoilProbeParams entries. Nothing here derives
        /// one from the other, so each column shows exactly what its own entry holds.
        /// </summary>
        public double? Calced085ShiftFiNv3
        {
            get
            {
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.Calced085];
            }
        }
        /// <summary>
        /// Pairs with Calced085ShiftFiNv3: it uses the same parameter key, with SafetyK085 in place
        /// of Calced085 as the statistic key.
        /// </summary>
        public double? SafetyK085ShiftFiNv3
        {
             get {
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.SafetyK085];
                    }
        }
        /// <summary>
        /// TanFi values get no kilopascal copy; C is the only parameter multiplied by
        /// `Measure.MPAToKPA` in this class.
        /// </summary>
        public double? Calced085ShiftTanFiNv3
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.Calced085];
            }
        }
        /// <summary>
        /// Ends the Nv3 group at the 085 level. The next block starts again at Nv1, under the
        /// Calced090 and SafetyK090 keys.
        /// </summary>
        public double? SafetyK085ShiftTanFiNv3
        {
            get
            {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.SafetyK085];
            }
        }
        /// <summary>
        /// Each confidence level from here on repeats the same block: C, Fi and TanFi for Nv1 to
        /// Nv3, each as a calculated value and a safety factor, plus a kilopascal copy of every C
        /// value.
        /// </summary>
        public double? Calced090ShiftCNv1{
            // Opens the 090 block. Every property in it has to use Calced090 or SafetyK090. A
            // property copied from another block that keeps the old level key would put that
            // level's value under this column name.
            get
            {
                return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced090];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced090ShiftCNv1, scaled by 1000 (0.012 becomes 12). It yields null
        /// whenever the unscaled property yields null.
        /// </summary>
        public double? Calced090ShiftCNv1Kpa
        {
             get
             {
                // Uses the same two keys as Calced090ShiftCNv1, so the scaled and unscaled columns
                // agree as long as both keep this pair.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced090];
                // Example: a read value of 0.5 gives 500. A null value gives null, never 0,
                // because multiplying a null double? yields null.
                return value * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Reads ShiftCNv1 with SafetyK090, and unlike the Calced C value above it, this value is
        /// not scaled.
        /// </summary>
        public double? SafetyK090ShiftCNv1
        {
             get {
                return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.SafetyK090];
            }
        }
        /// <summary>
        /// In each Fi property, the Nv digit in the name must match the ShiftFiNv key it reads,
        /// here ShiftFiNv1.
        /// </summary>
        public double? Calced090ShiftFiNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.Calced090];
            }
        }
        /// <summary>
        /// Safety factor twin of Calced090ShiftFiNv1: same parameter key, statistic SafetyK090.
        /// </summary>
        public double? SafetyK090ShiftFiNv1 { 
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.SafetyK090];
               }
        }
        /// <summary>
        /// Reads the tangent entry ShiftTanFiNv1 at Calced090 directly; it does not compute a
        /// tangent from Calced090ShiftFiNv1.
        /// </summary>
        public double? Calced090ShiftTanFiNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.Calced090];
            }
        }
        public double? SafetyK090ShiftTanFiNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.SafetyK090];
            }
        }
        /// <summary>
        /// Starts the Nv2 group at the 090 level, with the same three parameters as Nv1 keyed by
        /// ShiftCNv2, ShiftFiNv2 and ShiftTanFiNv2.
        /// </summary>
        public double? Calced090ShiftCNv2
        {
            get{
               return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced090];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced090ShiftCNv2, scaled by 1000. It must stay keyed to ShiftCNv2
        /// and Calced090, the same as its unscaled twin.
        /// </summary>
        public double? Calced090ShiftCNv2Kpa
        {
             get{
                // Does its own lookup instead of calling Calced090ShiftCNv2, so it reads
                // Normatives once and does not depend on the other getter.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced090];
                return value * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Unscaled safety factor for ShiftCNv2 at the 090 level; it has no Kpa counterpart.
        /// </summary>
        public double? SafetyK090ShiftCNv2{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.SafetyK090];
            }
        }
        public double? Calced090ShiftFiNv2{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.Calced090];
            }
        }
        /// <summary>
        /// Both keys must read Nv2 and 090 together. Mixing the parameter of one group with the
        /// level of another would still compile but show the wrong value.
        /// </summary>
        public double? SafetyK090ShiftFiNv2 { 
            get { return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.SafetyK090];
               }
        }
        public double? Calced090ShiftTanFiNv2
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.Calced090];
            }
        }
        /// <summary>
        /// Ends the Nv2 group at 090 with the TanFi safety factor, read from ShiftTanFiNv2 at
        /// SafetyK090.
        /// </summary>
        public double? SafetyK090ShiftTanFiNv2{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.SafetyK090];
            }
        }
        /// <summary>
        /// Starts the Nv3 group at 090. Its C value has the Kpa copy that follows, which reads the
        /// same key pair.
        /// </summary>
        public double? Calced090ShiftCNv3
        {
            get{

                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced090];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced090ShiftCNv3, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced090ShiftCNv3Kpa
        {
             get{
                // Same key pair as Calced090ShiftCNv3. With `_ige` null the whole chain stops
                // before either indexer runs.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced090];
                return value * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Safety factor for ShiftCNv3 at 090, returned exactly as read.
        /// </summary>
        public double? SafetyK090ShiftCNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.SafetyK090];
            }
        }
        public double? Calced090ShiftFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.Calced090];
            }
        }
        public double? SafetyK090ShiftFiNv3 { 
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.SafetyK090];
               }
        }
        /// <summary>
        /// Reads ShiftTanFiNv3 at Calced090, independent of the Fi entry read by
        /// Calced090ShiftFiNv3.
        /// </summary>
        public double? Calced090ShiftTanFiNv3
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.Calced090];
            }
        }
        /// <summary>
        /// Last property of the 090 block; the 095 block below repeats the same nine-plus-Kpa
        /// layout with the 095 keys.
        /// </summary>
        public double? SafetyK090ShiftTanFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.SafetyK090];
            }
        }
        /// <summary>
        /// Opens the 095 block with ShiftCNv1 at Calced095. Each property in this block must use a
        /// 095 statistic key.
        /// </summary>
        public double? Calced095ShiftCNv1{
            get{
               return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced095];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced095ShiftCNv1, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced095ShiftCNv1Kpa
        {
             get{
                // Repeats the Calced095ShiftCNv1 lookup and scales it. A null from the
                // null-conditional stays null through the multiplication.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced095];
                return value * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Unscaled safety factor for ShiftCNv1 at 095; only Calced and Normative C values are
        /// converted to kilopascals.
        /// </summary>
        public double? SafetyK095ShiftCNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.SafetyK095];
            }
        }
        public double? Calced095ShiftFiNv1{
            get{ 
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.Calced095];
            }
        }
        /// <summary>
        /// Safety factor twin of Calced095ShiftFiNv1, reading ShiftFiNv1 at SafetyK095.
        /// </summary>
        public double? SafetyK095ShiftFiNv1 { 
            get{ return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.SafetyK095];
               }
        }
        public double? Calced095ShiftTanFiNv1{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.Calced095];
            }
        }
        /// <summary>
        /// TanFi safety factor for Nv1 at 095. Its value comes from the ShiftTanFiNv1 entry, not
        /// from the Fi safety factor.
        /// </summary>
        public double? SafetyK095ShiftTanFiNv1 { 
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.SafetyK095];
            }
        }
        /// <summary>
        /// Nv2 group at 095, with the C value first; its Kpa copy follows and must keep the
        /// ShiftCNv2 and Calced095 keys.
        /// </summary>
        public double? Calced095ShiftCNv2
        {
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced095];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced095ShiftCNv2, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced095ShiftCNv2Kpa
        {
             get{
                // Example of the chain: with `_ige` bound and a read value of 0.04, the result is
                // 40; with `_ige` null it is null.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced095];
                return value * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Safety factor for ShiftCNv2 at 095, not scaled.
        /// </summary>
        public double? SafetyK095ShiftCNv2{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.SafetyK095];
             }
        }
        public double? Calced095ShiftFiNv2{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.Calced095];
            }
        }
        public double? SafetyK095ShiftFiNv2 { 
            get { return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.SafetyK095];
               }
        }
        /// <summary>
        /// Reads ShiftTanFiNv2 at Calced095 as its own entry; it is not derived from
        /// Calced095ShiftFiNv2.
        /// </summary>
        public double? Calced095ShiftTanFiNv2
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.Calced095];
            }
        }
        public double? SafetyK095ShiftTanFiNv2{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.SafetyK095];
            }
        }
        /// <summary>
        /// Nv3 group at 095. The C value and its Kpa copy below read the same ShiftCNv3 and
        /// Calced095 pair.
        /// </summary>
        public double? Calced095ShiftCNv3
        {
            get{

                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced095];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced095ShiftCNv3, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced095ShiftCNv3Kpa
        {
             get{
                // Scales the same entry Calced095ShiftCNv3 returns, so both columns describe one
                // value.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced095];
                return value * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Unscaled safety factor for ShiftCNv3 at 095.
        /// </summary>
        public double? SafetyK095ShiftCNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.SafetyK095];
            }
        }
        public double? Calced095ShiftFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.Calced095];
            }
        }
        public double? SafetyK095ShiftFiNv3 { 
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.SafetyK095];
               }
        }
        public double? Calced095ShiftTanFiNv3
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.Calced095];
            }
        }
        /// <summary>
        /// Closes the 095 block with the TanFi safety factor for Nv3.
        /// </summary>
        public double? SafetyK095ShiftTanFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.SafetyK095];
            }
        }
        /// <summary>
        /// Opens the 0975 block. Properties here pair the 0975 digits in their names with
        /// Calced0975 or SafetyK0975 keys.
        /// </summary>
        public double? Calced0975ShiftCNv1{
            get{
               return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced0975];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced0975ShiftCNv1, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced0975ShiftCNv1Kpa
        {
             get{
                // Reads ShiftCNv1 at Calced0975, the same pair as Calced0975ShiftCNv1, and scales
                // it. Null passes through as null.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced0975];
                return value * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Safety factor for ShiftCNv1 at 0975, returned unscaled.
        /// </summary>
        public double? SafetyK0975ShiftCNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.SafetyK0975];
            }
        }
        public double? Calced0975ShiftFiNv1{
            get{ 
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.Calced0975];
            }
        }
        public double? SafetyK0975ShiftFiNv1 { 
            get{ return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.SafetyK0975];
               }
        }
        /// <summary>
        /// TanFi for Nv1 at 0975, read from the ShiftTanFiNv1 entry rather than computed from the
        /// Fi column.
        /// </summary>
        public double? Calced0975ShiftTanFiNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.Calced0975];
            }
        }
        public double? SafetyK0975ShiftTanFiNv1 { 
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.SafetyK0975];
            }
        }
        /// <summary>
        /// Nv2 group at 0975. Its C value has a Kpa twin below that must keep the same keys.
        /// </summary>
        public double? Calced0975ShiftCNv2
        {
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced0975];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced0975ShiftCNv2, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced0975ShiftCNv2Kpa
        {
             get{
                // Same ShiftCNv2 and Calced0975 lookup, multiplied by `Measure.MPAToKPA` as a
                // nullable product.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced0975];
                return value * Measure.MPAToKPA;
            }
        }
        public double? SafetyK0975ShiftCNv2{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.SafetyK0975];
             }
        }
        public double? Calced0975ShiftFiNv2{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.Calced0975];
            }
        }
        /// <summary>
        /// Safety factor for ShiftFiNv2 at 0975. A name and key pair that disagree would still
        /// compile, so the match is kept by hand.
        /// </summary>
        public double? SafetyK0975ShiftFiNv2 { 
            get { return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.SafetyK0975];
               }
        }
        public double? Calced0975ShiftTanFiNv2
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.Calced0975];
            }
        }
        public double? SafetyK0975ShiftTanFiNv2{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.SafetyK0975];
            }
        }
        /// <summary>
        /// Nv3 group at 0975, starting with the C value whose Kpa copy follows.
        /// </summary>
        public double? Calced0975ShiftCNv3
        {
            get{

                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced0975];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced0975ShiftCNv3, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced0975ShiftCNv3Kpa
        {
             get{
                // Repeats the Calced0975ShiftCNv3 lookup so the kilopascal column reads the same
                // stored value.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced0975];
                return value * Measure.MPAToKPA;
            }
        }
        public double? SafetyK0975ShiftCNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.SafetyK0975];
            }
        }
        public double? Calced0975ShiftFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.Calced0975];
            }
        }
        public double? SafetyK0975ShiftFiNv3 { 
             get { return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.SafetyK0975];
               }
        }
        public double? Calced0975ShiftTanFiNv3
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.Calced0975];
            }
        }
        /// <summary>
        /// Ends the 0975 block with the TanFi safety factor for Nv3.
        /// </summary>
        public double? SafetyK0975ShiftTanFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.SafetyK0975];
            }
        }
        /// <summary>
        /// Opens the 098 block with ShiftCNv1 at Calced098. Every key in this block uses a 098
        /// statistic.
        /// </summary>
        public double? Calced098ShiftCNv1{
            get{
               return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced098];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced098ShiftCNv1, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced098ShiftCNv1Kpa
        {
             get{
                // Same pair as Calced098ShiftCNv1, scaled. A read value of 0.02 gives 20, and null
                // stays null.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced098];
                return value * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Unscaled safety factor for ShiftCNv1 at 098.
        /// </summary>
        public double? SafetyK098ShiftCNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.SafetyK098];
            }
        }
        public double? Calced098ShiftFiNv1{
            get{ 
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.Calced098];
            }
        }
        public double? SafetyK098ShiftFiNv1 { 
            get{ return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.SafetyK098];
               }
        }
        /// <summary>
        /// TanFi for Nv1 at 098, read from its own entry ShiftTanFiNv1.
        /// </summary>
        public double? Calced098ShiftTanFiNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.Calced098];
            }
        }
        public double? SafetyK098ShiftTanFiNv1 { 
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.SafetyK098];
            }
        }
        /// <summary>
        /// Nv2 group at 098; the Kpa property below repeats this key pair.
        /// </summary>
        public double? Calced098ShiftCNv2
        {
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced098];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced098ShiftCNv2, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced098ShiftCNv2Kpa
        {
             get{
                // Scales the ShiftCNv2 value at Calced098. The `_ige` null check is the only guard
                // in the chain.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced098];
                return value * Measure.MPAToKPA;
            }
        }
        public double? SafetyK098ShiftCNv2{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.SafetyK098];
             }
        }
        public double? Calced098ShiftFiNv2{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.Calced098];
            }
        }
        /// <summary>
        /// Safety factor for ShiftFiNv2 at 098, read as is.
        /// </summary>
        public double? SafetyK098ShiftFiNv2 { 
            get { return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.SafetyK098];
               }
        }
        public double? Calced098ShiftTanFiNv2
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.Calced098];
            }
        }
        public double? SafetyK098ShiftTanFiNv2{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.SafetyK098];
            }
        }
        /// <summary>
        /// Nv3 group at 098, C value first, followed by its kilopascal copy.
        /// </summary>
        public double? Calced098ShiftCNv3
        {
            get{

                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced098];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced098ShiftCNv3, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced098ShiftCNv3Kpa
        {
             get{
                // Same ShiftCNv3 and Calced098 pair as the unscaled property, multiplied as a
                // nullable value.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced098];
                return value * Measure.MPAToKPA;
            }
        }
        public double? SafetyK098ShiftCNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.SafetyK098];
            }
        }
        public double? Calced098ShiftFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.Calced098];
            }
        }
        public double? SafetyK098ShiftFiNv3 { 
             get { return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.SafetyK098];
               }
        }
        public double? Calced098ShiftTanFiNv3
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.Calced098];
            }
        }
        /// <summary>
        /// Closes the 098 block with the TanFi safety factor for Nv3.
        /// </summary>
        public double? SafetyK098ShiftTanFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.SafetyK098];
            }
        }
        /// <summary>
        /// Opens the 099 block, the last confidence level in this class. All keys here use
        /// Calced099 or SafetyK099.
        /// </summary>
        public double? Calced099ShiftCNv1{
            get{
               return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced099];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced099ShiftCNv1, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced099ShiftCNv1Kpa
        {
             get{
                // Scales the ShiftCNv1 value at Calced099, keyed the same as Calced099ShiftCNv1.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.Calced099];
                return value * Measure.MPAToKPA;
            }
        }
        /// <summary>
        /// Unscaled safety factor for ShiftCNv1 at 099.
        /// </summary>
        public double? SafetyK099ShiftCNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv1][NormParam.SafetyK099];
            }
        }
        public double? Calced099ShiftFiNv1{
            get{ 
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.Calced099];
            }
        }
        public double? SafetyK099ShiftFiNv1 { 
            get{ return _ige?.Normatives[SoilProbeParams.ShiftFiNv1][NormParam.SafetyK099];
               }
        }
        /// <summary>
        /// TanFi for Nv1 at 099, taken straight from ShiftTanFiNv1 and not computed from the Fi
        /// value.
        /// </summary>
        public double? Calced099ShiftTanFiNv1{
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.Calced099];
            }
        }
        public double? SafetyK099ShiftTanFiNv1 { 
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv1][NormParam.SafetyK099];
            }
        }
        /// <summary>
        /// Nv2 group at 099; its Kpa twin follows with the same key pair.
        /// </summary>
        public double? Calced099ShiftCNv2
        {
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced099];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced099ShiftCNv2, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced099ShiftCNv2Kpa
        {
             get{
                // Reads ShiftCNv2 at Calced099 and scales it. Null in gives null out.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.Calced099];
                return value * Measure.MPAToKPA;
            }
        }
        public double? SafetyK099ShiftCNv2{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv2][NormParam.SafetyK099];
            }
        }
        public double? Calced099ShiftFiNv2{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.Calced099];
            }
        }
        /// <summary>
        /// Safety factor for ShiftFiNv2 at 099, with no scaling.
        /// </summary>
        public double? SafetyK099ShiftFiNv2 { 
            get{ return _ige?.Normatives[SoilProbeParams.ShiftFiNv2][NormParam.SafetyK099];
               }
        }
        public double? Calced099ShiftTanFiNv2
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.Calced099];
            }
        }
        public double? SafetyK099ShiftTanFiNv2{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv2][NormParam.SafetyK099];
            }
        }
        /// <summary>
        /// Nv3 group at 099, the last Nv group in this class.
        /// </summary>
        public double? Calced099ShiftCNv3
        {
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced099];
            }
        }
        /// <summary>
        /// Kilopascal form of Calced099ShiftCNv3, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? Calced099ShiftCNv3Kpa
        {
             get{
                // Kilopascal copy of Calced099ShiftCNv3, reading the same entry and scaling it as
                // a nullable product.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.Calced099];
                return value * Measure.MPAToKPA;
            }
        }
        public double? SafetyK099ShiftCNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNv3][NormParam.SafetyK099];
            }
        }
        public double? Calced099ShiftFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.Calced099];
            }
        }
        public double? SafetyK099ShiftFiNv3 { 
             get { return _ige?.Normatives[SoilProbeParams.ShiftFiNv3][NormParam.SafetyK099];
               }
        }
        public double? Calced099ShiftTanFiNv3
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.Calced099];
            }
        }
        /// <summary>
        /// Last Nv property: the TanFi safety factor for Nv3 at 099.
        /// </summary>
        public double? SafetyK099ShiftTanFiNv3{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNv3][NormParam.SafetyK099];
            }
        }
        /// <summary>
        /// The normative values use the Nzv parameter set rather than Nv, and they are read with
        /// NormParam.Normative, so they have no confidence level or safety factor.
        /// </summary>
        public double? NormativeShiftCNzv1{
            get{

               // Reads ShiftCNzv1 with NormParam.Normative. There is no level digit in the name,
               // because the statistic key carries none.
               return _ige?.Normatives[SoilProbeParams.ShiftCNzv1][NormParam.Normative];
            }
        }
        /// <summary>
        /// Kilopascal form of NormativeShiftCNzv1, scaled by 1000 (0.03 becomes 30). It reads the
        /// Normative entry, not a calculated one.
        /// </summary>
        public double? NormativeShiftCNzv1Kpa
        {
             get{
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNzv1][NormParam.Normative];
                return value * Measure.MPAToKPA;
            }
        }

        /// <summary>
        /// Normative Fi for Nzv1. Like the Nv Fi values, it is never scaled.
        /// </summary>
        public double? NormativeShiftFiNzv1{
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNzv1][NormParam.Normative];
            }
        }
        /// <summary>
        /// Normative TanFi for Nzv1, read from its own entry and not derived from
        /// NormativeShiftFiNzv1.
        /// </summary>
        public double? NormativeShiftTanFiNzv1 { 
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv1][NormParam.Normative];
               }
        }
        /// <summary>
        /// Normative C for Nzv2; the Kpa property below must read the same ShiftCNzv2 and Normative
        /// pair.
        /// </summary>
        public double? NormativeShiftCNzv2
        {
            get {
                return _ige?.Normatives[SoilProbeParams.ShiftCNzv2][NormParam.Normative];
            }
        }
        /// <summary>
        /// Kilopascal form of NormativeShiftCNzv2, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? NormativeShiftCNzv2Kpa
        {
             get{
                // Example: a read value of 0.1 gives 100. Without a bound layer the result is
                // null, not 0.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNzv2][NormParam.Normative];
                return value * Measure.MPAToKPA;
            }
        }

        /// <summary>
        /// Normative Fi for Nzv2, unscaled.
        /// </summary>
        public double? NormativeShiftFiNzv2
        {
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNzv2][NormParam.Normative];
            }
        }
        public double? NormativeShiftTanFiNzv2 { 
            get{ return _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv2][NormParam.Normative];
               }
        }
        /// <summary>
        /// Normative C for Nzv3, with its kilopascal copy following.
        /// </summary>
        public double? NormativeShiftCNzv3
        {
            get{
                return _ige?.Normatives[SoilProbeParams.ShiftCNzv3][NormParam.Normative];
            }
        }
        /// <summary>
        /// Kilopascal form of NormativeShiftCNzv3, scaled by 1000. Null passes through unchanged.
        /// </summary>
        public double? NormativeShiftCNzv3Kpa
        {
             get{
                // Same ShiftCNzv3 and Normative pair as NormativeShiftCNzv3, scaled by
                // `Measure.MPAToKPA`.
                var value = _ige?.Normatives[SoilProbeParams.ShiftCNzv3][NormParam.Normative];
                return value * Measure.MPAToKPA;
            }
        }
        public double? NormativeShiftFiNzv3
        {
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftFiNzv3][NormParam.Normative];
            }
        }
        /// <summary>
        /// Last normative value: TanFi for Nzv3, read as is.
        /// </summary>
        public double? NormativeShiftTanFiNzv3
        {
             get{
                return _ige?.Normatives[SoilProbeParams.ShiftTanFiNzv3][NormParam.Normative];
            }
        }
        /// <summary>
        /// The sample count is exposed as double? only because the Normatives entries are read as
        /// nullable doubles. It is null, not 0, when no layer is bound.
        /// </summary>
        public double? CountShiftCNzv1
        {
             // Reads the Count statistic of ShiftCNzv1, using the same two-indexer path as the
             // value properties.
             get { return _ige?.Normatives[SoilProbeParams.ShiftCNzv1][NormParam.Count];
            }
        }
        /// <summary>
        /// Only the Nzv1 parameters expose a count.
        /// </summary>
        public double? CountShiftFiNzv1
        {
             // Read from the ShiftFiNzv1 entry on its own, so it may differ from CountShiftCNzv1
             // when the two parameters hold different counts.
             get { return _ige?.Normatives[SoilProbeParams.ShiftFiNzv1][NormParam.Count];
            }
        }
    }
}
