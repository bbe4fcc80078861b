using System.Runtime.Serialization;
using Common.Data;
using Options.UI.ParamsInfo;

namespace Options.UI.ParamsGroups {
	/// <summary>
	/// Класс, хранящий в себе параметр, используемый при вычислении автоматических
	/// параметров в Грунтах (Геоакустика, Плотность скелета, Теплопроводность и т.д.)
	/// </summary>
	[DataContract(Name = "SoilProbeParamHolder", Namespace = "")]
	public sealed class SoilProbeParamHolder : ParamHolder<SoilProbeParams> {
		/// <summary>
		/// Deserialization does not call this constructor, so OnDeserialized sets the manager
		/// again.
		/// </summary>
		public SoilProbeParamHolder() {
			Manager = ParamsInfoHolder.SoilParams;
		}

		public SoilProbeParamHolder(SoilProbeParams param) : base(param, ParamsInfoHolder.SoilParams) {
		}

		[OnDeserialized]
		void OnDeserialized(StreamingContext c) {
			Manager = ParamsInfoHolder.SoilParams;
		}

		/// <summary>
		/// Equal only to another SoilProbeParamHolder with the same Param.
		/// </summary>
		public override bool Equals(IParamHolder other) {
			var res = other as SoilProbeParamHolder;
			return res != null && res.Param == Param;
		}
	}
}
