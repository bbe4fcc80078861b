using System.Runtime.Serialization;
using Common.Data;

namespace Options.UI.ParamsGroups {
	/// <summary>
	/// Группа параметров, используемая при вычислении автоматических параметров в
	/// Грунтах (Геоакустика, Плотность скелета, Теплопроводность и т.д.)
	/// </summary>
	[DataContract(Name = "SoilParamGroup", Namespace = "")]
	public sealed class SoilParamGroup : ParamsGroup<SoilProbeParams, SoilParamGroup> {
	}
}
