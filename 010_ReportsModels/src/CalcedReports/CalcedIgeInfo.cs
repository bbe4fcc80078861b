/*
 * Carries one result row for report output. It holds identity and depth fields, then for each
 * measured quantity a nullable value, a string twin and an exclusion flag. These are followed by
 * repeated nullable-double groups keyed by the same name suffixes: Count, ExlCount, Normative,
 * Max, Min, Average, Variation, six Calced sets and six SafetyK sets. There is no constructor or
 * method, so nothing is computed here, and every property keeps its type default until outside
 * code sets it. Groups are linked only by matching suffixes, so adding a quantity means adding a
 * property to every group that should carry it.
 */
using JetBrains.Annotations;

namespace Reports.Models.CalcedReports
{
    /// <summary>
    /// Every member is a public auto-property with a getter and a setter, and no setter validates
    /// its input or touches another member. An instance can therefore hold any mix of filled and
    /// empty properties. For example, new CalcedIgeInfo { W = 0.3 } leaves StrW null, IsExludedW
    /// false, and CountW, AverageW and SafetyK085W all null.
    /// </summary>
    [UsedByReports]
    public class CalcedIgeInfo
    {
        /// <summary>
        /// Both identifiers are plain ints that default to 0. The class does not require either to
        /// be set or to be unique, so two instances may share the same IgeId and ProbeId, and a 0
        /// here cannot be told apart from an unassigned value.
        /// </summary>
        public int IgeId { get; set; }
        public int ProbeId { get; set; }
        /// <summary>
        /// Hole is stored exactly as given, with no trimming or parsing. Like every string property
        /// in the class it defaults to null, so readers must handle null as well as an empty
        /// string.
        /// </summary>
        public string Hole { get; set; }
        /// <summary>
        /// InterfaceDepth is a string while DepthTo is a double?, so any numeric work on this depth
        /// needs parsing outside the class. Nothing here converts between the two or checks that
        /// they agree.
        /// </summary>
        public string InterfaceDepth { get; set; }
        /// <summary>
        /// IsDepthFromExist defaults to false and is independent of the depth properties. Setting
        /// DepthTo or InterfaceDepth does not change it, and setting it does not clear or fill
        /// them.
        /// </summary>
        public bool IsDepthFromExist { get; set; }
        /// <summary>
        /// DepthTo is nullable, so an unset depth reads as null rather than 0. No check keeps it
        /// positive or orders it against any other value in the class.
        /// </summary>
        public double? DepthTo { get; set; }

        /// <summary>
        /// The nine Diameter properties appear in this same order in every later group, from
        /// Less0005 through More10. Each is set and read on its own, and a null entry stays null
        /// rather than being treated as 0 by anything in the class.
        /// </summary>
        public double? DiameterLess0005 { get; set; }
        public double? DiameterFrom005To0005 { get; set; }
        public double? DiameterFrom005To01 { get; set; }
        public double? DiameterFrom01To025 { get; set; }
        public double? DiameterFrom025To05 { get; set; }
        public double? DiameterFrom05To2 { get; set; }
        public double? DiameterFrom2To5 { get; set; }
        public double? DiameterFrom5To10 { get; set; }
        public double? DiameterMore10 { get; set; }

        /// <summary>
        /// From W down to Humus there are 40 nullable doubles plus the string ShiftName. With the
        /// nine Diameter properties that gives 49 numeric values, and these 49 suffixes are exactly
        /// the ones the Str and IsExluded groups mirror one for one.
        /// </summary>
        public double? W { get; set; }
        public double? Wl { get; set; }
        public double? Wp { get; set; }
        public double? Ip { get; set; }
        public double? Il { get; set; }
        /// <summary>
        /// IlLess2 has a Str and an IsExluded twin but no Count, ExlCount, Normative, Max, Min,
        /// Average, Variation, Calced or SafetyK counterpart. Statistics for it therefore have
        /// nowhere to be stored in this class.
        /// </summary>
        public double? IlLess2 { get; set; } //тут только 2
        public double? P { get; set; }
        public double? Pd { get; set; }
        public double? Ps { get; set; }
        public double? E { get; set; }
        public double? N { get; set; }
        public double? Sr { get; set; }
        public double? Ir { get; set; }
        public double? Ddp { get; set; }
        public double? Ad { get; set; }
        public double? Aw { get; set; }
        /// <summary>
        /// KfMin and KfMax are two independent nullable values, and nothing keeps KfMin at or below
        /// KfMax. Kf further down is a third separate property, not derived from either of them.
        /// </summary>
        public double? KfMin { get; set; }
        public double? KfMax { get; set; }
        /// <summary>
        /// Pmin and Pmax are likewise stored independently with no ordering check. Pmin = 2 with
        /// Pmax = 1 is accepted as given.
        /// </summary>
        public double? Pmin { get; set; }
        public double? Pmax { get; set; }
        public double? GaCu { get; set; }
        public double? Wopt { get; set; }
        /// <summary>
        /// The raw value is named Pdmax, while its Str, IsExluded and every statistical counterpart
        /// use PdMax. Code that matches members across groups by name must treat these two
        /// spellings as the same suffix.
        /// </summary>
        public double? Pdmax { get; set; }
        /// <summary>
        /// ShiftName is the only string among the value properties and has no Str, IsExluded or
        /// statistical counterpart. ShiftFi and ShiftC beside it do have an entry in every group.
        /// </summary>
        public string ShiftName { get; set; }
        public double? ShiftFi { get; set; }
        public double? ShiftC { get; set; }
        /// <summary>
        /// The seven properties from E000P to E300Pw are separate nullable values with no relation
        /// enforced between them or with E above. Each has its own twin in every later group.
        /// </summary>
        public double? E000P { get; set; }
        public double? E100P { get; set; }
        public double? E150P { get; set; }
        public double? E200P { get; set; }
        public double? E250P { get; set; }
        public double? E300P { get; set; }
        public double? E300Pw { get; set; }
        public double? Kf { get; set; }
        public double? Mk { get; set; }
        public double? Ek { get; set; }
        /// <summary>
        /// EkMk is its own stored property, not computed from Ek and Mk. Updating Ek or Mk leaves
        /// EkMk unchanged, so all three must be kept consistent by whoever sets them.
        /// </summary>
        public double? EkMk { get; set; }
        public double? SigPr { get; set; }
        public double? Kwrt { get; set; }
        public double? Kfr { get; set; }
        public double? Humus { get; set; }


        #region Value strings
        /// <summary>
        /// Each Str property pairs with the same-suffix numeric value above, 49 in all including
        /// StrIlLess2, but the class never derives one from the other. Setting W to 0.25 leaves
        /// StrW null until outside code fills it, and StrW may be set while W stays null.
        /// </summary>
        public string StrDiameterLess0005 { get; set; }
        public string StrDiameterFrom005To0005 { get; set; }
        public string StrDiameterFrom005To01 { get; set; }
        public string StrDiameterFrom01To025 { get; set; }
        public string StrDiameterFrom025To05 { get; set; }
        public string StrDiameterFrom05To2 { get; set; }
        public string StrDiameterFrom2To5 { get; set; }
        public string StrDiameterFrom5To10 { get; set; }
        public string StrDiameterMore10 { get; set; }
        public string StrW { get; set; }
        public string StrWl { get; set; }
        public string StrWp { get; set; }
        public string StrIp { get; set; }
        public string StrIl { get; set; }
        public string StrIlLess2 { get; set; } //тут только 2
        public string StrP { get; set; }
        public string StrPd { get; set; }
        public string StrPs { get; set; }
        public string StrE { get; set; }
        public string StrN { get; set; }
        public string StrSr { get; set; }
        public string StrIr { get; set; }
        public string StrDdp { get; set; }
        public string StrAd { get; set; }
        public string StrAw { get; set; }
        public string StrKfMin { get; set; }
        public string StrKfMax { get; set; }
        public string StrPmin { get; set; }
        public string StrPmax { get; set; }
        public string StrGaCu { get; set; }
        public string StrWopt { get; set; }
        /// <summary>
        /// StrPdMax is the string partner of the value property spelled Pdmax. The capitalisation
        /// differs between the two names.
        /// </summary>
        public string StrPdMax { get; set; }
        /// <summary>
        /// There is no StrShiftName, because ShiftName is already a string. The Str list moves
        /// straight from PdMax to ShiftFi.
        /// </summary>
        public string StrShiftFi { get; set; }
        public string StrShiftC { get; set; }
        public string StrE000P { get; set; }
        public string StrE100P { get; set; }
        public string StrE150P { get; set; }
        public string StrE200P { get; set; }
        public string StrE250P { get; set; }
        public string StrE300P { get; set; }
        public string StrE300Pw { get; set; }
        public string StrKf { get; set; }
        public string StrMk { get; set; }
        public string StrEk { get; set; }
        public string StrEkMk { get; set; }
        public string StrSigPr { get; set; }
        public string StrKwrt { get; set; }
        public string StrKfr { get; set; }
        public string StrHumus { get; set; }
        #endregion


