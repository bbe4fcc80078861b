/*
 * Exposes the statistics stored for one IGE as flat, read-only nullable properties, so report code
 * can reach each value through a plain property name. Every getter reads the _ige field again and
 * indexes its Normatives table twice. The first index is a SoilProbeParams key that picks the
 * parameter, and the second is a NormParam key that picks the statistic. Nothing is cached or
 * stored in these members, so a read always reflects the table as it is at that moment. When _ige
 * is null, the null-conditional operator short-circuits the whole chain and the property returns
 * null instead of throwing.
 */
using Sybedor;
using Sybedor.Iges;
using Common.Data;

namespace Reports.Models.IgeReport
{
	/// <summary>
	/// Содержит методы для получения информации об ИГЭ.
	/// </summary>
	public partial class IgeInfo
	{
		/// <summary>
		/// Evaluation of `_ige?.Normatives[a][b]`: when _ige is null, neither indexer runs and the
		/// result is null. Otherwise both indexers run in order and their result becomes the
		/// double? value. A null from a getter can therefore come from a null _ige or from the
		/// lookup itself. Whether an absent key throws or yields null is decided by the Normatives
		/// indexer, not by this code. Calced and SafetyK properties come in pairs that share a
		/// numeric suffix and the same SoilProbeParams key; only the NormParam member differs.
		/// </summary>
		public double? SafetyK085Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.SafetyK085]; } }
		/// <summary>
		/// Pair 090 for Cn1. It uses the same Cn1 key as the 085 pair, so all Cn1 values come from
		/// one inner table.
		/// </summary>
		public double? Calced090Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Calced090]; } }
		public double? SafetyK090Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.SafetyK090]; } }
		public double? Calced095Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Calced095]; } }
		public double? SafetyK095Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.SafetyK095]; } }
		/// <summary>
		/// The 0975 pair sits between 095 and 098 because the suffixes are kept in the same order
		/// as in the NormParam names. Templates that depend on this order will only stay aligned if
		/// new suffixes follow the same pattern.
		/// </summary>
		public double? Calced0975Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Calced0975]; } }
		public double? SafetyK0975Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.SafetyK0975]; } }
		public double? Calced098Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Calced098]; } }
		public double? SafetyK098Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.SafetyK098]; } }
		public double? Calced099Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.Calced099]; } }
		public double? SafetyK099Cn1 { get { return _ige?.Normatives[SoilProbeParams.Cn1][NormParam.SafetyK099]; } }
		/// <summary>
		/// Cn2 opens the complete layout that each group below repeats. Normative, Count, Max, Min,
		/// Average and Variation come first, followed by six Calced/SafetyK pairs with suffixes
		/// 085, 090, 095, 0975, 098 and 099. A group is 18 properties, and only the SoilProbeParams
		/// key changes between groups.
		/// </summary>
		public double? NormativeCn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Normative]; } }
		/// <summary>
		/// Count comes from the same table as the other statistics and is typed double?, so a
		/// caller that wants an integer must convert it. For example, a stored count of 12 is
		/// returned as 12.0, and a null _ige is returned as null, not 0.
		/// </summary>
		public double? CountCn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Count]; } }
		/// <summary>
		/// Max, Min and Average are separate lookups. This code neither derives any of them from
		/// the others nor checks that Min ≤ Average ≤ Max.
		/// </summary>
		public double? MaxCn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Max]; } }
		public double? MinCn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Min]; } }
		public double? AverageCn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Average]; } }
		/// <summary>
		/// Variation is returned exactly as stored. It is not computed here from Average or from
		/// the individual samples.
		/// </summary>
		public double? VariationCn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Variation]; } }
		/// <summary>
		/// The Calced085 and SafetyK085 values are independent reads. Neither getter multiplies or
		/// divides one by the other, so any link between them belongs to whatever filled
		/// Normatives.
		/// </summary>
		public double? Calced085Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Calced085]; } }
		public double? SafetyK085Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.SafetyK085]; } }
		public double? Calced090Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Calced090]; } }
		public double? SafetyK090Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.SafetyK090]; } }
		public double? Calced095Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Calced095]; } }
		public double? SafetyK095Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.SafetyK095]; } }
		public double? Calced0975Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Calced0975]; } }
		public double? SafetyK0975Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.SafetyK0975]; } }
		public double? Calced098Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Calced098]; } }
		public double? SafetyK098Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.SafetyK098]; } }
		public double? Calced099Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.Calced099]; } }
		public double? SafetyK099Cn2 { get { return _ige?.Normatives[SoilProbeParams.Cn2][NormParam.SafetyK099]; } }
		/// <summary>
		/// FinnDniis group, same 18-property layout. When copying a group to add another parameter,
		/// replace the SoilProbeParams key in every line. A line whose key does not match its
		/// property name still compiles and silently returns another parameter's value.
		/// </summary>
		public double? NormativeFinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Normative]; } }
		public double? CountFinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Count]; } }
		public double? MaxFinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Max]; } }
		public double? MinFinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Min]; } }
		public double? AverageFinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Average]; } }
		public double? VariationFinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Variation]; } }
		/// <summary>
		/// Calced/SafetyK pairs for FinnDniis, in the same suffix order as the Cn2 group.
		/// </summary>
		public double? Calced085FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Calced085]; } }
		public double? SafetyK085FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.SafetyK085]; } }
		public double? Calced090FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Calced090]; } }
		public double? SafetyK090FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.SafetyK090]; } }
		public double? Calced095FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Calced095]; } }
		public double? SafetyK095FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.SafetyK095]; } }
		public double? Calced0975FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Calced0975]; } }
		public double? SafetyK0975FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.SafetyK0975]; } }
		public double? Calced098FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Calced098]; } }
		public double? SafetyK098FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.SafetyK098]; } }
		public double? Calced099FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.Calced099]; } }
		public double? SafetyK099FinnDniis { get { return _ige?.Normatives[SoilProbeParams.FinnDniis][NormParam.SafetyK099]; } }
		/// <summary>
		/// FikdDniis group. Its property names differ from the FinnDniis ones by a single letter,
		/// so check the key on each line against the name when editing.
		/// </summary>
		public double? NormativeFikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Normative]; } }
		public double? CountFikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Count]; } }
		public double? MaxFikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Max]; } }
		public double? MinFikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Min]; } }
		public double? AverageFikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Average]; } }
		public double? VariationFikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Variation]; } }
		/// <summary>
		/// FikdDniis Calced/SafetyK pairs, from 085 to 099.
		/// </summary>
		public double? Calced085FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Calced085]; } }
		public double? SafetyK085FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.SafetyK085]; } }
		public double? Calced090FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Calced090]; } }
		public double? SafetyK090FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.SafetyK090]; } }
		public double? Calced095FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Calced095]; } }
		public double? SafetyK095FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.SafetyK095]; } }
		public double? Calced0975FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Calced0975]; } }
		public double? SafetyK0975FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.SafetyK0975]; } }
		public double? Calced098FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Calced098]; } }
		public double? SafetyK098FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.SafetyK098]; } }
		public double? Calced099FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.Calced099]; } }
		public double? SafetyK099FikdDniis { get { return _ige?.Normatives[SoilProbeParams.FikdDniis][NormParam.SafetyK099]; } }
		/// <summary>
		/// CnnDniis group, same layout. Each getter reads _ige again, so if _ige is replaced
		/// between two reads, the two values can come from different elements.
		/// </summary>
		public double? NormativeCnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Normative]; } }
		public double? CountCnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Count]; } }
		public double? MaxCnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Max]; } }
		public double? MinCnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Min]; } }
		public double? AverageCnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Average]; } }
		public double? VariationCnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Variation]; } }
		/// <summary>
		/// CnnDniis Calced/SafetyK pairs.
		/// </summary>
		public double? Calced085CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Calced085]; } }
		public double? SafetyK085CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.SafetyK085]; } }
		public double? Calced090CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Calced090]; } }
		public double? SafetyK090CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.SafetyK090]; } }
		public double? Calced095CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Calced095]; } }
		public double? SafetyK095CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.SafetyK095]; } }
		public double? Calced0975CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Calced0975]; } }
		public double? SafetyK0975CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.SafetyK0975]; } }
		public double? Calced098CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Calced098]; } }
		public double? SafetyK098CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.SafetyK098]; } }
		public double? Calced099CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.Calced099]; } }
		public double? SafetyK099CnnDniis { get { return _ige?.Normatives[SoilProbeParams.CnnDniis][NormParam.SafetyK099]; } }
		/// <summary>
		/// CkdDniis group. Its statistic keys are the same NormParam members used by every other
		/// group.
		/// </summary>
		public double? NormativeCkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Normative]; } }
		public double? CountCkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Count]; } }
		public double? MaxCkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Max]; } }
		public double? MinCkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Min]; } }
		public double? AverageCkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Average]; } }
		public double? VariationCkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Variation]; } }
		/// <summary>
		/// CkdDniis Calced/SafetyK pairs, with suffixes from 085 up to 099.
		/// </summary>
		public double? Calced085CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Calced085]; } }
		public double? SafetyK085CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.SafetyK085]; } }
		public double? Calced090CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Calced090]; } }
		public double? SafetyK090CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.SafetyK090]; } }
		public double? Calced095CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Calced095]; } }
		public double? SafetyK095CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.SafetyK095]; } }
		public double? Calced0975CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Calced0975]; } }
		public double? SafetyK0975CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.SafetyK0975]; } }
		public double? Calced098CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Calced098]; } }
		public double? SafetyK098CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.SafetyK098]; } }
		public double? Calced099CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.Calced099]; } }
		public double? SafetyK099CkdDniis { get { return _ige?.Normatives[SoilProbeParams.CkdDniis][NormParam.SafetyK099]; } }
		/// <summary>
		/// Edal group, same 18-property layout keyed by SoilProbeParams.Edal.
		/// </summary>
		public double? NormativeEdal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Normative]; } }
		public double? CountEdal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Count]; } }
		public double? MaxEdal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Max]; } }
		public double? MinEdal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Min]; } }
		public double? AverageEdal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Average]; } }
		public double? VariationEdal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Variation]; } }
		/// <summary>
		/// Edal Calced/SafetyK pairs. As in the other groups, each one is a separate indexer lookup
		/// on Normatives.
		/// </summary>
		public double? Calced085Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Calced085]; } }
		public double? SafetyK085Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.SafetyK085]; } }
		public double? Calced090Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Calced090]; } }
		public double? SafetyK090Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.SafetyK090]; } }
		public double? Calced095Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Calced095]; } }
		public double? SafetyK095Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.SafetyK095]; } }
		public double? Calced0975Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Calced0975]; } }
		public double? SafetyK0975Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.SafetyK0975]; } }
		public double? Calced098Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Calced098]; } }
		public double? SafetyK098Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.SafetyK098]; } }
		public double? Calced099Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.Calced099]; } }
		public double? SafetyK099Edal { get { return _ige?.Normatives[SoilProbeParams.Edal][NormParam.SafetyK099]; } }
		/// <summary>
		/// Group keyed by SoilProbeParams.R. The property names add the same single-letter suffix,
		/// for example NormativeR and CountR.
		/// </summary>
		public double? NormativeR { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Normative]; } }
		public double? CountR { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Count]; } }
		public double? MaxR { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Max]; } }
		public double? MinR { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Min]; } }
		public double? AverageR { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Average]; } }
		public double? VariationR { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Variation]; } }
		/// <summary>
		/// Calced/SafetyK pairs for the R key.
		/// </summary>
		public double? Calced085R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Calced085]; } }
		public double? SafetyK085R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.SafetyK085]; } }
		public double? Calced090R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Calced090]; } }
		public double? SafetyK090R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.SafetyK090]; } }
		public double? Calced095R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Calced095]; } }
		public double? SafetyK095R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.SafetyK095]; } }
		public double? Calced0975R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Calced0975]; } }
		public double? SafetyK0975R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.SafetyK0975]; } }
		public double? Calced098R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Calced098]; } }
		public double? SafetyK098R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.SafetyK098]; } }
		public double? Calced099R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.Calced099]; } }
		public double? SafetyK099R { get { return _ige?.Normatives[SoilProbeParams.R][NormParam.SafetyK099]; } }
		/// <summary>
		/// Group keyed by SoilProbeParams.Rw. Rw and R are different keys, so a mistyped key on a
		/// line here would silently read the R table.
		/// </summary>
		public double? NormativeRw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Normative]; } }
		public double? CountRw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Count]; } }
		public double? MaxRw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Max]; } }
		public double? MinRw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Min]; } }
		public double? AverageRw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Average]; } }
		public double? VariationRw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Variation]; } }
		/// <summary>
		/// Calced/SafetyK pairs for the Rw key.
		/// </summary>
		public double? Calced085Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Calced085]; } }
		public double? SafetyK085Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.SafetyK085]; } }
		public double? Calced090Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Calced090]; } }
		public double? SafetyK090Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.SafetyK090]; } }
		public double? Calced095Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Calced095]; } }
		public double? SafetyK095Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.SafetyK095]; } }
		public double? Calced0975Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Calced0975]; } }
		public double? SafetyK0975Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.SafetyK0975]; } }
		public double? Calced098Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Calced098]; } }
		public double? SafetyK098Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.SafetyK098]; } }
		public double? Calced099Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.Calced099]; } }
		public double? SafetyK099Rw { get { return _ige?.Normatives[SoilProbeParams.Rw][NormParam.SafetyK099]; } }
		/// <summary>
		/// Ksof group, keyed by SoilProbeParams.Ksof, with the same statistics followed by
		/// Calced/SafetyK pairs.
		/// </summary>
		public double? NormativeKsof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Normative]; } }
		public double? CountKsof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Count]; } }
		public double? MaxKsof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Max]; } }
		public double? MinKsof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Min]; } }
		public double? AverageKsof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Average]; } }
		public double? VariationKsof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Variation]; } }
		/// <summary>
		/// Ksof Calced/SafetyK pairs, in the same suffix order as the other groups.
		/// </summary>
		public double? Calced085Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Calced085]; } }
		public double? SafetyK085Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.SafetyK085]; } }
		public double? Calced090Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Calced090]; } }
		public double? SafetyK090Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.SafetyK090]; } }
		public double? Calced095Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Calced095]; } }
		public double? SafetyK095Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.SafetyK095]; } }
		public double? Calced0975Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Calced0975]; } }
		public double? SafetyK0975Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.SafetyK0975]; } }
		public double? Calced098Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Calced098]; } }
		public double? SafetyK098Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.SafetyK098]; } }
		/// <summary>
		/// The last member of this part of the class. A report that binds every property makes two
		/// fresh indexer calls per property on each read, because no value is kept between reads.
		/// </summary>
		public double? Calced099Ksof { get { return _ige?.Normatives[SoilProbeParams.Ksof][NormParam.Calced099]; } }
	}
}
