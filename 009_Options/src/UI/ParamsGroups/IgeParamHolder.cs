/*
 * Ties one IgeParams value to IGE parameter info so that GetParamInfo can resolve its display
 * data.
 */
using System.Runtime.Serialization;
using Common.Data;
using Options.UI.ParamsInfo;

namespace Options.UI.ParamsGroups {
	/// <summary>
	/// Класс, хранящий в себе параметр, используемый при вычислении ИГЭ
	/// (Геоакустика, Пучинистость и прочие...)
	/// </summary>
	[DataContract(Name = "IgeParamHolder", Namespace = "")]
	public sealed class IgeParamHolder : ParamHolder<IgeParams> {
		public IgeParamHolder() {
			Manager = ParamsInfoHolder.IgeParams;
		}

		public IgeParamHolder(IgeParams param, IgeParamsInfo paramsInfo = null) : base(param, paramsInfo ?? ParamsInfoHolder.IgeParams) {
		}

		[OnDeserialized]
		void OnDeserialized(StreamingContext c) {
			// Manager is not a data member, so it is restored here after deserialization; any
			// custom paramsInfo given at construction is replaced by ParamsInfoHolder.IgeParams.
			Manager = ParamsInfoHolder.IgeParams;
		}

		public override bool Equals(IParamHolder other) {
			// Only an IgeParamHolder with the same Param counts as equal.
			var res = other as IgeParamHolder;
			return res != null && res.Param == Param;
		}
	}
}