        #region IsExcluded
        /// <summary>
        /// Each IsExluded flag defaults to false, so a new instance treats every quantity as not
        /// excluded until code sets a flag. The flags are only stored: setting one does not clear
        /// or alter the matching value, string or statistics.
        /// </summary>
        public bool IsExludedDiameterLess0005 { get; set; }
        public bool IsExludedDiameterFrom005To0005 { get; set; }
        public bool IsExludedDiameterFrom005To01 { get; set; }
        public bool IsExludedDiameterFrom01To025 { get; set; }
        public bool IsExludedDiameterFrom025To05 { get; set; }
        public bool IsExludedDiameterFrom05To2 { get; set; }
        public bool IsExludedDiameterFrom2To5 { get; set; }
        public bool IsExludedDiameterFrom5To10 { get; set; }
        public bool IsExludedDiameterMore10 { get; set; }

        public bool IsExludedW { get; set; }
        public bool IsExludedWl { get; set; }
        public bool IsExludedWp { get; set; }
        public bool IsExludedIp { get; set; }
        public bool IsExludedIl { get; set; }
        /// <summary>
        /// Unlike the other 48 flags, IsExludedIlLess2 has no ExlCount partner to go with it.
        /// </summary>
        public bool IsExludedIlLess2 { get; set; } //тут только 2
        public bool IsExludedP { get; set; }
        public bool IsExludedPd { get; set; }
        public bool IsExludedPs { get; set; }
        public bool IsExludedE { get; set; }
        public bool IsExludedN { get; set; }
        public bool IsExludedSr { get; set; }
        public bool IsExludedIr { get; set; }
        public bool IsExludedDdp { get; set; }
        public bool IsExludedAd { get; set; }
        public bool IsExludedAw { get; set; }
        public bool IsExludedKfMin { get; set; }
        public bool IsExludedKfMax { get; set; }
        public bool IsExludedPmin { get; set; }
        public bool IsExludedPmax { get; set; }
        public bool IsExludedGaCu { get; set; }
        public bool IsExludedWopt { get; set; }
        public bool IsExludedPdMax { get; set; }
        public bool IsExludedShiftFi { get; set; }
        public bool IsExludedShiftC { get; set; }
        public bool IsExludedE000P { get; set; }
        public bool IsExludedE100P { get; set; }
        public bool IsExludedE150P { get; set; }
        public bool IsExludedE200P { get; set; }
        public bool IsExludedE250P { get; set; }
        public bool IsExludedE300P { get; set; }
        public bool IsExludedE300Pw { get; set; }
        public bool IsExludedKf { get; set; }
        public bool IsExludedMk { get; set; }
        public bool IsExludedEk { get; set; }
        public bool IsExludedEkMk { get; set; }
        public bool IsExludedSigPr { get; set; }
        public bool IsExludedKwrt { get; set; }
        public bool IsExludedKfr { get; set; }
        public bool IsExludedHumus { get; set; }

        #endregion

        #region ForInvalidIme
        /// <summary>
        /// Classification is the only member of the ForInvalidIme region. It is a string that
        /// defaults to null and is not tied to any flag or value in the class.
        /// </summary>
        public string Classification { get; set; }
        #endregion

        #region K
        /// <summary>
        /// The Count group holds 48 suffixes, which are the 49 numeric value names minus IlLess2.
        /// They are typed double? rather than int, so a count may be fractional, and an unset count
        /// reads as null while a stored zero reads as 0, keeping the two distinguishable.
        /// </summary>
        public double? CountDiameterLess0005 { get; set; }
        public double? CountDiameterFrom005To0005 { get; set; }
        public double? CountDiameterFrom005To01 { get; set; }
        public double? CountDiameterFrom01To025 { get; set; }
        public double? CountDiameterFrom025To05 { get; set; }
        public double? CountDiameterFrom05To2 { get; set; }
        public double? CountDiameterFrom2To5 { get; set; }
        public double? CountDiameterFrom5To10 { get; set; }
        public double? CountDiameterMore10 { get; set; }

        /// <summary>
        /// CountW through CountHumus follow the order of the value list but skip IlLess2. Pairing
        /// this group with the Str or IsExluded groups by position rather than by name therefore
        /// shifts by one after CountIl.
        /// </summary>
        public double? CountW { get; set; }
        public double? CountWl { get; set; }
        public double? CountWp { get; set; }
        public double? CountIp { get; set; }
        public double? CountIl { get; set; }
        public double? CountP { get; set; }
        public double? CountPd { get; set; }
        public double? CountPs { get; set; }
        public double? CountE { get; set; }
        public double? CountN { get; set; }
        public double? CountSr { get; set; }
        public double? CountIr { get; set; }
        public double? CountDdp { get; set; }
        public double? CountAd { get; set; }
        public double? CountAw { get; set; }
        public double? CountKfMin { get; set; }
        public double? CountKfMax { get; set; }
        public double? CountPmin { get; set; }
        public double? CountPmax { get; set; }
        public double? CountGaCu { get; set; }
        public double? CountWopt { get; set; }
        public double? CountPdMax { get; set; }
        public double? CountShiftFi { get; set; }
        public double? CountShiftC { get; set; }
        public double? CountE000P { get; set; }
        public double? CountE100P { get; set; }
        public double? CountE150P { get; set; }
        public double? CountE200P { get; set; }
        public double? CountE250P { get; set; }
        public double? CountE300P { get; set; }
        public double? CountE300Pw { get; set; }
        public double? CountKf { get; set; }
        public double? CountMk { get; set; }
        public double? CountEk { get; set; }
        public double? CountEkMk { get; set; }
        public double? CountSigPr { get; set; }
        public double? CountKwrt { get; set; }
        public double? CountKfr { get; set; }
        public double? CountHumus { get; set; }
        #endregion

        #region K excluded
        /// <summary>
        /// ExlCount mirrors the Count suffixes one for one. Nothing ties ExlCountW to CountW or to
        /// IsExludedW, so ExlCountW larger than CountW, or a nonzero ExlCountW while IsExludedW is
        /// false, is stored without complaint.
        /// </summary>
        public double? ExlCountDiameterLess0005 { get; set; }
        public double? ExlCountDiameterFrom005To0005 { get; set; }
        public double? ExlCountDiameterFrom005To01 { get; set; }
        public double? ExlCountDiameterFrom01To025 { get; set; }
        public double? ExlCountDiameterFrom025To05 { get; set; }
        public double? ExlCountDiameterFrom05To2 { get; set; }
        public double? ExlCountDiameterFrom2To5 { get; set; }
        public double? ExlCountDiameterFrom5To10 { get; set; }
        public double? ExlCountDiameterMore10 { get; set; }

