/*
 * Exposes, as read-only nullable properties, the statistics held in the wrapped _ige object for
 * several grain-size fraction parameters and for GaSum. Every getter here follows one pattern.
 * When _ige is null it returns null. Otherwise it indexes _ige.Normatives with a SoilProbeParams
 * key to pick the parameter group, then indexes that group with a NormParam key to pick one
 * statistic. Nothing is stored or cached in this part of the partial class; each read repeats both
 * lookups, so a value always reflects the current contents of _ige.Normatives, and _ige is the
 * only state these properties share.
 */
using System;
using Common.Data;
using Sybedor.Iges;

namespace Reports.Models.IgeReport
	{
	public partial class IgeInfo
		{
		/// <summary>
		/// Returns the SafetyK095 entry of the DiameterMore10 group. The conditional operator
		/// evaluates only the branch it picks, so when _ige is null neither indexer runs and the
		/// caller simply gets null. The check covers _ige alone; Normatives and the group it
		/// returns are indexed with no further checks.
		/// </summary>
		public Double? SafetyK095DiameterMore10 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterMore10][NormParam.SafetyK095] : null; } }
		/// <summary>
		/// Диаметр 10-60
		/// рассчитанное значение
		/// </summary>
		public Double? Calced0975DiameterMore10 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterMore10][NormParam.Calced0975] : null; } }
		/// <summary>
		/// Диаметр 10-60
		/// коэффициент надежности
		/// </summary>
		public Double? SafetyK0975DiameterMore10 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterMore10][NormParam.SafetyK0975] : null; } }
		/// <summary>
		/// Same two-step lookup as the rest of the group: SoilProbeParams.DiameterMore10 selects
		/// the group, and NormParam.Calced098 selects the value inside it. To add a new level, copy
		/// a line, then change only the NormParam member and the property name, keeping the group
		/// key.
		/// </summary>
		public Double? Calced098DiameterMore10 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterMore10][NormParam.Calced098] : null; } }
		/// <summary>
		/// Pairs with Calced098DiameterMore10 just above. Each Calced property in this file is
		/// followed by a SafetyK property with the same numeric suffix, and the two read different
		/// NormParam entries of the same group.
		/// </summary>
		public Double? SafetyK098DiameterMore10 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterMore10][NormParam.SafetyK098] : null; } }
		/// <summary>
		/// Calced099 closes the ladder of suffixes used throughout the file: 085, 090, 095, 0975,
		/// 098 and 099, in that order, each as a Calced and SafetyK pair.
		/// </summary>
		public Double? Calced099DiameterMore10 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterMore10][NormParam.Calced099] : null; } }
		/// <summary>
		/// Last property for DiameterMore10 in this part of the class; the next block switches to a
		/// different SoilProbeParams key but keeps the same NormParam sequence.
		/// </summary>
		public Double? SafetyK099DiameterMore10 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterMore10][NormParam.SafetyK099] : null; } }

		/// <summary>
		/// Диаметр более 60
		/// Нормативное значение
		/// </summary>
		public Double? NormativeDiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Normative] : null; } }
		/// <summary>
		/// Count is exposed as Double?, like every other statistic, because it comes from the same
		/// indexer as the other values. A caller that needs an integer must convert it and handle
		/// null first.
		/// </summary>
		public Double? CountDiameterMore60 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Count] : null; } }
		/// <summary>
		/// Max and Min are read as two separate lookups. Nothing here compares them or checks their
		/// order; each is returned exactly as stored.
		/// </summary>
		public Double? MaxDiameterMore60 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Max] : null; } }
		public Double? MinDiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Min] : null; } }
		/// <summary>
		/// Average is read directly from the group, not computed here from Max, Min or Count, so it
		/// need not match anything derived from those properties.
		/// </summary>
		public Double? AverageDiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Average] : null; } }
		/// <summary>
		/// Variation is read as stored, like the other statistics; this class does no arithmetic on
		/// any of the values it exposes.
		/// </summary>
		public Double? VariationDiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Variation] : null; } }
		/// <summary>
		/// The six Calced and SafetyK pairs start here, after the six descriptive statistics
		/// Normative, Count, Max, Min, Average and Variation. That gives eighteen properties per
		/// group for DiameterMore60.
		/// </summary>
		public Double? Calced085DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Calced085] : null; } }
		public Double? SafetyK085DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.SafetyK085] : null; } }
		/// <summary>
		/// Calced090 and SafetyK090 follow the same pattern as the 085 pair. Only the NormParam
		/// member changes from line to line; the group key stays the same for the whole block.
		/// </summary>
		public Double? Calced090DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Calced090] : null; } }
		public Double? SafetyK090DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.SafetyK090] : null; } }
		public Double? Calced095DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Calced095] : null; } }
		public Double? SafetyK095DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.SafetyK095] : null; } }
		/// <summary>
		/// The 0975 suffix mirrors NormParam.Calced0975, so the property names stay aligned with
		/// the enum member names. That alignment makes a mismatched copy-paste easy to spot by eye.
		/// </summary>
		public Double? Calced0975DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Calced0975] : null; } }
		public Double? SafetyK0975DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.SafetyK0975] : null; } }
		public Double? Calced098DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Calced098] : null; } }
		public Double? SafetyK098DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.SafetyK098] : null; } }
		/// <summary>
		/// The trailing semicolon sits directly against the closing brace on this line. The
		/// formatting differs from the neighbouring lines, but the behaviour is identical.
		/// </summary>
		public Double? Calced099DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.Calced099] : null;} }
		/// <summary>
		/// Ends the DiameterMore60 block. Its eighteen properties are read-only, so report code
		/// cannot write values back through them.
		/// </summary>
		public Double? SafetyK099DiameterMore60 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess60][NormParam.SafetyK099] : null; } }

		/// <summary>
		/// Диаметр менее 0.005
		/// Нормативное значение
		/// </summary>
		public Double? NormativeDiameterLess0005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Normative] : null; } }
		/// <summary>
		/// Opens the statistics of the DiameterLess0005 group, in the same order as the other
		/// groups. Example: with _ige set, this getter evaluates
		/// _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Count]. With _ige null it
		/// returns null before touching Normatives.
		/// </summary>
		public Double? CountDiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Count] : null; }}
		public Double? MaxDiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Max] : null; }}
		public Double? MinDiameterLess0005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Min] : null; }}
		/// <summary>
		/// Average for DiameterLess0005. Like every getter here, it repeats the full lookup on each
		/// read; a caller reading many properties in a loop performs two indexer calls per read.
		/// </summary>
		public Double? AverageDiameterLess0005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Average] : null; }}
		public Double? VariationDiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Variation] : null; } }
		/// <summary>
		/// First Calced and SafetyK pair for DiameterLess0005. The NormParam members used are the
		/// same as in every other group, so only the SoilProbeParams key tells the blocks apart.
		/// </summary>
		public Double? Calced085DiameterLess0005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Calced085] : null; } }
		public Double? SafetyK085DiameterLess0005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.SafetyK085] : null; } }
		public Double? Calced090DiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Calced090] : null; } }
		public Double? SafetyK090DiameterLess0005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.SafetyK090] : null; } }
		public Double? Calced095DiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Calced095] : null; } }
		public Double? SafetyK095DiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.SafetyK095] : null; } }
		/// <summary>
		/// Calced0975 for DiameterLess0005. The body differs from the same-suffix property of the
		/// previous group only in its SoilProbeParams key.
		/// </summary>
		public Double? Calced0975DiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Calced0975] : null; } }
		public Double? SafetyK0975DiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.SafetyK0975] : null; } }
		public Double? Calced098DiameterLess0005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Calced098] : null; } }
		public Double? SafetyK098DiameterLess0005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.SafetyK098] : null; } }
		public Double? Calced099DiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.Calced099] : null; } }
		/// <summary>
		/// Last property of the DiameterLess0005 block. When adding a new statistic to NormParam,
		/// each group needs its own getter added by hand, because nothing here enumerates the keys.
		/// </summary>
		public Double? SafetyK099DiameterLess0005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0005][NormParam.SafetyK099] : null; }} 
 
		/// <summary>
		/// Диаметр менее 0.002
		/// Нормативное значение
		/// </summary>
		public Double? NormativeDiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Normative] : null; } }
		/// <summary>
		/// Count for DiameterLess0002. The null guard is repeated in every getter rather than
		/// shared, so each property stays independent. A change to the null behaviour has to be
		/// made in every line.
		/// </summary>
		public Double? CountDiameterLess0002 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Count] : null; } }
		public Double? MaxDiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Max] : null; } }
		public Double? MinDiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Min] : null; } }
		/// <summary>
		/// Average for DiameterLess0002. Whatever the inner indexer yields is passed through
		/// unchanged once _ige is present, so this class adds no defaulting.
		/// </summary>
		public Double? AverageDiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Average] : null; } }
		public Double? VariationDiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Variation] : null; } }
		public Double? Calced085DiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Calced085] : null; } }
		public Double? SafetyK085DiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.SafetyK085] : null; } }
		/// <summary>
		/// Calced090 and its paired SafetyK090 read two distinct entries of the DiameterLess0002
		/// group. This class keeps no relation between them.
		/// </summary>
		public Double? Calced090DiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Calced090] : null; } }
		public Double? SafetyK090DiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.SafetyK090] : null; } }
		public Double? Calced095DiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Calced095] : null; } }
		public Double? SafetyK095DiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.SafetyK095] : null; } }
		public Double? Calced0975DiameterLess0002 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Calced0975] : null; } }
		/// <summary>
		/// The lines from here to the end of the group use compact brace spacing. The pattern is
		/// unchanged: guard _ige, then index by group key and by statistic key.
		/// </summary>
		public Double? SafetyK0975DiameterLess0002 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.SafetyK0975] : null; }} 
		public Double? Calced098DiameterLess0002 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Calced098] : null; }} 
		public Double? SafetyK098DiameterLess0002 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.SafetyK098] : null; }} 
		public Double? Calced099DiameterLess0002 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.Calced099] : null; }} 
		/// <summary>
		/// Closes the DiameterLess0002 group with SafetyK099, the last of the six pairs.
		/// </summary>
		public Double? SafetyK099DiameterLess0002 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess0002][NormParam.SafetyK099] : null; }} 

		/// <summary>
		/// Opens the DiameterFrom0002To001 group with its Normative value. This block carries no
		/// summary comment, but it has the same eighteen members in the same order as the groups
		/// above.
		/// </summary>
		public Double? NormativeDiameterFrom0002To001 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Normative] : null; } }
		/// <summary>
		/// Count for DiameterFrom0002To001; null when _ige is null, otherwise the stored Count
		/// entry as a Double?.
		/// </summary>
		public Double? CountDiameterFrom0002To001 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Count] : null; }} 
		public Double? MaxDiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Max] : null; }} 
		public Double? MinDiameterFrom0002To001 {get{ return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Min] : null; }} 
		public Double? AverageDiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Average] : null; }} 
		public Double? VariationDiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Variation] : null; }} 
		/// <summary>
		/// Calced085 for DiameterFrom0002To001. To check a copy for errors, confirm that both the
		/// group key and the NormParam member match the property name.
		/// </summary>
		public Double? Calced085DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Calced085] : null; }} 
		public Double? SafetyK085DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.SafetyK085] : null; }} 
		public Double? Calced090DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Calced090] : null; }} 
		public Double? SafetyK090DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.SafetyK090] : null; }} 
		public Double? Calced095DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Calced095] : null; }} 
		public Double? SafetyK095DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.SafetyK095] : null; }} 
		/// <summary>
		/// Calced0975 for DiameterFrom0002To001, the fourth of the six paired levels.
		/// </summary>
		public Double? Calced0975DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Calced0975] : null; }} 
		public Double? SafetyK0975DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.SafetyK0975] : null; }} 
		public Double? Calced098DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Calced098] : null; }} 
		public Double? SafetyK098DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.SafetyK098] : null; }} 
		public Double? Calced099DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.Calced099] : null; }} 
		/// <summary>
		/// SafetyK099 closes the DiameterFrom0002To001 group.
		/// </summary>
		public Double? SafetyK099DiameterFrom0002To001 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom0002To001][NormParam.SafetyK099] : null; }} 

		/// <summary>
		/// Диаметр менее 0.05
		/// Нормативное значение
		/// </summary>
		public Double? NormativeDiameterLess005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Normative] : null; } }
		/// <summary>
		/// Count for the DiameterLess005 group, read through the same two-level lookup as every
		/// other statistic in this file.
		/// </summary>
		public Double? CountDiameterLess005 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Count] : null; } }
		public Double? MaxDiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Max] : null; } }
		public Double? MinDiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Min] : null; } }
		/// <summary>
		/// Average for DiameterLess005, returned as stored. Since each read repeats the lookup, two
		/// reads can differ if _ige or its Normatives change in between.
		/// </summary>
		public Double? AverageDiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Average] : null; } }
		public Double? VariationDiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Variation] : null; } }
		public Double? Calced085DiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Calced085] : null; } }
		public Double? SafetyK085DiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.SafetyK085] : null; } }
		/// <summary>
		/// Calced090 for DiameterLess005. The property name carries the same suffix as the
		/// NormParam member it reads.
		/// </summary>
		public Double? Calced090DiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Calced090] : null; } }
		public Double? SafetyK090DiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.SafetyK090] : null; } }
		public Double? Calced095DiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Calced095] : null; } }
		public Double? SafetyK095DiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.SafetyK095] : null; } }
		/// <summary>
		/// Calced0975 and SafetyK0975 for DiameterLess005 follow the shared order: Calced first,
		/// then its SafetyK.
		/// </summary>
		public Double? Calced0975DiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Calced0975] : null; } }
		public Double? SafetyK0975DiameterLess005 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.SafetyK0975] : null; } }
		public Double? Calced098DiameterLess005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Calced098] : null; } }
		public Double? SafetyK098DiameterLess005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.SafetyK098] : null; } }
		public Double? Calced099DiameterLess005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.Calced099] : null; } }
		/// <summary>
		/// SafetyK099 is the last of the DiameterLess005 block.
		/// </summary>
		public Double? SafetyK099DiameterLess005 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess005][NormParam.SafetyK099] : null; } } 

		/// <summary>
		/// Диаметр 0.05-2
		/// Нормативное значение
		/// </summary>
		public Double? NormativeDiameterFrom005To2 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Normative] : null; } }
		/// <summary>
		/// Count for the DiameterFrom005To2 group, read in the same order as in the other blocks.
		/// </summary>
		public Double? CountDiameterFrom005To2 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Count] : null; }} 
		public Double? MaxDiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Max] : null; }} 
		public Double? MinDiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Min] : null; }} 
		/// <summary>
		/// Average for DiameterFrom005To2, read straight from the group without any calculation
		/// here.
		/// </summary>
		public Double? AverageDiameterFrom005To2 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Average] : null; }} 
		public Double? VariationDiameterFrom005To2 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Variation] : null; }} 
		public Double? Calced085DiameterFrom005To2 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Calced085] : null; }} 
		public Double? SafetyK085DiameterFrom005To2 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.SafetyK085] : null; }} 
		public Double? Calced090DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Calced090] : null; }} 
		public Double? SafetyK090DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.SafetyK090] : null; }} 
		/// <summary>
		/// Calced095 for DiameterFrom005To2. Like the other Calced values, it is only read here and
		/// never computed.
		/// </summary>
		public Double? Calced095DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Calced095] : null; }} 
		public Double? SafetyK095DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.SafetyK095] : null; }} 
		public Double? Calced0975DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Calced0975] : null; }} 
		public Double? SafetyK0975DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.SafetyK0975] : null; }} 
		/// <summary>
		/// Calced098 for DiameterFrom005To2; only the NormParam key separates it from its
		/// neighbours.
		/// </summary>
		public Double? Calced098DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Calced098] : null; }} 
		public Double? SafetyK098DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.SafetyK098] : null; }} 
		public Double? Calced099DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.Calced099] : null; }} 
		/// <summary>
		/// SafetyK099 closes the DiameterFrom005To2 group.
		/// </summary>
		public Double? SafetyK099DiameterFrom005To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom005To2][NormParam.SafetyK099] : null; }} 

