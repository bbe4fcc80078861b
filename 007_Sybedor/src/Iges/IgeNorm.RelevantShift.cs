/*
 * The first enumeration fills the normatives dictionary lazily before iterating it. RelevantShift
 * builds eighteen candidates, one for each pairing of six shift experiment types with three
 * surface types. Each candidate carries the friction-angle and cohesion parameter keys and the
 * sample count stored for its friction-angle parameter. The candidate with the largest count is
 * the one returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Experiments.Mechanical.Shift;

namespace Sybedor.Iges
{
	public sealed partial class IgeNorm
	{
		public IEnumerator<KeyValuePair<SoilProbeParams, IParamNormResult>> GetEnumerator()
		{
			// An empty dictionary triggers Update() before iterating, so callers never need to
			// call Update themselves. If Update leaves the dictionary empty, every later
			// enumeration calls it again.
			if (_normatives.Count == 0)
				Update();
			return _normatives.GetEnumerator();
		}

		/// <summary>
		/// The array is rebuilt and sorted on every read, so repeated reads re-query
		/// _igeObject.Normatives each time. Only the friction-angle (Fi) count is compared; the
		/// cohesion (C) count plays no part in the choice. OrderByDescending is a stable sort, so
		/// ties keep array order and the earlier entry wins. For example, if Kv NormalSurface and
		/// Np PreparedSurface both have a count of 6, Kv NormalSurface is returned. Null counts
		/// sort below every number, so when all counts are null the first entry, Kp NormalSurface,
		/// is returned.
		/// </summary>
		public Tuple<Type, ShiftType, SoilProbeParams, SoilProbeParams, double?>
			RelevantShift => new[]
			{
Tuple.Create(typeof(ShiftExperimentKp), ShiftType.NormalSurface, SoilProbeParams.ShiftMaxFiKp, SoilProbeParams.ShiftMaxCKp,
_igeObject.Normatives[SoilProbeParams.ShiftMaxFiKp][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKp), ShiftType.PreparedSurface, SoilProbeParams.ShiftPeekFiKp, SoilProbeParams.ShiftPeekCKp,
_igeObject.Normatives[SoilProbeParams.ShiftPeekFiKp][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKp), ShiftType.PreparedAndWettedSurface, SoilProbeParams.ShiftResidualFiKp, SoilProbeParams.ShiftResidualCKp,
_igeObject.Normatives[SoilProbeParams.ShiftResidualFiKp][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKv), ShiftType.NormalSurface, SoilProbeParams.ShiftMaxFiKv, SoilProbeParams.ShiftMaxCKv,
_igeObject.Normatives[SoilProbeParams.ShiftMaxFiKv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKv), ShiftType.PreparedSurface, SoilProbeParams.ShiftPeekFiKv, SoilProbeParams.ShiftPeekCKv,
_igeObject.Normatives[SoilProbeParams.ShiftPeekFiKv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKv), ShiftType.PreparedAndWettedSurface, SoilProbeParams.ShiftResidualFiKv, SoilProbeParams.ShiftResidualCKv,
_igeObject.Normatives[SoilProbeParams.ShiftResidualFiKv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKzv), ShiftType.NormalSurface, SoilProbeParams.ShiftMaxFiKzv, SoilProbeParams.ShiftMaxCKzv,
_igeObject.Normatives[SoilProbeParams.ShiftMaxFiKzv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKzv), ShiftType.PreparedSurface, SoilProbeParams.ShiftPeekFiKzv, SoilProbeParams.ShiftPeekCKzv,
_igeObject.Normatives[SoilProbeParams.ShiftPeekFiKzv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKzv), ShiftType.PreparedAndWettedSurface, SoilProbeParams.ShiftResidualFiKzv, SoilProbeParams.ShiftResidualCKzv,
_igeObject.Normatives[SoilProbeParams.ShiftResidualFiKzv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNp), ShiftType.NormalSurface, SoilProbeParams.ShiftMaxFiNp, SoilProbeParams.ShiftMaxCNp,
_igeObject.Normatives[SoilProbeParams.ShiftMaxFiNp][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNp), ShiftType.PreparedSurface, SoilProbeParams.ShiftPeekFiNp, SoilProbeParams.ShiftPeekCNp,
_igeObject.Normatives[SoilProbeParams.ShiftPeekFiNp][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNp), ShiftType.PreparedAndWettedSurface, SoilProbeParams.ShiftResidualFiNp, SoilProbeParams.ShiftResidualCNp,
_igeObject.Normatives[SoilProbeParams.ShiftResidualFiNp][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNv), ShiftType.NormalSurface, SoilProbeParams.ShiftMaxFiNv, SoilProbeParams.ShiftMaxCNv,
_igeObject.Normatives[SoilProbeParams.ShiftMaxFiNv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNv), ShiftType.PreparedSurface, SoilProbeParams.ShiftPeekFiNv, SoilProbeParams.ShiftPeekCNv,
_igeObject.Normatives[SoilProbeParams.ShiftPeekFiNv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNv), ShiftType.PreparedAndWettedSurface, SoilProbeParams.ShiftResidualFiNv, SoilProbeParams.ShiftResidualCNv,
_igeObject.Normatives[SoilProbeParams.ShiftResidualFiNv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNzv), ShiftType.NormalSurface, SoilProbeParams.ShiftMaxFiNzv, SoilProbeParams.ShiftMaxCNzv,
_igeObject.Normatives[SoilProbeParams.ShiftMaxFiNzv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNzv), ShiftType.PreparedSurface, SoilProbeParams.ShiftPeekFiNzv, SoilProbeParams.ShiftPeekCNzv,
_igeObject.Normatives[SoilProbeParams.ShiftPeekFiNzv][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNzv), ShiftType.PreparedAndWettedSurface, SoilProbeParams.ShiftResidualFiNzv, SoilProbeParams.ShiftResidualCNzv,
_igeObject.Normatives[SoilProbeParams.ShiftResidualFiNzv][NormParam.Count])
			}.OrderByDescending(i => i.Item5).First();
	}
}