        /// <summary>
        /// From ExlCountW onward the order matches CountW onward, including the gap where IlLess2
        /// sits in the value list.
        /// </summary>
        public double? ExlCountW { get; set; }
        public double? ExlCountWl { get; set; }
        public double? ExlCountWp { get; set; }
        public double? ExlCountIp { get; set; }
        public double? ExlCountIl { get; set; }
        public double? ExlCountP { get; set; }
        public double? ExlCountPd { get; set; }
        public double? ExlCountPs { get; set; }
        public double? ExlCountE { get; set; }
        public double? ExlCountN { get; set; }
        public double? ExlCountSr { get; set; }
        public double? ExlCountIr { get; set; }
        public double? ExlCountDdp { get; set; }
        public double? ExlCountAd { get; set; }
        public double? ExlCountAw { get; set; }
        public double? ExlCountKfMin { get; set; }
        public double? ExlCountKfMax { get; set; }
        public double? ExlCountPmin { get; set; }
        public double? ExlCountPmax { get; set; }
        public double? ExlCountGaCu { get; set; }
        public double? ExlCountWopt { get; set; }
        public double? ExlCountPdMax { get; set; }
        public double? ExlCountShiftFi { get; set; }
        public double? ExlCountShiftC { get; set; }
        public double? ExlCountE000P { get; set; }
        public double? ExlCountE100P { get; set; }
        public double? ExlCountE150P { get; set; }
        public double? ExlCountE200P { get; set; }
        public double? ExlCountE250P { get; set; }
        public double? ExlCountE300P { get; set; }
        public double? ExlCountE300Pw { get; set; }
        public double? ExlCountKf { get; set; }
        public double? ExlCountMk { get; set; }
        public double? ExlCountEk { get; set; }
        public double? ExlCountEkMk { get; set; }
        public double? ExlCountSigPr { get; set; }
        public double? ExlCountKwrt { get; set; }
        public double? ExlCountKfr { get; set; }
        public double? ExlCountHumus { get; set; }
        #endregion

        #region Normative
        /// <summary>
        /// Normative values share the same 48 suffixes and are independent of Average and of every
        /// Calced group. Assigning AverageW does not set NormativeW, and a null NormativeW stays
        /// null whatever the other groups hold.
        /// </summary>
        public double? NormativeDiameterLess0005 { get; set; }
        public double? NormativeDiameterFrom005To0005 { get; set; }
        public double? NormativeDiameterFrom005To01 { get; set; }
        public double? NormativeDiameterFrom01To025 { get; set; }
        public double? NormativeDiameterFrom025To05 { get; set; }
        public double? NormativeDiameterFrom05To2 { get; set; }
        public double? NormativeDiameterFrom2To5 { get; set; }
        public double? NormativeDiameterFrom5To10 { get; set; }
        public double? NormativeDiameterMore10 { get; set; }

        public double? NormativeW { get; set; }
        public double? NormativeWl { get; set; }
        public double? NormativeWp { get; set; }
        public double? NormativeIp { get; set; }
        public double? NormativeIl { get; set; }
        public double? NormativeP { get; set; }
        public double? NormativePd { get; set; }
        public double? NormativePs { get; set; }
        public double? NormativeE { get; set; }
        public double? NormativeN { get; set; }
        public double? NormativeSr { get; set; }
        public double? NormativeIr { get; set; }
        public double? NormativeDdp { get; set; }
        public double? NormativeAd { get; set; }
        public double? NormativeAw { get; set; }
        public double? NormativeKfMin { get; set; }
        public double? NormativeKfMax { get; set; }
        public double? NormativePmin { get; set; }
        public double? NormativePmax { get; set; }
        public double? NormativeGaCu { get; set; }
        public double? NormativeWopt { get; set; }
        public double? NormativePdMax { get; set; }
        public double? NormativeShiftFi { get; set; }
        public double? NormativeShiftC { get; set; }
        public double? NormativeE000P { get; set; }
        public double? NormativeE100P { get; set; }
        public double? NormativeE150P { get; set; }
        public double? NormativeE200P { get; set; }
        public double? NormativeE250P { get; set; }
        public double? NormativeE300P { get; set; }
        public double? NormativeE300Pw { get; set; }
        public double? NormativeKf { get; set; }
        public double? NormativeMk { get; set; }
        public double? NormativeEk { get; set; }
        public double? NormativeEkMk { get; set; }
        public double? NormativeSigPr { get; set; }
        public double? NormativeKwrt { get; set; }
        public double? NormativeKfr { get; set; }
        public double? NormativeHumus { get; set; }
        #endregion

        #region Max
        /// <summary>
        /// Max and Min hold the same 48 suffixes with no ordering check. MinW = 0.4 with MaxW = 0.2
        /// is stored as given, and either one may be null while the other is set.
        /// </summary>
        public double? MaxDiameterLess0005 { get; set; }
        public double? MaxDiameterFrom005To0005 { get; set; }
        public double? MaxDiameterFrom005To01 { get; set; }
        public double? MaxDiameterFrom01To025 { get; set; }
        public double? MaxDiameterFrom025To05 { get; set; }
        public double? MaxDiameterFrom05To2 { get; set; }
        public double? MaxDiameterFrom2To5 { get; set; }
        public double? MaxDiameterFrom5To10 { get; set; }
        public double? MaxDiameterMore10 { get; set; }

        public double? MaxW { get; set; }
        public double? MaxWl { get; set; }
        public double? MaxWp { get; set; }
        public double? MaxIp { get; set; }
        public double? MaxIl { get; set; }
        public double? MaxP { get; set; }
        public double? MaxPd { get; set; }
        public double? MaxPs { get; set; }
        public double? MaxE { get; set; }
        public double? MaxN { get; set; }
        public double? MaxSr { get; set; }
        public double? MaxIr { get; set; }
        public double? MaxDdp { get; set; }
        public double? MaxAd { get; set; }
        public double? MaxAw { get; set; }
        public double? MaxKfMin { get; set; }
        public double? MaxKfMax { get; set; }
        public double? MaxPmin { get; set; }
        public double? MaxPmax { get; set; }
        public double? MaxGaCu { get; set; }
        public double? MaxWopt { get; set; }
        public double? MaxPdMax { get; set; }
        public double? MaxShiftFi { get; set; }
        public double? MaxShiftC { get; set; }
        public double? MaxE000P { get; set; }
        public double? MaxE100P { get; set; }
        public double? MaxE150P { get; set; }
        public double? MaxE200P { get; set; }
        public double? MaxE250P { get; set; }
        public double? MaxE300P { get; set; }
        public double? MaxE300Pw { get; set; }
        public double? MaxKf { get; set; }
        public double? MaxMk { get; set; }
        public double? MaxEk { get; set; }
        public double? MaxEkMk { get; set; }
        public double? MaxSigPr { get; set; }
        public double? MaxKwrt { get; set; }
        public double? MaxKfr { get; set; }
        public double? MaxHumus { get; set; }
        #endregion

        #region Min
        /// <summary>
        /// Min values default to null like Max, so a null MinW means no value was assigned, not a
        /// minimum of 0.
        /// </summary>
        public double? MinDiameterLess0005 { get; set; }
        public double? MinDiameterFrom005To0005 { get; set; }
        public double? MinDiameterFrom005To01 { get; set; }
        public double? MinDiameterFrom01To025 { get; set; }
        public double? MinDiameterFrom025To05 { get; set; }
        public double? MinDiameterFrom05To2 { get; set; }
        public double? MinDiameterFrom2To5 { get; set; }
        public double? MinDiameterFrom5To10 { get; set; }
        public double? MinDiameterMore10 { get; set; }

