/*
 * Maps keys of type T to column display settings and answers lookups with null, or with a default
 * precision, when a key has no entry. Derived classes supply the backing dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Options.UI.ParamDisplayOpt {
	[DataContract(Name = "ColumnUICollection", Namespace = "")]
	public abstract class ColumnUICollection<T> : IEnumerable<KeyValuePair<T, ColumnUI>> {
		#region Fields

		[DataMember(Name = "ColumnsDictionary", EmitDefaultValue = false)]
		readonly IDictionary<T, ColumnUI> _columnUIOptions;

		#endregion

		protected ColumnUICollection(IDictionary<T, ColumnUI> columnUIOptions) {
			// The dictionary is stored as given, not copied, so later changes to it show through
			// this collection.
			if(columnUIOptions == null) throw new ArgumentNullException("columnUIOptions");
			_columnUIOptions = columnUIOptions;
		}

		/// <summary>
		/// Возвращает или задает значение, связанное с указанным параметром.
		/// </summary>
		/// <param name="key">Ключ искомого значения</param>
		/// <returns>Значение связаное с указанным ключом, если ключ не найден, то null</returns>
		public virtual ColumnUI this[T key] {
			get {
				ColumnUI result;
				return _columnUIOptions.TryGetValue(key, out result) ? result : null;
			}
		}

		public int GetPrecisionOrDefault(T key, int defaultPrecision = ColumnUI.DefaultPrecision) {
			var column = this[key];
			// A key with no entry yields defaultPrecision, which is 3 unless the caller passes
			// another value; a key with an entry returns that entry's own Precision.
			return column == null ? defaultPrecision : column.Precision;
		}

		public IEnumerator<KeyValuePair<T, ColumnUI>> GetEnumerator() {
			return _columnUIOptions.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
