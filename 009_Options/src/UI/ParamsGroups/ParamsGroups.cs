/*
 * Keeps an ordered list of parameter groups that can be filled with defaults, extended, and pruned
 * by Guid. Derived classes only supply the default groups, and the static Create returns an
 * instance already filled with them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Options.Properties;

namespace Options.UI.ParamsGroups {
	/// <summary>
	/// Коллекции групп параметров, использующихся при вычислениях ИГЭ или отображения химической классификаци
	/// </summary>
	[DataContract]
	public abstract class ParamsGroups<TGroup, TGroups, TParam> : IParamsGroups<TGroup, TParam> where TGroup : IParamsGroup<TParam> where TGroups : ParamsGroups<TGroup, TGroups, TParam>, new() {
		readonly List<TGroup> _paramGroupList = new List<TGroup>();

		protected abstract IEnumerable<TGroup> DefaultsParamGroups();
		public static TGroups Create() {
			var groups = new TGroups();
			groups._paramGroupList.AddRange(groups.DefaultsParamGroups());
			return groups;
		}

		public void Add(TGroup item) {
			_paramGroupList.Add(item);
		}

		/// <summary>
		/// Clearing first means SetDefault replaces every existing group, including ones the user
		/// added, rather than adding the defaults next to them.
		/// </summary>
		public void SetDefault() {
			_paramGroupList.Clear();
			_paramGroupList.AddRange(DefaultsParamGroups());
		}

		public void RemoveGroup(System.Guid guid) {
			// Every group with a matching Guid is removed; if none matches, KeyNotFoundException
			// is thrown.
			if(_paramGroupList.RemoveAll(paramGroup => paramGroup.Guid == guid) == 0) {
				throw new KeyNotFoundException(Resources.ParamsGroups_GroupsWithTheSpecifiedIdWasFound);
			}
		}

		public IEnumerator<TGroup> GetEnumerator() {
			return _paramGroupList.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return _paramGroupList.GetEnumerator();
		}
	}
}