        public double? MinW { get; set; }
        public double? MinWl { get; set; }
        public double? MinWp { get; set; }
        public double? MinIp { get; set; }
        public double? MinIl { get; set; }
        public double? MinP { get; set; }
        public double? MinPd { get; set; }
        public double? MinPs { get; set; }
        public double? MinE { get; set; }
        public double? MinN { get; set; }
        public double? MinSr { get; set; }
        public double? MinIr { get; set; }
        public double? MinDdp { get; set; }
        public double? MinAd { get; set; }
        public double? MinAw { get; set; }
        public double? MinKfMin { get; set; }
        public double? MinKfMax { get; set; }
        public double? MinPmin { get; set; }
        public double? MinPmax { get; set; }
        public double? MinGaCu { get; set; }
        public double? MinWopt { get; set; }
        public double? MinPdMax { get; set; }
        public double? MinShiftFi { get; set; }
        public double? MinShiftC { get; set; }
        public double? MinE000P { get; set; }
        public double? MinE100P { get; set; }
        public double? MinE150P { get; set; }
        public double? MinE200P { get; set; }
        public double? MinE250P { get; set; }
        public double? MinE300P { get; set; }
        public double? MinE300Pw { get; set; }
        public double? MinKf { get; set; }
        public double? MinMk { get; set; }
        public double? MinEk { get; set; }
        public double? MinEkMk { get; set; }
        public double? MinSigPr { get; set; }
        public double? MinKwrt { get; set; }
        public double? MinKfr { get; set; }
        public double? MinHumus { get; set; }
        #endregion

        #region Average
        /// <summary>
        /// Averages are not computed from Min and Max or from the raw value. With MinW = 0.2 and
        /// MaxW = 0.4, AverageW still reads null until it is assigned, and an assigned AverageW
        /// outside that range is kept as given.
        /// </summary>
        public double? AverageDiameterLess0005 { get; set; }
        public double? AverageDiameterFrom005To0005 { get; set; }
        public double? AverageDiameterFrom005To01 { get; set; }
        public double? AverageDiameterFrom01To025 { get; set; }
        public double? AverageDiameterFrom025To05 { get; set; }
        public double? AverageDiameterFrom05To2 { get; set; }
        public double? AverageDiameterFrom2To5 { get; set; }
        public double? AverageDiameterFrom5To10 { get; set; }
        public double? AverageDiameterMore10 { get; set; }

        public double? AverageW { get; set; }
        public double? AverageWl { get; set; }
        public double? AverageWp { get; set; }
        public double? AverageIp { get; set; }
        public double? AverageIl { get; set; }
        public double? AverageP { get; set; }
        public double? AveragePd { get; set; }
        public double? AveragePs { get; set; }
        public double? AverageE { get; set; }
        public double? AverageN { get; set; }
        public double? AverageSr { get; set; }
        public double? AverageIr { get; set; }
        public double? AverageDdp { get; set; }
        public double? AverageAd { get; set; }
        public double? AverageAw { get; set; }
        public double? AverageKfMin { get; set; }
        public double? AverageKfMax { get; set; }
        public double? AveragePmin { get; set; }
        public double? AveragePmax { get; set; }
        public double? AverageGaCu { get; set; }
        public double? AverageWopt { get; set; }
        public double? AveragePdMax { get; set; }
        public double? AverageShiftFi { get; set; }
        public double? AverageShiftC { get; set; }
        public double? AverageE000P { get; set; }
        public double? AverageE100P { get; set; }
        public double? AverageE150P { get; set; }
        public double? AverageE200P { get; set; }
        public double? AverageE250P { get; set; }
        public double? AverageE300P { get; set; }
        public double? AverageE300Pw { get; set; }
        public double? AverageKf { get; set; }
        public double? AverageMk { get; set; }
        public double? AverageEk { get; set; }
        public double? AverageEkMk { get; set; }
        public double? AverageSigPr { get; set; }
        public double? AverageKwrt { get; set; }
        public double? AverageKfr { get; set; }
        public double? AverageHumus { get; set; }
        #endregion

        #region Variation
        /// <summary>
        /// Variation values are plain nullable doubles with no range check. A negative or NaN value
        /// is stored as given, and null stays distinct from 0.
        /// </summary>
        public double? VariationDiameterLess0005 { get; set; }
        public double? VariationDiameterFrom005To0005 { get; set; }
        public double? VariationDiameterFrom005To01 { get; set; }
        public double? VariationDiameterFrom01To025 { get; set; }
        public double? VariationDiameterFrom025To05 { get; set; }
        public double? VariationDiameterFrom05To2 { get; set; }
        public double? VariationDiameterFrom2To5 { get; set; }
        public double? VariationDiameterFrom5To10 { get; set; }
        public double? VariationDiameterMore10 { get; set; }

        public double? VariationW { get; set; }
        public double? VariationWl { get; set; }
        public double? VariationWp { get; set; }
        public double? VariationIp { get; set; }
        public double? VariationIl { get; set; }
        public double? VariationP { get; set; }
        public double? VariationPd { get; set; }
        public double? VariationPs { get; set; }
        public double? VariationE { get; set; }
        public double? VariationN { get; set; }
        public double? VariationSr { get; set; }
        public double? VariationIr { get; set; }
        public double? VariationDdp { get; set; }
        public double? VariationAd { get; set; }
        public double? VariationAw { get; set; }
        public double? VariationKfMin { get; set; }
        public double? VariationKfMax { get; set; }
        public double? VariationPmin { get; set; }
        public double? VariationPmax { get; set; }
        public double? VariationGaCu { get; set; }
        public double? VariationWopt { get; set; }
        public double? VariationPdMax { get; set; }
        public double? VariationShiftFi { get; set; }
        public double? VariationShiftC { get; set; }
        public double? VariationE000P { get; set; }
        public double? VariationE100P { get; set; }
        public double? VariationE150P { get; set; }
        public double? VariationE200P { get; set; }
        public double? VariationE250P { get; set; }
        public double? VariationE300P { get; set; }
        public double? VariationE300Pw { get; set; }
        public double? VariationKf { get; set; }
        public double? VariationMk { get; set; }
        public double? VariationEk { get; set; }
        public double? VariationEkMk { get; set; }
        public double? VariationSigPr { get; set; }
        public double? VariationKwrt { get; set; }
        public double? VariationKfr { get; set; }
        public double? VariationHumus { get; set; }
        #endregion

        #region Calc085
        /// <summary>
        /// Six Calced groups follow, suffixed 085, 090, 095, 0975, 098 and 099, each with the same
        /// 48 quantity names. The suffix is only part of the property name, and no group is
        /// computed from another group or from Average.
        /// </summary>
        public double? Calced085DiameterLess0005 { get; set; }
        public double? Calced085DiameterFrom005To0005 { get; set; }
        public double? Calced085DiameterFrom005To01 { get; set; }
        public double? Calced085DiameterFrom01To025 { get; set; }
        public double? Calced085DiameterFrom025To05 { get; set; }
        public double? Calced085DiameterFrom05To2 { get; set; }
        public double? Calced085DiameterFrom2To5 { get; set; }
        public double? Calced085DiameterFrom5To10 { get; set; }
        public double? Calced085DiameterMore10 { get; set; }

