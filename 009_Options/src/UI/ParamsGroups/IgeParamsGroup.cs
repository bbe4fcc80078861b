using System.Runtime.Serialization;
using Common.Data;

namespace Options.UI.ParamsGroups {
	/// <summary>
	/// Группа параметров, используемая при вычислении ИГЭ
	/// (Геоакустика, Пучинистость и прочие...)
	/// </summary>
	[DataContract(Name = "IgeParamsGroup", Namespace = "")]
	[KnownType(typeof(SoilProbeParamHolder))]
	[KnownType(typeof(IgeParamHolder))]
	public sealed class IgeParamsGroup : ParamsGroup<IParamHolder, IgeParamsGroup> {
	}
}
