using System;
using System.Runtime.Serialization;
using Options.UI.ParamsInfo;

namespace Options.UI.ParamsGroups {
	/// <summary>
	/// Параметр, использующийся при вычислениях ИГЭ или отображения химической классификации
	/// </summary>
	[DataContract(Namespace = "")]
	public abstract class ParamHolder<T> : IParamHolder where T : struct {
		/// <summary>
		/// Used by deserialization and by derived parameterless constructors. Derived types must
		/// set Manager, otherwise GetParamInfo fails.
		/// </summary>
		protected ParamHolder() {
		}

		protected ParamHolder(T param, IParamsManager<T> manager) {
			Param = param;
			Manager = manager;
		}

		#region [Serializable]

		[DataMember(Name = "Param")]
		public T Param { get; set; }

		/// <summary>
		/// Not a DataMember, so it is never stored. Derived types reassign it after
		/// deserialization.
		/// </summary>
		protected IParamsManager<T> Manager { private get; set; }

		#endregion

		public ParamInfo GetParamInfo() {
			return Manager.GetParamInfo(Param);
		}

		/// <summary>
		/// Each derived type defines equality by type plus Param.
		/// </summary>
		public abstract bool Equals(IParamHolder other);

		/// <summary>
		/// Equal holders hash alike, so the duplicate check of a new group finds them.
		/// </summary>
		public override int GetHashCode() {
			return Param.GetHashCode();
		}
	}
}
