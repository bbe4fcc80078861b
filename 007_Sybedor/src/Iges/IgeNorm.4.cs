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
			if (_normatives.Count == 0)
				Update();
			return _normatives.GetEnumerator();
		}

		public Tuple<Type, ShiftType, SoilProbeParams, SoilProbeParams, double?>
			RelevantShift => new[]
			{
Tuple.Create(typeof(ShiftExperimentKp), ShiftType.GruntovyShift, SoilProbeParams.KpGruntovyFi, SoilProbeParams.KpGruntovyC,
_igeObject.Normatives[SoilProbeParams.KpGruntovyFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKp), ShiftType.EnergoShift, SoilProbeParams.KpEnergoFi, SoilProbeParams.KpEnergoC,
_igeObject.Normatives[SoilProbeParams.KpEnergoFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKp), ShiftType.IGU2014Shift, SoilProbeParams.KpIgu2014Fi, SoilProbeParams.KpIgu2014C,
_igeObject.Normatives[SoilProbeParams.KpIgu2014Fi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKv), ShiftType.GruntovyShift, SoilProbeParams.KvGruntovyFi, SoilProbeParams.KvGruntovyC,
_igeObject.Normatives[SoilProbeParams.KvGruntovyFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKv), ShiftType.EnergoShift, SoilProbeParams.KvEnergoFi, SoilProbeParams.KvEnergoC,
_igeObject.Normatives[SoilProbeParams.KvEnergoFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKv), ShiftType.IGU2014Shift, SoilProbeParams.KvIgu2014Fi, SoilProbeParams.KvIgu2014C,
_igeObject.Normatives[SoilProbeParams.KvIgu2014Fi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKzv), ShiftType.GruntovyShift, SoilProbeParams.KzvGruntovyFi, SoilProbeParams.KzvGruntovyC,
_igeObject.Normatives[SoilProbeParams.KzvGruntovyFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKzv), ShiftType.EnergoShift, SoilProbeParams.KzvEnergoFi, SoilProbeParams.KzvEnergoC,
_igeObject.Normatives[SoilProbeParams.KzvEnergoFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentKzv), ShiftType.IGU2014Shift, SoilProbeParams.KzvIgu2014Fi, SoilProbeParams.KzvIgu2014C,
_igeObject.Normatives[SoilProbeParams.KzvIgu2014Fi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNp), ShiftType.GruntovyShift, SoilProbeParams.NpGruntovyFi, SoilProbeParams.NpGruntovyC,
_igeObject.Normatives[SoilProbeParams.NpGruntovyFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNp), ShiftType.EnergoShift, SoilProbeParams.NpEnergoFi, SoilProbeParams.NpEnergoC,
_igeObject.Normatives[SoilProbeParams.NpEnergoFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNp), ShiftType.IGU2014Shift, SoilProbeParams.NpIgu2014Fi, SoilProbeParams.NpIgu2014C,
_igeObject.Normatives[SoilProbeParams.NpIgu2014Fi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNv), ShiftType.GruntovyShift, SoilProbeParams.NvGruntovyFi, SoilProbeParams.NvGruntovyC,
_igeObject.Normatives[SoilProbeParams.NvGruntovyFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNv), ShiftType.EnergoShift, SoilProbeParams.NvEnergoFi, SoilProbeParams.NvEnergoC,
_igeObject.Normatives[SoilProbeParams.NvEnergoFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNv), ShiftType.IGU2014Shift, SoilProbeParams.NvIgu2014Fi, SoilProbeParams.NvIgu2014C,
_igeObject.Normatives[SoilProbeParams.NvIgu2014Fi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNzv), ShiftType.GruntovyShift, SoilProbeParams.NzvGruntovyFi, SoilProbeParams.NzvGruntovyC,
_igeObject.Normatives[SoilProbeParams.NzvGruntovyFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNzv), ShiftType.EnergoShift, SoilProbeParams.NzvEnergoFi, SoilProbeParams.NzvEnergoC,
_igeObject.Normatives[SoilProbeParams.NzvEnergoFi][NormParam.Count]),
Tuple.Create(typeof(ShiftExperimentNzv), ShiftType.IGU2014Shift, SoilProbeParams.NzvIgu2014Fi, SoilProbeParams.NzvIgu2014C,
_igeObject.Normatives[SoilProbeParams.NzvIgu2014Fi][NormParam.Count])
			}.OrderByDescending(i => i.Item5).First();
	}
}