/// <summary>
		/// Диаметр менее 2
		/// Нормативное значение
		/// </summary>
		public Double? NormativeDiameterLess2 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Normative] : null; } }
		/// <summary>
		/// Count for the DiameterLess2 group; the pattern is identical to the earlier groups and
		/// differs only in the SoilProbeParams key.
		/// </summary>
		public Double? CountDiameterLess2 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Count] : null; } }
		public Double? MaxDiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Max] : null; } }
		public Double? MinDiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Min] : null; } }
		public Double? AverageDiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Average] : null; } }
		/// <summary>
		/// Variation for DiameterLess2, the last of the descriptive statistics before the Calced
		/// and SafetyK pairs begin.
		/// </summary>
		public Double? VariationDiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Variation] : null; } }
		public Double? Calced085DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Calced085] : null; } }
		public Double? SafetyK085DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.SafetyK085] : null; } }
		/// <summary>
		/// Calced090 for DiameterLess2. For the same suffix, these properties read the same
		/// NormParam members as in every other group.
		/// </summary>
		public Double? Calced090DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Calced090] : null; } }
		public Double? SafetyK090DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.SafetyK090] : null; } }
		public Double? Calced095DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Calced095] : null; } }
		public Double? SafetyK095DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.SafetyK095] : null; } }
		public Double? Calced0975DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Calced0975] : null; } }
		public Double? SafetyK0975DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.SafetyK0975] : null; } }
		/// <summary>
		/// Calced098 for DiameterLess2, the fifth paired level.
		/// </summary>
		public Double? Calced098DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Calced098] : null; } }
		public Double? SafetyK098DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.SafetyK098] : null; } }
		public Double? Calced099DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.Calced099] : null; } }
		/// <summary>
		/// Ends the DiameterLess2 block with SafetyK099.
		/// </summary>
		public Double? SafetyK099DiameterLess2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterLess2][NormParam.SafetyK099] : null; } }

		/// <summary>
		/// Диаметр 0.5-2
		/// Нормативное значение
		/// </summary>
		public Double? NormativeDiameterFrom05To2 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Normative] : null; } }
		/// <summary>
		/// Count for the DiameterFrom05To2 group, whose summary above names its range.
		/// </summary>
		public Double? CountDiameterFrom05To2 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Count] : null; } }
		public Double? MaxDiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Max] : null; } }
		public Double? MinDiameterFrom05To2 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Min] : null; } }
		public Double? AverageDiameterFrom05To2 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Average] : null; } }
		/// <summary>
		/// Variation for DiameterFrom05To2, returned unchanged from the group.
		/// </summary>
		public Double? VariationDiameterFrom05To2 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Variation] : null; } }
		public Double? Calced085DiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Calced085] : null; } }
		public Double? SafetyK085DiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.SafetyK085] : null; } }
		public Double? Calced090DiameterFrom05To2 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Calced090] : null; } }
		public Double? SafetyK090DiameterFrom05To2 { get {return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.SafetyK090] : null; } }
		/// <summary>
		/// Calced095 for DiameterFrom05To2. The null result for a missing _ige applies here as
		/// everywhere else in the file.
		/// </summary>
		public Double? Calced095DiameterFrom05To2 { get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Calced095] : null; } }
		public Double? SafetyK095DiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.SafetyK095] : null; } }
		public Double? Calced0975DiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Calced0975] : null; } }
		public Double? SafetyK0975DiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.SafetyK0975] : null; }} 
		/// <summary>
		/// Calced098 for DiameterFrom05To2. The compact brace style on these lines does not change
		/// behaviour.
		/// </summary>
		public Double? Calced098DiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Calced098] : null; }} 
		public Double? SafetyK098DiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.SafetyK098] : null; }} 
		public Double? Calced099DiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.Calced099] : null; } }
		/// <summary>
		/// SafetyK099 closes the DiameterFrom05To2 group.
		/// </summary>
		public Double? SafetyK099DiameterFrom05To2 {get { return _ige != null ? _ige.Normatives[SoilProbeParams.DiameterFrom05To2][NormParam.SafetyK099] : null; } }

		/// <summary>
		/// Opens the GaSum group. It is keyed by SoilProbeParams.GaSum and read through the same
		/// NormParam members as the diameter groups.
		/// </summary>
		public Double? NormativeGaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.Normative] : null; } }
		/// <summary>
		/// Count for GaSum, returned as Double? like the counts of the other groups.
		/// </summary>
		public Double? CountGaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.Count] : null; } }
		public Double? MaxGaSum { get {return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.Max] : null; } }
		public Double? MinGaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.Min] : null; } }
		/// <summary>
		/// Average for GaSum, taken directly from the stored entry.
		/// </summary>
		public Double? AverageGaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.Average] : null; } }
		public Double? VariationGaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.Variation] : null; } }
		/// <summary>
		/// Calced085 for GaSum. These getters read the same NormParam members, in the same order,
		/// as the diameter groups.
		/// </summary>
		public Double? Calced085GaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.Calced085] : null; } }
		public Double? SafetyK085GaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.SafetyK085] : null; } }
		/// <summary>
		/// Calced090 for GaSum, the second paired level.
		/// </summary>
		public Double? Calced090GaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.Calced090] : null; } }
		public Double? SafetyK090GaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.SafetyK090] : null; } }
		/// <summary>
		/// Calced095 for GaSum. Like every property in this file, it returns null when _ige is null
		/// and otherwise returns the stored entry unchanged.
		/// </summary>
		public Double? Calced095GaSum { get { return _ige != null ? _ige.Normatives[SoilProbeParams.GaSum][NormParam.Calced095] : null; } } 
	}
	}
