// Stand-in for System.Data.OleDb over SQLite: the command's parameters, in binding order.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();

        public new OleDbParameter this[int index]
        {
            get => _items[index];
            set => _items[index] = value;
        }

        public override int Count => _items.Count;

        public override object SyncRoot => ((ICollection)_items).SyncRoot;

        public OleDbParameter Add(OleDbParameter value)
        {
            _items.Add(value);
            return value;
        }

        /// <summary>
        /// Null or a parameter already in another collection is added here; the real collection
        /// throws for both.
        /// </summary>
        public override int Add(object value)
        {
            _items.Add((OleDbParameter)value);
            return _items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var value in values)
            {
                Add(value);
            }
        }

        public override void Clear() => _items.Clear();

        public override bool Contains(object value) => _items.Contains(value as OleDbParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => _items.GetEnumerator();

        public override int IndexOf(object value) => _items.IndexOf(value as OleDbParameter);

        public override int IndexOf(string parameterName) => _items.FindIndex(item => item.ParameterName == parameterName);

        public override void Insert(int index, object value) => _items.Insert(index, (OleDbParameter)value);

        public override void Remove(object value) => _items.Remove((OleDbParameter)value);

        public override void RemoveAt(int index) => _items.RemoveAt(index);

        /// <summary>
        /// An unknown name gives index -1, so this and the lookups below throw
        /// ArgumentOutOfRangeException, where the real collection throws IndexOutOfRangeException.
        /// </summary>
        public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOf(parameterName));

        protected override DbParameter GetParameter(int index) => _items[index];

        protected override DbParameter GetParameter(string parameterName) => _items[IndexOf(parameterName)];

        protected override void SetParameter(int index, DbParameter value) => _items[index] = (OleDbParameter)value;

        protected override void SetParameter(string parameterName, DbParameter value) =>
            _items[IndexOf(parameterName)] = (OleDbParameter)value;
    }
}