        public double? Calced085W { get; set; }
        public double? Calced085Wl { get; set; }
        public double? Calced085Wp { get; set; }
        public double? Calced085Ip { get; set; }
        public double? Calced085Il { get; set; }
        public double? Calced085P { get; set; }
        public double? Calced085Pd { get; set; }
        public double? Calced085Ps { get; set; }
        public double? Calced085E { get; set; }
        public double? Calced085N { get; set; }
        public double? Calced085Sr { get; set; }
        public double? Calced085Ir { get; set; }
        public double? Calced085Ddp { get; set; }
        public double? Calced085Ad { get; set; }
        public double? Calced085Aw { get; set; }
        public double? Calced085KfMin { get; set; }
        public double? Calced085KfMax { get; set; }
        public double? Calced085Pmin { get; set; }
        public double? Calced085Pmax { get; set; }
        public double? Calced085GaCu { get; set; }
        public double? Calced085Wopt { get; set; }
        public double? Calced085PdMax { get; set; }
        public double? Calced085ShiftFi { get; set; }
        public double? Calced085ShiftC { get; set; }
        public double? Calced085E000P { get; set; }
        public double? Calced085E100P { get; set; }
        public double? Calced085E150P { get; set; }
        public double? Calced085E200P { get; set; }
        public double? Calced085E250P { get; set; }
        public double? Calced085E300P { get; set; }
        public double? Calced085E300Pw { get; set; }
        public double? Calced085Kf { get; set; }
        public double? Calced085Mk { get; set; }
        public double? Calced085Ek { get; set; }
        public double? Calced085EkMk { get; set; }
        public double? Calced085SigPr { get; set; }
        public double? Calced085Kwrt { get; set; }
        public double? Calced085Kfr { get; set; }
        public double? Calced085Humus { get; set; }
        #endregion

        #region Calc090
        /// <summary>
        /// Calced090 repeats the Calced085 list in the same order, so Calced090W stands in the same
        /// position as Calced085W.
        /// </summary>
        public double? Calced090DiameterLess0005 { get; set; }
        public double? Calced090DiameterFrom005To0005 { get; set; }
        public double? Calced090DiameterFrom005To01 { get; set; }
        public double? Calced090DiameterFrom01To025 { get; set; }
        public double? Calced090DiameterFrom025To05 { get; set; }
        public double? Calced090DiameterFrom05To2 { get; set; }
        public double? Calced090DiameterFrom2To5 { get; set; }
        public double? Calced090DiameterFrom5To10 { get; set; }
        public double? Calced090DiameterMore10 { get; set; }

        public double? Calced090W { get; set; }
        public double? Calced090Wl { get; set; }
        public double? Calced090Wp { get; set; }
        public double? Calced090Ip { get; set; }
        public double? Calced090Il { get; set; }
        public double? Calced090P { get; set; }
        public double? Calced090Pd { get; set; }
        public double? Calced090Ps { get; set; }
        public double? Calced090E { get; set; }
        public double? Calced090N { get; set; }
        public double? Calced090Sr { get; set; }
        public double? Calced090Ir { get; set; }
        public double? Calced090Ddp { get; set; }
        public double? Calced090Ad { get; set; }
        public double? Calced090Aw { get; set; }
        public double? Calced090KfMin { get; set; }
        public double? Calced090KfMax { get; set; }
        public double? Calced090Pmin { get; set; }
        public double? Calced090Pmax { get; set; }
        public double? Calced090GaCu { get; set; }
        public double? Calced090Wopt { get; set; }
        public double? Calced090PdMax { get; set; }
        public double? Calced090ShiftFi { get; set; }
        public double? Calced090ShiftC { get; set; }
        public double? Calced090E000P { get; set; }
        public double? Calced090E100P { get; set; }
        public double? Calced090E150P { get; set; }
        public double? Calced090E200P { get; set; }
        public double? Calced090E250P { get; set; }
        public double? Calced090E300P { get; set; }
        public double? Calced090E300Pw { get; set; }
        public double? Calced090Kf { get; set; }
        public double? Calced090Mk { get; set; }
        public double? Calced090Ek { get; set; }
        public double? Calced090EkMk { get; set; }
        public double? Calced090SigPr { get; set; }
        public double? Calced090Kwrt { get; set; }
        public double? Calced090Kfr { get; set; }
        public double? Calced090Humus { get; set; }
        #endregion

        #region Calc095
        /// <summary>
        /// Calced095 again carries the 48 suffixes with the nine Diameter entries first. Like every
        /// group here, it has no IlLess2 entry.
        /// </summary>
        public double? Calced095DiameterLess0005 { get; set; }
        public double? Calced095DiameterFrom005To0005 { get; set; }
        public double? Calced095DiameterFrom005To01 { get; set; }
        public double? Calced095DiameterFrom01To025 { get; set; }
        public double? Calced095DiameterFrom025To05 { get; set; }
        public double? Calced095DiameterFrom05To2 { get; set; }
        public double? Calced095DiameterFrom2To5 { get; set; }
        public double? Calced095DiameterFrom5To10 { get; set; }
        public double? Calced095DiameterMore10 { get; set; }

        public double? Calced095W { get; set; }
        public double? Calced095Wl { get; set; }
        public double? Calced095Wp { get; set; }
        public double? Calced095Ip { get; set; }
        public double? Calced095Il { get; set; }
        public double? Calced095P { get; set; }
        public double? Calced095Pd { get; set; }
        public double? Calced095Ps { get; set; }
        public double? Calced095E { get; set; }
        public double? Calced095N { get; set; }
        public double? Calced095Sr { get; set; }
        public double? Calced095Ir { get; set; }
        public double? Calced095Ddp { get; set; }
        public double? Calced095Ad { get; set; }
        public double? Calced095Aw { get; set; }
        public double? Calced095KfMin { get; set; }
        public double? Calced095KfMax { get; set; }
        public double? Calced095Pmin { get; set; }
        public double? Calced095Pmax { get; set; }
        public double? Calced095GaCu { get; set; }
        public double? Calced095Wopt { get; set; }
        public double? Calced095PdMax { get; set; }
        public double? Calced095ShiftFi { get; set; }
        public double? Calced095ShiftC { get; set; }
        public double? Calced095E000P { get; set; }
        public double? Calced095E100P { get; set; }
        public double? Calced095E150P { get; set; }
        public double? Calced095E200P { get; set; }
        public double? Calced095E250P { get; set; }
        public double? Calced095E300P { get; set; }
        public double? Calced095E300Pw { get; set; }
        public double? Calced095Kf { get; set; }
        public double? Calced095Mk { get; set; }
        public double? Calced095Ek { get; set; }
        public double? Calced095EkMk { get; set; }
        public double? Calced095SigPr { get; set; }
        public double? Calced095Kwrt { get; set; }
        public double? Calced095Kfr { get; set; }
        public double? Calced095Humus { get; set; }
        #endregion

        #region Calc0975
        /// <summary>
        /// The 0975 suffix has four digits where the other five have three. Code that builds these
        /// property names from a number has to produce 0975 exactly.
        /// </summary>
        public double? Calced0975DiameterLess0005 { get; set; }
        public double? Calced0975DiameterFrom005To0005 { get; set; }
        public double? Calced0975DiameterFrom005To01 { get; set; }
        public double? Calced0975DiameterFrom01To025 { get; set; }
        public double? Calced0975DiameterFrom025To05 { get; set; }
        public double? Calced0975DiameterFrom05To2 { get; set; }
        public double? Calced0975DiameterFrom2To5 { get; set; }
        public double? Calced0975DiameterFrom5To10 { get; set; }
        public double? Calced0975DiameterMore10 { get; set; }

