using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Options.Properties;
using Common.Extensions;
namespace Options.UI.ParamsGroups {
	/// <summary>
	/// Группы параметров, использующие при вычислениях ИГЭ или отображения химической классификации
	/// </summary>
	[DataContract(Namespace = "")]
	public class ParamsGroup<TParam, TGroup> : IParamsGroup<TParam>, INamedGroup where TGroup : ParamsGroup<TParam, TGroup>, new() {
		#region [Serializable]

		/// <summary>
		/// IsRequired makes deserialization fail when a stored group has no Guid.
		/// </summary>
		[DataMember(Name = "Guid", IsRequired = true)]
		Guid _guid;
		[DataMember(Name = "Name")]
		public string Name { get; set; }
		[DataMember(Name = "Params")]
		List<TParam> _params;

		#endregion 

		#region Static methods
		/// <summary>
		/// Copies the given parameters and assigns a new Guid. Throws if any parameter appears
		/// twice.
		/// </summary>
		static TGroup CreateInternal(string name, IEnumerable<TParam> paramsGroup) {
			var group = new TGroup() {
				Name = name,
				_params = new List<TParam>(paramsGroup),
				_guid = Guid.NewGuid()
			};
			if(group._params.HasDuplicates()) throw new InvalidOperationException(Resources.ParamsGroup_AreDuplicatesInGroup);
			return group;
		}

		/// <summary>
		/// Создаёт новую группу с переданными значениями
		/// </summary>
		/// <param name="name">Имя</param>
		/// <param name="paramsGroup">Параметры</param>
		public static TGroup Create(string name, params TParam[] paramsGroup) {
			return CreateInternal(name, paramsGroup);
		}
		#endregion

		/// <summary>
		/// Возвращает или задает идентификатор группы.
		/// </summary>
		public Guid Guid {
			get { return _guid; }
			set { _guid = value; }
		}

		/// <summary>
		/// Возвращает или задает значения для всей группы.
		/// </summary>
		public List<TParam> Params {
			get { return _params; }
			set { _params = value; }
		}

		public void Add(TParam param) {
			// Keeps the group free of duplicates, the same rule that creation enforces.
			if(_params.Contains(param)) throw new InvalidOperationException(Properties.Resources.ParamsGroup_ParameterAlreadyInTheGroup);
			_params.Add(param);
		}

		public void Remove(TParam param) {
			// Removing a parameter that is not in the group is an error rather than a silent
			// no-op.
			if(!_params.Remove(param)) throw new InvalidOperationException(Properties.Resources.SpecifiedParameterIsNotInTheGroup);
		}

		/// <summary>
		/// The copy gets a new Guid and its own list, so it can be edited and removed independently
		/// of the source.
		/// </summary>
		public TGroup Copy() {
			return CreateInternal(Name, Params);
		}

		/// <summary>
		/// Same bounds rules as List.Reverse. An out-of-range index or count throws.
		/// </summary>
		public void Reverse(int index, int count) {
			_params.Reverse(index, count);
		}
	}
}
