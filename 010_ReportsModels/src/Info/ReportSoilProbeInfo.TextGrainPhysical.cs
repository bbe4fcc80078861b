/*
 * Turns numeric parameters of one soil sample into report text, but only for values excluded
 * within the sample's Ige, either because the whole sample is excluded or because that one
 * parameter is. Each property first checks that _soilProbe.Ige exists. It then asks
 * Ige.ExcludedProbeParamsColl about the sample Guid and, if needed, about one SoilProbeParams key.
 * On a hit it passes the numeric value and a key to RoundToStringExludedResult. The properties
 * assign nothing and keep no state, so callers may read them in any order, and every read
 * re-queries the collection.
 */
using Common.Data;
using Sybedor;
using JetBrains.Annotations;
using Reports.Models.IgeReport;

namespace Reports.Models.Info
{
	public sealed partial class ReportSoilProbeInfo : IgeInfo
	{
		/// <summary>
		/// Every Str property follows one rule: it returns null unless the sample has an Ige and
		/// either the whole sample or this parameter is marked as excluded in
		/// ExcludedProbeParamsColl. So a value that takes part in statistics is never shown here,
		/// and an excluded value is passed to RoundToStringExludedResult together with its
		/// parameter key.
		/// </summary>
		public string StrDiameterFrom20To40 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom20To40)))
			? null : RoundToStringExludedResult(DiameterFrom20To40, SoilProbeParams.DiameterFrom20To40);
		/// <summary>
		/// The null test on Ige must stay leftmost. When the sample has no Ige, the outer || stops
		/// there and ExcludedProbeParamsColl is never touched. Moving that test after the
		/// collection calls would dereference a null Ige.
		/// </summary>
		public string StrDiameterFrom40To60 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom40To60)))
			? null : RoundToStringExludedResult(DiameterFrom40To60, SoilProbeParams.DiameterFrom40To60);
		/// <summary>
		/// Trace for a sample with an Ige, not excluded as a whole, with only DiameterFrom10To60
		/// excluded. GetProbeState gives false and GetParamState gives true, so the negated group
		/// is false, the whole condition is false, and the value is formatted.
		/// StrDiameterFrom40To60 above returns null for that same sample.
		/// </summary>
		public string StrDiameterFrom10To60 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom10To60)))
			? null : RoundToStringExludedResult(DiameterFrom10To60, SoilProbeParams.DiameterFrom10To60);
		/// <summary>
		/// When GetProbeState returns true, the inner || short-circuits and GetParamState is not
		/// called. A sample excluded as a whole therefore needs one collection query per property
		/// instead of two.
		/// </summary>
		public string StrDiameterFrom60To100 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom60To100)))
			? null : RoundToStringExludedResult(DiameterFrom60To100, SoilProbeParams.DiameterFrom60To100);
		/// <summary>
		/// Nothing is cached. Each read walks _soilProbe.Ige up to three times and queries the
		/// collection again, so the result follows whatever exclusion state the collection holds at
		/// that moment.
		/// </summary>
		public string StrDiameterFrom100To200 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom100To200)))
			? null : RoundToStringExludedResult(DiameterFrom100To200, SoilProbeParams.DiameterFrom100To200);
		/// <summary>
		/// Here the gating key and the formatting key are the same DiameterMore200 key. The flag
		/// that lets the value through and the key it is rounded with therefore always agree.
		/// </summary>
		public string StrDiameterMore200 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterMore200)))
			? null : RoundToStringExludedResult(DiameterMore200, SoilProbeParams.DiameterMore200);
		/// <summary>
		/// The two collection answers are joined with OR, so the whole-sample flag overrides the
		/// per-parameter one. A sample excluded as a whole returns text here even if DiameterLess01
		/// itself was never marked.
		/// </summary>
		public string StrDiameterLess01 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterLess01)))
			? null : RoundToStringExludedResult(DiameterLess01, SoilProbeParams.DiameterLess01);
		/// <summary>
		/// Null is the normal result for a sample that takes part in statistics. A report column
		/// bound to this property is expected to be blank for most samples.
		/// </summary>
		public string StrDiameterFrom2To10 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom2To10)))
			? null : RoundToStringExludedResult(DiameterFrom2To10, SoilProbeParams.DiameterFrom2To10);
		/// <summary>
		/// Null has two causes, no Ige or not excluded, and the return value alone cannot tell them
		/// apart. A caller that needs the difference must test _soilProbe.Ige itself.
		/// </summary>
		public string StrDiameterMore10 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterMore10)))
			? null : RoundToStringExludedResult(DiameterMore10, SoilProbeParams.DiameterMore10);
		/// <summary>
		/// DiameterLess0005, DiameterLess005, DiameterLess01 and DiameterLess2 differ only by
		/// digits. Each property must name its own key in both the GetParamState call and the
		/// RoundToStringExludedResult call.
		/// </summary>
		public string StrDiameterLess0005 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterLess0005)))
			? null : RoundToStringExludedResult(DiameterLess0005, SoilProbeParams.DiameterLess0005);
		/// <summary>
		/// This sits right after StrDiameterLess0005, and the two keys differ by one character.
		/// Both calls here use DiameterLess005, so the pair stays independent.
		/// </summary>
		public string StrDiameterLess005 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterLess005)))
			? null : RoundToStringExludedResult(DiameterLess005, SoilProbeParams.DiameterLess005);
		/// <summary>
		/// DiameterFrom05To2 has a key of its own, separate from the DiameterLess2 key checked
		/// next. Excluding one of them does not make the other return text.
		/// </summary>
		public string StrDiameterFrom05To2 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterFrom05To2)))
			? null : RoundToStringExludedResult(DiameterFrom05To2, SoilProbeParams.DiameterFrom05To2);
		public string StrDiameterLess2 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.DiameterLess2)))
			? null : RoundToStringExludedResult(DiameterLess2, SoilProbeParams.DiameterLess2);
		/// <summary>
		/// GaCu is gated and formatted under the single GaCu key. Its visibility depends on that
		/// key and the whole-sample flag only.
		/// </summary>
		public string StrGaCu => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.GaCu)))
			? null : RoundToStringExludedResult(GaCu, SoilProbeParams.GaCu);
		/// <summary>
		/// Ad and Aw have separate keys. Excluding Ad alone leaves StrAw null unless the whole
		/// sample is excluded.
		/// </summary>
		public string StrAd => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ad)))
			? null : RoundToStringExludedResult(Ad, SoilProbeParams.Ad);
		public string StrAw => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Aw)))
			? null : RoundToStringExludedResult(Aw, SoilProbeParams.Aw);
		/// <summary>
		/// Pmin and Pmax are checked independently. A report row can show Pmin and leave Pmax blank
		/// when only Pmin was excluded.
		/// </summary>
		public string StrPmin => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Pmin)))
			? null : RoundToStringExludedResult(Pmin, SoilProbeParams.Pmin);
		public string StrPmax => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Pmax)))
			? null : RoundToStringExludedResult(Pmax, SoilProbeParams.Pmax);
		/// <summary>
		/// The W key is checked here and again by StrWPercent. WLess2 and WMore2 next have keys of
		/// their own, so excluding W does not make them return text.
		/// </summary>
		public string StrW => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.W)))
			? null : RoundToStringExludedResult(W, SoilProbeParams.W);
		/// <summary>
		/// Trace for a sample with only WLess2 excluded. This property returns text, while StrW,
		/// StrWPercent and StrWMore2 all return null.
		/// </summary>
		public string StrWLess2 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WLess2)))
			? null : RoundToStringExludedResult(WLess2, SoilProbeParams.WLess2);
		public string StrWMore2 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.WMore2)))
			? null : RoundToStringExludedResult(WMore2, SoilProbeParams.WMore2);
		/// <summary>
		/// WPercent is gated and marked by SoilProbeParams.W, not by a key of its own. Excluding W
		/// therefore shows both StrW and StrWPercent, and the two cannot be excluded separately.
		/// </summary>
		public string StrWPercent => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.W)))
			? null : RoundToStringExludedResult(WPercent, SoilProbeParams.W);
		/// <summary>
		/// The Wl key gates this string and StrWlPercent. Wp next uses a different key.
		/// </summary>
		public string StrWl => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wl)))
			? null : RoundToStringExludedResult(Wl, SoilProbeParams.Wl);
		/// <summary>
		/// The Wp key gates this string and StrWpPercent. Neither depends on the Wl flag.
		/// </summary>
		public string StrWp => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wp)))
			? null : RoundToStringExludedResult(Wp, SoilProbeParams.Wp);
		/// <summary>
		/// WlPercent shares the Wl key with StrWl. Any change to how Wl is excluded shows or hides
		/// both properties together.
		/// </summary>
		public string StrWlPercent => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wl)))
			? null : RoundToStringExludedResult(WlPercent, SoilProbeParams.Wl);
		/// <summary>
		/// WpPercent shares the Wp key with StrWp, so both are shown or hidden as a pair.
		/// </summary>
		public string StrWpPercent => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wp)))
			? null : RoundToStringExludedResult(WpPercent, SoilProbeParams.Wp);
		/// <summary>
		/// Among Wsat, Psat and Ilsat, only Wsat also drives a percent string. Psat and Ilsat each
		/// gate a single property.
		/// </summary>
		public string StrWsat => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wsat)))
			? null : RoundToStringExludedResult(Wsat, SoilProbeParams.Wsat);
		/// <summary>
		/// WsatPercent uses the Wsat key, the same one StrWsat checks, so the two are always shown
		/// together.
		/// </summary>
		public string StrWsatPercent => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Wsat)))
			? null : RoundToStringExludedResult(WsatPercent, SoilProbeParams.Wsat);
		/// <summary>
		/// Psat is checked under its own key, so excluding Wsat does not make it return text.
		/// </summary>
		public string StrPsat => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Psat)))
			? null : RoundToStringExludedResult(Psat, SoilProbeParams.Psat);
		/// <summary>
		/// Ilsat has its own key, separate from Il and IlLess2 further down.
		/// </summary>
		public string StrIlsat => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ilsat)))
			? null : RoundToStringExludedResult(Ilsat, SoilProbeParams.Ilsat);
        /// <summary>
        /// StrIp and StrIpPercent evaluate the identical condition, so for any sample they are both
        /// null or both non-null. Il and IlLess2 below do not share this key.
        /// </summary>
        public string StrIp => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ip)))
			? null : RoundToStringExludedResult(Ip, SoilProbeParams.Ip);
		/// <summary>
		/// IpPercent is gated and marked by SoilProbeParams.Ip, the same key as StrIp, so excluding
		/// Ip shows both.
		/// </summary>
		public string StrIpPercent => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ip)))
			? null : RoundToStringExludedResult(IpPercent, SoilProbeParams.Ip);
		/// <summary>
		/// Il and IlLess2 are separate keys. Excluding Il alone makes only this property return
		/// text.
		/// </summary>
		public string StrIl => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Il)))
			? null : RoundToStringExludedResult(Il, SoilProbeParams.Il);
		/// <summary>
		/// IlLess2 is gated and formatted under IlLess2. Its result does not depend on the Il flag.
		/// </summary>
		public string StrIlLess2 => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.IlLess2)))
			? null : RoundToStringExludedResult(IlLess2, SoilProbeParams.IlLess2);
		/// <summary>
		/// Sr has a single key used in both places, so its visibility depends only on that key and
		/// the whole-sample flag.
		/// </summary>
		public string StrSr => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Sr)))
			? null : RoundToStringExludedResult(Sr, SoilProbeParams.Sr);
		/// <summary>
		/// Ps, P and Pd use three separate keys. Trace with only P excluded: StrP returns text,
		/// while StrPs and StrPd return null.
		/// </summary>
		public string StrPs => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ps)))
			? null : RoundToStringExludedResult(Ps, SoilProbeParams.Ps);
		public string StrP => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.P)))
			? null : RoundToStringExludedResult(P, SoilProbeParams.P);
		/// <summary>
		/// Pd is independent of Ps and P. It needs either its own flag or the whole-sample flag to
		/// return text.
		/// </summary>
		public string StrPd => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Pd)))
			? null : RoundToStringExludedResult(Pd, SoilProbeParams.Pd);
		/// <summary>
		/// N uses the N key in both calls, so the key that lets the value through is also the key
		/// it is formatted with.
		/// </summary>
		public string StrN => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.N)))
			? null : RoundToStringExludedResult(N, SoilProbeParams.N);
		/// <summary>
		/// E is gated by the E key only. Esw, Ek and the other E-prefixed keys further down do not
		/// affect it.
		/// </summary>
		public string StrE => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.E)))
			? null : RoundToStringExludedResult(E, SoilProbeParams.E);
		/// <summary>
		/// Ir is checked under SoilProbeParams.Ir, the key the layer statistics exclude it by, and
		/// rounded with SoilProbeParams.IrUnitFraction. StrIrUnitFraction checks the same key, so
		/// both strings appear or disappear together.
		/// </summary>
		public string StrIr => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ir)))
			? null : RoundToStringExludedResult(Ir, SoilProbeParams.IrUnitFraction);
		/// <summary>
		/// The same Ir value in fractions of one: checked under the Ir key as StrIr is, and rounded
		/// with the IrUnitFraction key.
		/// </summary>
		public string StrIrUnitFraction => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ir)))
			? null : RoundToStringExludedResult(IrUnitFraction, SoilProbeParams.IrUnitFraction);
		/// <summary>
		/// Dsal follows the same single-key rule. It is the last property written on one line
		/// before the split layout that follows.
		/// </summary>
		public string StrDsal => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) || _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Dsal)))
			? null : RoundToStringExludedResult(Dsal, SoilProbeParams.Dsal);
		/// <summary>
		/// From here on the same condition is split across lines. It is the same expression: Ige
		/// null, or neither the sample nor Kf excluded, gives null.
		/// </summary>
		public string StrKf => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid) 
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Kf))) ?
			null
			: RoundToStringExludedResult(Kf, SoilProbeParams.Kf);
		/// <summary>
		/// Rc and RcW below have separate keys, so each of them can be excluded on its own, unlike
		/// the W/WPercent pairs.
		/// </summary>
		public string StrRc => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Rc))) ?
			null
			: RoundToStringExludedResult(Rc, SoilProbeParams.Rc);
		/// <summary>
		/// Trace with Rc excluded and RcW not: StrRc returns text and StrRcW returns null, because
		/// the call here asks only about RcW.
		/// </summary>
		public string StrRcW => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.RcW))) ?
			null
			: RoundToStringExludedResult(RcW, SoilProbeParams.RcW);
		/// <summary>
		/// Ksof is gated and formatted under the Ksof key alone.
		/// </summary>
		public string StrKsof => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ksof))) ?
			null
			: RoundToStringExludedResult(Ksof, SoilProbeParams.Ksof);
		/// <summary>
		/// Kf above and Kfr here are distinct keys. Excluding Kf does not make this property return
		/// text.
		/// </summary>
		public string StrKfr => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Kfr))) ?
			null
			: RoundToStringExludedResult(Kfr, SoilProbeParams.Kfr);
		/// <summary>
		/// Humus is checked under its own key, so its visibility depends only on that key and the
		/// whole-sample flag.
		/// </summary>
		public string StrHumus => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Humus))) ?
			null
			: RoundToStringExludedResult(Humus, SoilProbeParams.Humus);
		/// <summary>
		/// Kwr and Kwrt each check their own key, even though their names are close.
		/// </summary>
		public string StrKwr=> (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Kwr))) ?
			null
			: RoundToStringExludedResult(Kwr, SoilProbeParams.Kwr);
		/// <summary>
		/// Trace with Kwr excluded but Kwrt not: StrKwr returns text and this property returns
		/// null, unless the whole sample is excluded.
		/// </summary>
		public string StrKwrt=> (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Kwrt))) ?
			null
			: RoundToStringExludedResult(Kwrt, SoilProbeParams.Kwrt);
		/// <summary>
		/// PsigPr, Psl and SigPr each have their own key. Only the whole-sample flag makes all
		/// three return text at once.
		/// </summary>
		public string StrPsigPr => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.PsigPr))) ?
			null
			: RoundToStringExludedResult(PsigPr, SoilProbeParams.PsigPr);
		/// <summary>
		/// Psl is gated by the Psl key and formatted with the same key.
		/// </summary>
		public string StrPsl => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Psl))) ?
			null
			: RoundToStringExludedResult(Psl, SoilProbeParams.Psl);
		/// <summary>
		/// SigPr and PsigPr have separate keys. Excluding one does not show the other.
		/// </summary>
		public string StrSigPr => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.SigPr))) ?
			null
			: RoundToStringExludedResult(SigPr, SoilProbeParams.SigPr);
		/// <summary>
		/// Esw is checked under the Esw key. Ek and the other Ek keys below do not affect it.
		/// </summary>
		public string StrEsw => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Esw))) ?
			null
			: RoundToStringExludedResult(Esw, SoilProbeParams.Esw);
		/// <summary>
		/// Ek, EkW, EkMk and EkMkW each have an independent key. A sample excluded as a whole still
		/// shows all four, because GetProbeState alone satisfies the condition.
		/// </summary>
		public string StrEk => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.Ek))) ?
			null
			: RoundToStringExludedResult(Ek, SoilProbeParams.Ek);
		/// <summary>
		/// Trace with only Ek excluded: StrEk returns text, while this property, StrEkMk and
		/// StrEkMkW return null.
		/// </summary>
		public string StrEkW => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EkW))) ?
			null
			: RoundToStringExludedResult(EkW, SoilProbeParams.EkW);
		/// <summary>
		/// EkMk and EkMkW use separate keys, so excluding EkMk alone leaves StrEkMkW null.
		/// </summary>
		public string StrEkMk => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EkMk))) ?
			null
			: RoundToStringExludedResult(EkMk, SoilProbeParams.EkMk);
		/// <summary>
		/// When adding a new parameter, copy this pattern and use the same SoilProbeParams key in
		/// both the GetParamState call and the RoundToStringExludedResult call. Otherwise the value
		/// is shown under one exclusion flag but marked under another.
		/// </summary>
		public string StrEkMkW => (_soilProbe.Ige is null || !(_soilProbe.Ige.ExcludedProbeParamsColl.GetProbeState(_soilProbe.Guid)
			|| _soilProbe.Ige.ExcludedProbeParamsColl.GetParamState(_soilProbe.Guid, SoilProbeParams.EkMkW))) ?
			null
			: RoundToStringExludedResult(EkMkW, SoilProbeParams.EkMkW);
	}
}