        public double? Calced0975W { get; set; }
        public double? Calced0975Wl { get; set; }
        public double? Calced0975Wp { get; set; }
        public double? Calced0975Ip { get; set; }
        public double? Calced0975Il { get; set; }
        public double? Calced0975P { get; set; }
        public double? Calced0975Pd { get; set; }
        public double? Calced0975Ps { get; set; }
        public double? Calced0975E { get; set; }
        public double? Calced0975N { get; set; }
        public double? Calced0975Sr { get; set; }
        public double? Calced0975Ir { get; set; }
        public double? Calced0975Ddp { get; set; }
        public double? Calced0975Ad { get; set; }
        public double? Calced0975Aw { get; set; }
        public double? Calced0975KfMin { get; set; }
        public double? Calced0975KfMax { get; set; }
        public double? Calced0975Pmin { get; set; }
        public double? Calced0975Pmax { get; set; }
        public double? Calced0975GaCu { get; set; }
        public double? Calced0975Wopt { get; set; }
        public double? Calced0975PdMax { get; set; }
        public double? Calced0975ShiftFi { get; set; }
        public double? Calced0975ShiftC { get; set; }
        public double? Calced0975E000P { get; set; }
        public double? Calced0975E100P { get; set; }
        public double? Calced0975E150P { get; set; }
        public double? Calced0975E200P { get; set; }
        public double? Calced0975E250P { get; set; }
        public double? Calced0975E300P { get; set; }
        public double? Calced0975E300Pw { get; set; }
        public double? Calced0975Kf { get; set; }
        public double? Calced0975Mk { get; set; }
        public double? Calced0975Ek { get; set; }
        public double? Calced0975EkMk { get; set; }
        public double? Calced0975SigPr { get; set; }
        public double? Calced0975Kwrt { get; set; }
        public double? Calced0975Kfr { get; set; }
        public double? Calced0975Humus { get; set; }
        #endregion

        #region Calc098
        /// <summary>
        /// Calced098 keeps the same member order as the earlier Calced groups, with each property
        /// defaulting to null.
        /// </summary>
        public double? Calced098DiameterLess0005 { get; set; }
        public double? Calced098DiameterFrom005To0005 { get; set; }
        public double? Calced098DiameterFrom005To01 { get; set; }
        public double? Calced098DiameterFrom01To025 { get; set; }
        public double? Calced098DiameterFrom025To05 { get; set; }
        public double? Calced098DiameterFrom05To2 { get; set; }
        public double? Calced098DiameterFrom2To5 { get; set; }
        public double? Calced098DiameterFrom5To10 { get; set; }
        public double? Calced098DiameterMore10 { get; set; }

        public double? Calced098W { get; set; }
        public double? Calced098Wl { get; set; }
        public double? Calced098Wp { get; set; }
        public double? Calced098Ip { get; set; }
        public double? Calced098Il { get; set; }
        public double? Calced098P { get; set; }
        public double? Calced098Pd { get; set; }
        public double? Calced098Ps { get; set; }
        public double? Calced098E { get; set; }
        public double? Calced098N { get; set; }
        public double? Calced098Sr { get; set; }
        public double? Calced098Ir { get; set; }
        public double? Calced098Ddp { get; set; }
        public double? Calced098Ad { get; set; }
        public double? Calced098Aw { get; set; }
        public double? Calced098KfMin { get; set; }
        public double? Calced098KfMax { get; set; }
        public double? Calced098Pmin { get; set; }
        public double? Calced098Pmax { get; set; }
        public double? Calced098GaCu { get; set; }
        public double? Calced098Wopt { get; set; }
        public double? Calced098PdMax { get; set; }
        public double? Calced098ShiftFi { get; set; }
        public double? Calced098ShiftC { get; set; }
        public double? Calced098E000P { get; set; }
        public double? Calced098E100P { get; set; }
        public double? Calced098E150P { get; set; }
        public double? Calced098E200P { get; set; }
        public double? Calced098E250P { get; set; }
        public double? Calced098E300P { get; set; }
        public double? Calced098E300Pw { get; set; }
        public double? Calced098Kf { get; set; }
        public double? Calced098Mk { get; set; }
        public double? Calced098Ek { get; set; }
        public double? Calced098EkMk { get; set; }
        public double? Calced098SigPr { get; set; }
        public double? Calced098Kwrt { get; set; }
        public double? Calced098Kfr { get; set; }
        public double? Calced098Humus { get; set; }
        #endregion

        #region Calc099
        /// <summary>
        /// Calced099 is the last Calced group. Its suffixes match the SafetyK groups that follow
        /// one for one.
        /// </summary>
        public double? Calced099DiameterLess0005 { get; set; }
        public double? Calced099DiameterFrom005To0005 { get; set; }
        public double? Calced099DiameterFrom005To01 { get; set; }
        public double? Calced099DiameterFrom01To025 { get; set; }
        public double? Calced099DiameterFrom025To05 { get; set; }
        public double? Calced099DiameterFrom05To2 { get; set; }
        public double? Calced099DiameterFrom2To5 { get; set; }
        public double? Calced099DiameterFrom5To10 { get; set; }
        public double? Calced099DiameterMore10 { get; set; }

        public double? Calced099W { get; set; }
        public double? Calced099Wl { get; set; }
        public double? Calced099Wp { get; set; }
        public double? Calced099Ip { get; set; }
        public double? Calced099Il { get; set; }
        public double? Calced099P { get; set; }
        public double? Calced099Pd { get; set; }
        public double? Calced099Ps { get; set; }
        public double? Calced099E { get; set; }
        public double? Calced099N { get; set; }
        public double? Calced099Sr { get; set; }
        public double? Calced099Ir { get; set; }
        public double? Calced099Ddp { get; set; }
        public double? Calced099Ad { get; set; }
        public double? Calced099Aw { get; set; }
        public double? Calced099KfMin { get; set; }
        public double? Calced099KfMax { get; set; }
        public double? Calced099Pmin { get; set; }
        public double? Calced099Pmax { get; set; }
        public double? Calced099GaCu { get; set; }
        public double? Calced099Wopt { get; set; }
        public double? Calced099PdMax { get; set; }
        public double? Calced099ShiftFi { get; set; }
        public double? Calced099ShiftC { get; set; }
        public double? Calced099E000P { get; set; }
        public double? Calced099E100P { get; set; }
        public double? Calced099E150P { get; set; }
        public double? Calced099E200P { get; set; }
        public double? Calced099E250P { get; set; }
        public double? Calced099E300P { get; set; }
        public double? Calced099E300Pw { get; set; }
        public double? Calced099Kf { get; set; }
        public double? Calced099Mk { get; set; }
        public double? Calced099Ek { get; set; }
        public double? Calced099EkMk { get; set; }
        public double? Calced099SigPr { get; set; }
        public double? Calced099Kwrt { get; set; }
        public double? Calced099Kfr { get; set; }
        public double? Calced099Humus { get; set; }
        #endregion

        #region Коэффициенты запаса прочности
        #region SafetyK085
        /// <summary>
        /// The six SafetyK groups use the same six suffixes as the Calced groups and the same 48
        /// quantity names. Each Calced property, such as Calced095W, has exactly one partner,
        /// SafetyK095W. The class stores both independently and computes neither.
        /// </summary>
        public double? SafetyK085DiameterLess0005 { get; set; }
        public double? SafetyK085DiameterFrom005To0005 { get; set; }
        public double? SafetyK085DiameterFrom005To01 { get; set; }
        public double? SafetyK085DiameterFrom01To025 { get; set; }
        public double? SafetyK085DiameterFrom025To05 { get; set; }
        public double? SafetyK085DiameterFrom05To2 { get; set; }
        public double? SafetyK085DiameterFrom2To5 { get; set; }
        public double? SafetyK085DiameterFrom5To10 { get; set; }
        public double? SafetyK085DiameterMore10 { get; set; }

        public double? SafetyK085W { get; set; }
        public double? SafetyK085Wl { get; set; }
        public double? SafetyK085Wp { get; set; }
        public double? SafetyK085Ip { get; set; }
        public double? SafetyK085Il { get; set; }
        public double? SafetyK085P { get; set; }
        public double? SafetyK085Pd { get; set; }
        public double? SafetyK085Ps { get; set; }
        public double? SafetyK085E { get; set; }
        public double? SafetyK085N { get; set; }
        public double? SafetyK085Sr { get; set; }
        public double? SafetyK085Ir { get; set; }
        public double? SafetyK085Ddp { get; set; }
        public double? SafetyK085Ad { get; set; }
        public double? SafetyK085Aw { get; set; }
        public double? SafetyK085KfMin { get; set; }
        public double? SafetyK085KfMax { get; set; }
        public double? SafetyK085Pmin { get; set; }
        public double? SafetyK085Pmax { get; set; }
        public double? SafetyK085GaCu { get; set; }
        public double? SafetyK085Wopt { get; set; }
        public double? SafetyK085PdMax { get; set; }
        public double? SafetyK085ShiftFi { get; set; }
        public double? SafetyK085ShiftC { get; set; }
        public double? SafetyK085E000P { get; set; }
        public double? SafetyK085E100P { get; set; }
        public double? SafetyK085E150P { get; set; }
        public double? SafetyK085E200P { get; set; }
        public double? SafetyK085E250P { get; set; }
        public double? SafetyK085E300P { get; set; }
        public double? SafetyK085E300Pw { get; set; }
        public double? SafetyK085Kf { get; set; }
        public double? SafetyK085Mk { get; set; }
        public double? SafetyK085Ek { get; set; }
        public double? SafetyK085EkMk { get; set; }
        public double? SafetyK085SigPr { get; set; }
        public double? SafetyK085Kwrt { get; set; }
        public double? SafetyK085Kfr { get; set; }
        public double? SafetyK085Humus { get; set; }
        #endregion

        #region SafetyK090
        /// <summary>
        /// SafetyK090 lists its members in the same order as SafetyK085, starting with the nine
        /// Diameter entries.
        /// </summary>
        public double? SafetyK090DiameterLess0005 { get; set; }
        public double? SafetyK090DiameterFrom005To0005 { get; set; }
        public double? SafetyK090DiameterFrom005To01 { get; set; }
        public double? SafetyK090DiameterFrom01To025 { get; set; }
        public double? SafetyK090DiameterFrom025To05 { get; set; }
        public double? SafetyK090DiameterFrom05To2 { get; set; }
        public double? SafetyK090DiameterFrom2To5 { get; set; }
        public double? SafetyK090DiameterFrom5To10 { get; set; }
        public double? SafetyK090DiameterMore10 { get; set; }

        public double? SafetyK090W { get; set; }
        public double? SafetyK090Wl { get; set; }
        public double? SafetyK090Wp { get; set; }
        public double? SafetyK090Ip { get; set; }
        public double? SafetyK090Il { get; set; }
        public double? SafetyK090P { get; set; }
        public double? SafetyK090Pd { get; set; }
        public double? SafetyK090Ps { get; set; }
        public double? SafetyK090E { get; set; }
        public double? SafetyK090N { get; set; }
        public double? SafetyK090Sr { get; set; }
        public double? SafetyK090Ir { get; set; }
        public double? SafetyK090Ddp { get; set; }
        public double? SafetyK090Ad { get; set; }
        public double? SafetyK090Aw { get; set; }
        public double? SafetyK090KfMin { get; set; }
        public double? SafetyK090KfMax { get; set; }
        public double? SafetyK090Pmin { get; set; }
        public double? SafetyK090Pmax { get; set; }
        public double? SafetyK090GaCu { get; set; }
        public double? SafetyK090Wopt { get; set; }
        public double? SafetyK090PdMax { get; set; }
        public double? SafetyK090ShiftFi { get; set; }
        public double? SafetyK090ShiftC { get; set; }
        public double? SafetyK090E000P { get; set; }
        public double? SafetyK090E100P { get; set; }
        public double? SafetyK090E150P { get; set; }
        public double? SafetyK090E200P { get; set; }
        public double? SafetyK090E250P { get; set; }
        public double? SafetyK090E300P { get; set; }
        public double? SafetyK090E300Pw { get; set; }
        public double? SafetyK090Kf { get; set; }
        public double? SafetyK090Mk { get; set; }
        public double? SafetyK090Ek { get; set; }
        public double? SafetyK090EkMk { get; set; }
        public double? SafetyK090SigPr { get; set; }
        public double? SafetyK090Kwrt { get; set; }
        public double? SafetyK090Kfr { get; set; }
        public double? SafetyK090Humus { get; set; }
        #endregion

        #region SafetyK095
        /// <summary>
        /// SafetyK095 values are stored separately from Calced095. Setting one leaves its partner
        /// at whatever it held before, null by default.
        /// </summary>
        public double? SafetyK095DiameterLess0005 { get; set; }
        public double? SafetyK095DiameterFrom005To0005 { get; set; }
        public double? SafetyK095DiameterFrom005To01 { get; set; }
        public double? SafetyK095DiameterFrom01To025 { get; set; }
        public double? SafetyK095DiameterFrom025To05 { get; set; }
        public double? SafetyK095DiameterFrom05To2 { get; set; }
        public double? SafetyK095DiameterFrom2To5 { get; set; }
        public double? SafetyK095DiameterFrom5To10 { get; set; }
        public double? SafetyK095DiameterMore10 { get; set; }

        public double? SafetyK095W { get; set; }
        public double? SafetyK095Wl { get; set; }
        public double? SafetyK095Wp { get; set; }
        public double? SafetyK095Ip { get; set; }
        public double? SafetyK095Il { get; set; }
        public double? SafetyK095P { get; set; }
        public double? SafetyK095Pd { get; set; }
        public double? SafetyK095Ps { get; set; }
        public double? SafetyK095E { get; set; }
        public double? SafetyK095N { get; set; }
        public double? SafetyK095Sr { get; set; }
        public double? SafetyK095Ir { get; set; }
        public double? SafetyK095Ddp { get; set; }
        public double? SafetyK095Ad { get; set; }
        public double? SafetyK095Aw { get; set; }
        public double? SafetyK095KfMin { get; set; }
        public double? SafetyK095KfMax { get; set; }
        public double? SafetyK095Pmin { get; set; }
        public double? SafetyK095Pmax { get; set; }
        public double? SafetyK095GaCu { get; set; }
        public double? SafetyK095Wopt { get; set; }
        public double? SafetyK095PdMax { get; set; }
        public double? SafetyK095ShiftFi { get; set; }
        public double? SafetyK095ShiftC { get; set; }
        public double? SafetyK095E000P { get; set; }
        public double? SafetyK095E100P { get; set; }
        public double? SafetyK095E150P { get; set; }
        public double? SafetyK095E200P { get; set; }
        public double? SafetyK095E250P { get; set; }
        public double? SafetyK095E300P { get; set; }
        public double? SafetyK095E300Pw { get; set; }
        public double? SafetyK095Kf { get; set; }
        public double? SafetyK095Mk { get; set; }
        public double? SafetyK095Ek { get; set; }
        public double? SafetyK095EkMk { get; set; }
        public double? SafetyK095SigPr { get; set; }
        public double? SafetyK095Kwrt { get; set; }
        public double? SafetyK095Kfr { get; set; }
        public double? SafetyK095Humus { get; set; }
        #endregion

        #region SafetyK0975
        /// <summary>
        /// SafetyK0975 keeps the four-digit suffix used by Calced0975, so both names must be
        /// spelled with 0975.
        /// </summary>
        public double? SafetyK0975DiameterLess0005 { get; set; }
        public double? SafetyK0975DiameterFrom005To0005 { get; set; }
        public double? SafetyK0975DiameterFrom005To01 { get; set; }
        public double? SafetyK0975DiameterFrom01To025 { get; set; }
        public double? SafetyK0975DiameterFrom025To05 { get; set; }
        public double? SafetyK0975DiameterFrom05To2 { get; set; }
        public double? SafetyK0975DiameterFrom2To5 { get; set; }
        public double? SafetyK0975DiameterFrom5To10 { get; set; }
        public double? SafetyK0975DiameterMore10 { get; set; }

        public double? SafetyK0975W { get; set; }
        public double? SafetyK0975Wl { get; set; }
        public double? SafetyK0975Wp { get; set; }
        public double? SafetyK0975Ip { get; set; }
        public double? SafetyK0975Il { get; set; }
        public double? SafetyK0975P { get; set; }
        public double? SafetyK0975Pd { get; set; }
        public double? SafetyK0975Ps { get; set; }
        public double? SafetyK0975E { get; set; }
        public double? SafetyK0975N { get; set; }
        public double? SafetyK0975Sr { get; set; }
        public double? SafetyK0975Ir { get; set; }
        public double? SafetyK0975Ddp { get; set; }
        public double? SafetyK0975Ad { get; set; }
        public double? SafetyK0975Aw { get; set; }
        public double? SafetyK0975KfMin { get; set; }
        public double? SafetyK0975KfMax { get; set; }
        public double? SafetyK0975Pmin { get; set; }
        public double? SafetyK0975Pmax { get; set; }
        public double? SafetyK0975GaCu { get; set; }
        public double? SafetyK0975Wopt { get; set; }
        public double? SafetyK0975PdMax { get; set; }
        public double? SafetyK0975ShiftFi { get; set; }
        public double? SafetyK0975ShiftC { get; set; }
        public double? SafetyK0975E000P { get; set; }
        public double? SafetyK0975E100P { get; set; }
        public double? SafetyK0975E150P { get; set; }
        public double? SafetyK0975E200P { get; set; }
        public double? SafetyK0975E250P { get; set; }
        public double? SafetyK0975E300P { get; set; }
        public double? SafetyK0975E300Pw { get; set; }
        public double? SafetyK0975Kf { get; set; }
        public double? SafetyK0975Mk { get; set; }
        public double? SafetyK0975Ek { get; set; }
        public double? SafetyK0975EkMk { get; set; }
        public double? SafetyK0975SigPr { get; set; }
        public double? SafetyK0975Kwrt { get; set; }
        public double? SafetyK0975Kfr { get; set; }
        public double? SafetyK0975Humus { get; set; }
        #endregion

        #region SafetyK098
        /// <summary>
        /// SafetyK098 has the same 48 members as every other statistical group, with no range check
        /// on any of them.
        /// </summary>
        public double? SafetyK098DiameterLess0005 { get; set; }
        public double? SafetyK098DiameterFrom005To0005 { get; set; }
        public double? SafetyK098DiameterFrom005To01 { get; set; }
        public double? SafetyK098DiameterFrom01To025 { get; set; }
        public double? SafetyK098DiameterFrom025To05 { get; set; }
        public double? SafetyK098DiameterFrom05To2 { get; set; }
        public double? SafetyK098DiameterFrom2To5 { get; set; }
        public double? SafetyK098DiameterFrom5To10 { get; set; }
        public double? SafetyK098DiameterMore10 { get; set; }

        public double? SafetyK098W { get; set; }
        public double? SafetyK098Wl { get; set; }
        public double? SafetyK098Wp { get; set; }
        public double? SafetyK098Ip { get; set; }
        public double? SafetyK098Il { get; set; }
        public double? SafetyK098P { get; set; }
        public double? SafetyK098Pd { get; set; }
        public double? SafetyK098Ps { get; set; }
        public double? SafetyK098E { get; set; }
        public double? SafetyK098N { get; set; }
        public double? SafetyK098Sr { get; set; }
        public double? SafetyK098Ir { get; set; }
        public double? SafetyK098Ddp { get; set; }
        public double? SafetyK098Ad { get; set; }
        public double? SafetyK098Aw { get; set; }
        public double? SafetyK098KfMin { get; set; }
        public double? SafetyK098KfMax { get; set; }
        public double? SafetyK098Pmin { get; set; }
        public double? SafetyK098Pmax { get; set; }
        public double? SafetyK098GaCu { get; set; }
        public double? SafetyK098Wopt { get; set; }
        public double? SafetyK098PdMax { get; set; }
        public double? SafetyK098ShiftFi { get; set; }
        public double? SafetyK098ShiftC { get; set; }
        public double? SafetyK098E000P { get; set; }
        public double? SafetyK098E100P { get; set; }
        public double? SafetyK098E150P { get; set; }
        public double? SafetyK098E200P { get; set; }
        public double? SafetyK098E250P { get; set; }
        public double? SafetyK098E300P { get; set; }
        public double? SafetyK098E300Pw { get; set; }
        public double? SafetyK098Kf { get; set; }
        public double? SafetyK098Mk { get; set; }
        public double? SafetyK098Ek { get; set; }
        public double? SafetyK098EkMk { get; set; }
        public double? SafetyK098SigPr { get; set; }
        public double? SafetyK098Kwrt { get; set; }
        public double? SafetyK098Kfr { get; set; }
        public double? SafetyK098Humus { get; set; }
        #endregion

        #region SafetyK099
        /// <summary>
        /// SafetyK099 closes the class. A quantity added to the value list has to be added here and
        /// in each earlier group by hand, because nothing in the class generates these members.
        /// </summary>
        public double? SafetyK099DiameterLess0005 { get; set; }
        public double? SafetyK099DiameterFrom005To0005 { get; set; }
        public double? SafetyK099DiameterFrom005To01 { get; set; }
        public double? SafetyK099DiameterFrom01To025 { get; set; }
        public double? SafetyK099DiameterFrom025To05 { get; set; }
        public double? SafetyK099DiameterFrom05To2 { get; set; }
        public double? SafetyK099DiameterFrom2To5 { get; set; }
        public double? SafetyK099DiameterFrom5To10 { get; set; }
        public double? SafetyK099DiameterMore10 { get; set; }

        public double? SafetyK099W { get; set; }
        public double? SafetyK099Wl { get; set; }
        public double? SafetyK099Wp { get; set; }
        public double? SafetyK099Ip { get; set; }
        public double? SafetyK099Il { get; set; }
        public double? SafetyK099P { get; set; }
        public double? SafetyK099Pd { get; set; }
        public double? SafetyK099Ps { get; set; }
        public double? SafetyK099E { get; set; }
        public double? SafetyK099N { get; set; }
        public double? SafetyK099Sr { get; set; }
        public double? SafetyK099Ir { get; set; }
        public double? SafetyK099Ddp { get; set; }
        public double? SafetyK099Ad { get; set; }
        public double? SafetyK099Aw { get; set; }
        public double? SafetyK099KfMin { get; set; }
        public double? SafetyK099KfMax { get; set; }
        public double? SafetyK099Pmin { get; set; }
        public double? SafetyK099Pmax { get; set; }
        public double? SafetyK099GaCu { get; set; }
        public double? SafetyK099Wopt { get; set; }
        public double? SafetyK099PdMax { get; set; }
        public double? SafetyK099ShiftFi { get; set; }
        public double? SafetyK099ShiftC { get; set; }
        public double? SafetyK099E000P { get; set; }
        public double? SafetyK099E100P { get; set; }
        public double? SafetyK099E150P { get; set; }
        public double? SafetyK099E200P { get; set; }
        public double? SafetyK099E250P { get; set; }
        public double? SafetyK099E300P { get; set; }
        public double? SafetyK099E300Pw { get; set; }
        public double? SafetyK099Kf { get; set; }
        public double? SafetyK099Mk { get; set; }
        public double? SafetyK099Ek { get; set; }
        public double? SafetyK099EkMk { get; set; }
        public double? SafetyK099SigPr { get; set; }
        public double? SafetyK099Kwrt { get; set; }
        public double? SafetyK099Kfr { get; set; }
        public double? SafetyK099Humus { get; set; }
        #endregion

        #endregion
    }
}
